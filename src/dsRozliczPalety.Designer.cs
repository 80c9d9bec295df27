namespace PulpitLogistyka {

    public partial class dsRozliczPalety : global::System.Data.DataSet {

        private PaletyDataTable tablePalety;

        public dsRozliczPalety() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public PaletyDataTable Palety { get { return this.tablePalety; } }

        private void InitClass() {
            this.DataSetName = "dsRozliczPalety";
            this.tablePalety = new PaletyDataTable();
            base.Tables.Add(this.tablePalety);
        }

        public partial class PaletyDataTable : global::System.Data.TypedTableBase<PaletyRow> {

            internal global::System.Data.DataColumn columnTwrNumer;
            internal global::System.Data.DataColumn columnTwrKod;
            internal global::System.Data.DataColumn columnNazwa;
            internal global::System.Data.DataColumn columnIlosc;
            internal global::System.Data.DataColumn columnIloscWydana;

            public PaletyDataTable() {
                this.TableName = "Palety";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public int Count { get { return this.Rows.Count; } }

            public PaletyRow this[int index] { get { return ((PaletyRow)(this.Rows[index])); } }

            public PaletyRow NewPaletyRow() { return ((PaletyRow)(this.NewRow())); }

            public void AddPaletyRow(PaletyRow row) { this.Rows.Add(row); }

            public override global::System.Data.DataTable Clone() {
                PaletyDataTable cln = ((PaletyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new PaletyDataTable(); }

            internal void InitVars() {
                this.columnTwrNumer = base.Columns["TwrNumer"];
                this.columnTwrKod = base.Columns["TwrKod"];
                this.columnNazwa = base.Columns["Nazwa"];
                this.columnIlosc = base.Columns["Ilosc"];
                this.columnIloscWydana = base.Columns["IloscWydana"];
            }

            private void InitClass() {
                base.Columns.Add(this.columnTwrNumer = new global::System.Data.DataColumn("TwrNumer", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnTwrKod = new global::System.Data.DataColumn("TwrKod", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnNazwa = new global::System.Data.DataColumn("Nazwa", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnIlosc = new global::System.Data.DataColumn("Ilosc", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnIloscWydana = new global::System.Data.DataColumn("IloscWydana", typeof(decimal)) { DefaultValue = 0m });
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new PaletyRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(PaletyRow); }
        }

        public partial class PaletyRow : global::System.Data.DataRow {

            private PaletyDataTable tablePalety;

            internal PaletyRow(global::System.Data.DataRowBuilder rb) : base(rb) { this.tablePalety = ((PaletyDataTable)(this.Table)); }

            public int TwrNumer { get { return ((int)(this[this.tablePalety.columnTwrNumer])); } set { this[this.tablePalety.columnTwrNumer] = value; } }
            public string TwrKod { get { return ((string)(this[this.tablePalety.columnTwrKod])); } set { this[this.tablePalety.columnTwrKod] = value; } }
            public string Nazwa { get { return ((string)(this[this.tablePalety.columnNazwa])); } set { this[this.tablePalety.columnNazwa] = value; } }
            public decimal Ilosc { get { return ((decimal)(this[this.tablePalety.columnIlosc])); } set { this[this.tablePalety.columnIlosc] = value; } }
            public decimal IloscWydana { get { return ((decimal)(this[this.tablePalety.columnIloscWydana])); } set { this[this.tablePalety.columnIloscWydana] = value; } }
        }
    }
}
