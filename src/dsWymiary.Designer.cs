namespace PulpitLogistyka {

    public partial class dsWymiary : global::System.Data.DataSet {

        private WymiaryDataTable tableWymiary;

        public dsWymiary() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public WymiaryDataTable Wymiary { get { return this.tableWymiary; } }

        private void InitClass() {
            this.DataSetName = "dsWymiary";
            this.tableWymiary = new WymiaryDataTable();
            base.Tables.Add(this.tableWymiary);
        }

        public partial class WymiaryDataTable : global::System.Data.TypedTableBase<WymiaryRow> {

            internal global::System.Data.DataColumn columnGIDLp;
            internal global::System.Data.DataColumn columndługość;
            internal global::System.Data.DataColumn columnm2;
            internal global::System.Data.DataColumn columnRezNumer;
            internal global::System.Data.DataColumn columnRezTyp;

            public WymiaryDataTable() {
                this.TableName = "Wymiary";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public int Count { get { return this.Rows.Count; } }

            public WymiaryRow this[int index] { get { return ((WymiaryRow)(this.Rows[index])); } }

            public WymiaryRow NewWymiaryRow() { return ((WymiaryRow)(this.NewRow())); }

            public void AddWymiaryRow(WymiaryRow row) { this.Rows.Add(row); }

            public override global::System.Data.DataTable Clone() {
                WymiaryDataTable cln = ((WymiaryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new WymiaryDataTable(); }

            internal void InitVars() {
                this.columnGIDLp = base.Columns["GIDLp"];
                this.columndługość = base.Columns["długość"];
                this.columnm2 = base.Columns["m2"];
                this.columnRezNumer = base.Columns["RezNumer"];
                this.columnRezTyp = base.Columns["RezTyp"];
            }

            private void InitClass() {
                base.Columns.Add(this.columnGIDLp = new global::System.Data.DataColumn("GIDLp", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columndługość = new global::System.Data.DataColumn("długość", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnm2 = new global::System.Data.DataColumn("m2", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnRezNumer = new global::System.Data.DataColumn("RezNumer", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnRezTyp = new global::System.Data.DataColumn("RezTyp", typeof(int)) { DefaultValue = 0 });
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new WymiaryRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(WymiaryRow); }
        }

        public partial class WymiaryRow : global::System.Data.DataRow {

            private WymiaryDataTable tableWymiary;

            internal WymiaryRow(global::System.Data.DataRowBuilder rb) : base(rb) { this.tableWymiary = ((WymiaryDataTable)(this.Table)); }

            public int GIDLp { get { return ((int)(this[this.tableWymiary.columnGIDLp])); } set { this[this.tableWymiary.columnGIDLp] = value; } }
            public int długość { get { return ((int)(this[this.tableWymiary.columndługość])); } set { this[this.tableWymiary.columndługość] = value; } }
            public decimal m2 { get { return ((decimal)(this[this.tableWymiary.columnm2])); } set { this[this.tableWymiary.columnm2] = value; } }
            public int RezNumer { get { return ((int)(this[this.tableWymiary.columnRezNumer])); } set { this[this.tableWymiary.columnRezNumer] = value; } }
            public int RezTyp { get { return ((int)(this[this.tableWymiary.columnRezTyp])); } set { this[this.tableWymiary.columnRezTyp] = value; } }
        }
    }
}
