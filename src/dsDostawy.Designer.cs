namespace PulpitLogistyka {

    public partial class dsDostawy : global::System.Data.DataSet {

        private IDsDataTable tableIDs;
        private DostawyDataTable tableDostawy;

        public dsDostawy() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public IDsDataTable IDs { get { return this.tableIDs; } }
        public DostawyDataTable Dostawy { get { return this.tableDostawy; } }

        private void InitClass() {
            this.DataSetName = "dsDostawy";
            this.tableIDs = new IDsDataTable();
            base.Tables.Add(this.tableIDs);
            this.tableDostawy = new DostawyDataTable();
            base.Tables.Add(this.tableDostawy);
        }

        public partial class IDsDataTable : global::System.Data.TypedTableBase<IDsRow> {

            internal global::System.Data.DataColumn columnNumer;
            internal global::System.Data.DataColumn columnTyp;

            public IDsDataTable() {
                this.TableName = "IDs";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public int Count { get { return this.Rows.Count; } }

            public IDsRow this[int index] { get { return ((IDsRow)(this.Rows[index])); } }

            public IDsRow NewIDsRow() { return ((IDsRow)(this.NewRow())); }

            public void AddIDsRow(IDsRow row) { this.Rows.Add(row); }

            public override global::System.Data.DataTable Clone() {
                IDsDataTable cln = ((IDsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new IDsDataTable(); }

            internal void InitVars() {
                this.columnNumer = base.Columns["Numer"];
                this.columnTyp = base.Columns["Typ"];
            }

            private void InitClass() {
                base.Columns.Add(this.columnNumer = new global::System.Data.DataColumn("Numer", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnTyp = new global::System.Data.DataColumn("Typ", typeof(int)) { DefaultValue = 0 });
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new IDsRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(IDsRow); }
        }

        public partial class IDsRow : global::System.Data.DataRow {

            private IDsDataTable tableIDs;

            internal IDsRow(global::System.Data.DataRowBuilder rb) : base(rb) { this.tableIDs = ((IDsDataTable)(this.Table)); }

            public int Numer { get { return ((int)(this[this.tableIDs.columnNumer])); } set { this[this.tableIDs.columnNumer] = value; } }
            public int Typ { get { return ((int)(this[this.tableIDs.columnTyp])); } set { this[this.tableIDs.columnTyp] = value; } }
        }

        public partial class DostawyDataTable : global::System.Data.TypedTableBase<DostawyRow> {

            internal global::System.Data.DataColumn columnDstId;
            internal global::System.Data.DataColumn columnMagId;
            internal global::System.Data.DataColumn columnMagKod;
            internal global::System.Data.DataColumn columnTwrKod;
            internal global::System.Data.DataColumn columnCecha;
            internal global::System.Data.DataColumn columnIlosc;

            public DostawyDataTable() {
                this.TableName = "Dostawy";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public int Count { get { return this.Rows.Count; } }

            public DostawyRow this[int index] { get { return ((DostawyRow)(this.Rows[index])); } }

            public DostawyRow NewDostawyRow() { return ((DostawyRow)(this.NewRow())); }

            public void AddDostawyRow(DostawyRow row) { this.Rows.Add(row); }

            public override global::System.Data.DataTable Clone() {
                DostawyDataTable cln = ((DostawyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DostawyDataTable(); }

            internal void InitVars() {
                this.columnDstId = base.Columns["DstId"];
                this.columnMagId = base.Columns["MagId"];
                this.columnMagKod = base.Columns["MagKod"];
                this.columnTwrKod = base.Columns["TwrKod"];
                this.columnCecha = base.Columns["Cecha"];
                this.columnIlosc = base.Columns["Ilosc"];
            }

            private void InitClass() {
                base.Columns.Add(this.columnDstId = new global::System.Data.DataColumn("DstId", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnMagId = new global::System.Data.DataColumn("MagId", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnMagKod = new global::System.Data.DataColumn("MagKod", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnTwrKod = new global::System.Data.DataColumn("TwrKod", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnCecha = new global::System.Data.DataColumn("Cecha", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnIlosc = new global::System.Data.DataColumn("Ilosc", typeof(decimal)) { DefaultValue = 0m });
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DostawyRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DostawyRow); }
        }

        public partial class DostawyRow : global::System.Data.DataRow {

            private DostawyDataTable tableDostawy;

            internal DostawyRow(global::System.Data.DataRowBuilder rb) : base(rb) { this.tableDostawy = ((DostawyDataTable)(this.Table)); }

            public int DstId { get { return ((int)(this[this.tableDostawy.columnDstId])); } set { this[this.tableDostawy.columnDstId] = value; } }
            public int MagId { get { return ((int)(this[this.tableDostawy.columnMagId])); } set { this[this.tableDostawy.columnMagId] = value; } }
            public string MagKod { get { return ((string)(this[this.tableDostawy.columnMagKod])); } set { this[this.tableDostawy.columnMagKod] = value; } }
            public string TwrKod { get { return ((string)(this[this.tableDostawy.columnTwrKod])); } set { this[this.tableDostawy.columnTwrKod] = value; } }
            public string Cecha { get { return ((string)(this[this.tableDostawy.columnCecha])); } set { this[this.tableDostawy.columnCecha] = value; } }
            public decimal Ilosc { get { return ((decimal)(this[this.tableDostawy.columnIlosc])); } set { this[this.tableDostawy.columnIlosc] = value; } }
        }
    }
}
