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

            internal global::System.Data.DataColumn columnZWRId;
            internal global::System.Data.DataColumn columnZW;
            internal global::System.Data.DataColumn columnTwrKod;
            internal global::System.Data.DataColumn columnDoRozl;
            internal global::System.Data.DataColumn columnIlosc;
            internal global::System.Data.DataColumn columnTrnTyp;
            internal global::System.Data.DataColumn columnTrnNumer;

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
                this.columnZWRId = base.Columns["ZWRId"];
                this.columnZW = base.Columns["ZW"];
                this.columnTwrKod = base.Columns["TwrKod"];
                this.columnDoRozl = base.Columns["DoRozl"];
                this.columnIlosc = base.Columns["Ilosc"];
                this.columnTrnTyp = base.Columns["TrnTyp"];
                this.columnTrnNumer = base.Columns["TrnNumer"];
            }

            private void InitClass() {
                base.Columns.Add(this.columnZWRId = new global::System.Data.DataColumn("ZWRId", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZW = new global::System.Data.DataColumn("ZW", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnTwrKod = new global::System.Data.DataColumn("TwrKod", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnDoRozl = new global::System.Data.DataColumn("DoRozl", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnIlosc = new global::System.Data.DataColumn("Ilosc", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnTrnTyp = new global::System.Data.DataColumn("TrnTyp", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnTrnNumer = new global::System.Data.DataColumn("TrnNumer", typeof(int)) { DefaultValue = 0 });
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new PaletyRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(PaletyRow); }
        }

        public partial class PaletyRow : global::System.Data.DataRow {

            private PaletyDataTable tablePalety;

            internal PaletyRow(global::System.Data.DataRowBuilder rb) : base(rb) { this.tablePalety = ((PaletyDataTable)(this.Table)); }

            public int ZWRId { get { return ((int)(this[this.tablePalety.columnZWRId])); } set { this[this.tablePalety.columnZWRId] = value; } }
            public string ZW { get { return ((string)(this[this.tablePalety.columnZW])); } set { this[this.tablePalety.columnZW] = value; } }
            public string TwrKod { get { return ((string)(this[this.tablePalety.columnTwrKod])); } set { this[this.tablePalety.columnTwrKod] = value; } }
            public int DoRozl { get { return ((int)(this[this.tablePalety.columnDoRozl])); } set { this[this.tablePalety.columnDoRozl] = value; } }
            public int Ilosc { get { return ((int)(this[this.tablePalety.columnIlosc])); } set { this[this.tablePalety.columnIlosc] = value; } }
            public int TrnTyp { get { return ((int)(this[this.tablePalety.columnTrnTyp])); } set { this[this.tablePalety.columnTrnTyp] = value; } }
            public int TrnNumer { get { return ((int)(this[this.tablePalety.columnTrnNumer])); } set { this[this.tablePalety.columnTrnNumer] = value; } }
        }
    }
}
