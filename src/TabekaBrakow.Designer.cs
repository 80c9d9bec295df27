namespace PulpitLogistyka {

    public partial class TabekaBrakow : global::System.Data.DataSet {

        private DostawyDataTable tableDostawy;
        private BrakiDataTable tableBraki;
        private PobraneDostawyDataTable tablePobraneDostawy;

        public TabekaBrakow() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public DostawyDataTable Dostawy { get { return this.tableDostawy; } }
        public BrakiDataTable Braki { get { return this.tableBraki; } }
        public PobraneDostawyDataTable PobraneDostawy { get { return this.tablePobraneDostawy; } }

        private void InitClass() {
            this.DataSetName = "TabekaBrakow";
            this.tableDostawy = new DostawyDataTable();
            base.Tables.Add(this.tableDostawy);
            this.tableBraki = new BrakiDataTable();
            base.Tables.Add(this.tableBraki);
            this.tablePobraneDostawy = new PobraneDostawyDataTable();
            base.Tables.Add(this.tablePobraneDostawy);
        }

        public partial class DostawyDataTable : global::System.Data.TypedTableBase<DostawyRow> {

            internal global::System.Data.DataColumn columnDstGID;
            internal global::System.Data.DataColumn columnDstTwrGID;
            internal global::System.Data.DataColumn columnDstMag;
            internal global::System.Data.DataColumn columnDstCecha;
            internal global::System.Data.DataColumn columnDstIlosc;
            internal global::System.Data.DataColumn columnDstPW;
            internal global::System.Data.DataColumn columnDstPWGID;
            internal global::System.Data.DataColumn columnDstZS;
            internal global::System.Data.DataColumn columnDstZSGID;
            internal global::System.Data.DataColumn columnDstZW;
            internal global::System.Data.DataColumn columnDstZWGID;
            internal global::System.Data.DataColumn columnDstFilia;
            internal global::System.Data.DataColumn columnDstKnt;
            internal global::System.Data.DataColumn columnDstRealizacja;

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
                this.columnDstGID = base.Columns["DstGID"];
                this.columnDstTwrGID = base.Columns["DstTwrGID"];
                this.columnDstMag = base.Columns["DstMag"];
                this.columnDstCecha = base.Columns["DstCecha"];
                this.columnDstIlosc = base.Columns["DstIlosc"];
                this.columnDstPW = base.Columns["DstPW"];
                this.columnDstPWGID = base.Columns["DstPWGID"];
                this.columnDstZS = base.Columns["DstZS"];
                this.columnDstZSGID = base.Columns["DstZSGID"];
                this.columnDstZW = base.Columns["DstZW"];
                this.columnDstZWGID = base.Columns["DstZWGID"];
                this.columnDstFilia = base.Columns["DstFilia"];
                this.columnDstKnt = base.Columns["DstKnt"];
                this.columnDstRealizacja = base.Columns["DstRealizacja"];
            }

            private void InitClass() {
                base.Columns.Add(this.columnDstGID = new global::System.Data.DataColumn("DstGID", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnDstTwrGID = new global::System.Data.DataColumn("DstTwrGID", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnDstMag = new global::System.Data.DataColumn("DstMag", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnDstCecha = new global::System.Data.DataColumn("DstCecha", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnDstIlosc = new global::System.Data.DataColumn("DstIlosc", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnDstPW = new global::System.Data.DataColumn("DstPW", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnDstPWGID = new global::System.Data.DataColumn("DstPWGID", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnDstZS = new global::System.Data.DataColumn("DstZS", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnDstZSGID = new global::System.Data.DataColumn("DstZSGID", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnDstZW = new global::System.Data.DataColumn("DstZW", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnDstZWGID = new global::System.Data.DataColumn("DstZWGID", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnDstFilia = new global::System.Data.DataColumn("DstFilia", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnDstKnt = new global::System.Data.DataColumn("DstKnt", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnDstRealizacja = new global::System.Data.DataColumn("DstRealizacja", typeof(string)) { DefaultValue = "" });
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DostawyRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DostawyRow); }
        }

        public partial class DostawyRow : global::System.Data.DataRow {

            private DostawyDataTable tableDostawy;

            internal DostawyRow(global::System.Data.DataRowBuilder rb) : base(rb) { this.tableDostawy = ((DostawyDataTable)(this.Table)); }

            public int DstGID { get { return ((int)(this[this.tableDostawy.columnDstGID])); } set { this[this.tableDostawy.columnDstGID] = value; } }
            public int DstTwrGID { get { return ((int)(this[this.tableDostawy.columnDstTwrGID])); } set { this[this.tableDostawy.columnDstTwrGID] = value; } }
            public int DstMag { get { return ((int)(this[this.tableDostawy.columnDstMag])); } set { this[this.tableDostawy.columnDstMag] = value; } }
            public string DstCecha { get { return ((string)(this[this.tableDostawy.columnDstCecha])); } set { this[this.tableDostawy.columnDstCecha] = value; } }
            public decimal DstIlosc { get { return ((decimal)(this[this.tableDostawy.columnDstIlosc])); } set { this[this.tableDostawy.columnDstIlosc] = value; } }
            public string DstPW { get { return ((string)(this[this.tableDostawy.columnDstPW])); } set { this[this.tableDostawy.columnDstPW] = value; } }
            public int DstPWGID { get { return ((int)(this[this.tableDostawy.columnDstPWGID])); } set { this[this.tableDostawy.columnDstPWGID] = value; } }
            public string DstZS { get { return ((string)(this[this.tableDostawy.columnDstZS])); } set { this[this.tableDostawy.columnDstZS] = value; } }
            public int DstZSGID { get { return ((int)(this[this.tableDostawy.columnDstZSGID])); } set { this[this.tableDostawy.columnDstZSGID] = value; } }
            public string DstZW { get { return ((string)(this[this.tableDostawy.columnDstZW])); } set { this[this.tableDostawy.columnDstZW] = value; } }
            public int DstZWGID { get { return ((int)(this[this.tableDostawy.columnDstZWGID])); } set { this[this.tableDostawy.columnDstZWGID] = value; } }
            public string DstFilia { get { return ((string)(this[this.tableDostawy.columnDstFilia])); } set { this[this.tableDostawy.columnDstFilia] = value; } }
            public string DstKnt { get { return ((string)(this[this.tableDostawy.columnDstKnt])); } set { this[this.tableDostawy.columnDstKnt] = value; } }
            public string DstRealizacja { get { return ((string)(this[this.tableDostawy.columnDstRealizacja])); } set { this[this.tableDostawy.columnDstRealizacja] = value; } }
        }

        public partial class BrakiDataTable : global::System.Data.TypedTableBase<BrakiRow> {

            internal global::System.Data.DataColumn columnCecha;
            internal global::System.Data.DataColumn columnIloscZamowiona;
            internal global::System.Data.DataColumn columnIloscBrakujaca;
            internal global::System.Data.DataColumn columnPWGID;
            internal global::System.Data.DataColumn columnPWNumer;
            internal global::System.Data.DataColumn columnNazwa;
            internal global::System.Data.DataColumn columnTwrGID;
            internal global::System.Data.DataColumn columnZamLp;

            public BrakiDataTable() {
                this.TableName = "Braki";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public int Count { get { return this.Rows.Count; } }

            public BrakiRow this[int index] { get { return ((BrakiRow)(this.Rows[index])); } }

            public BrakiRow NewBrakiRow() { return ((BrakiRow)(this.NewRow())); }

            public void AddBrakiRow(BrakiRow row) { this.Rows.Add(row); }

            public override global::System.Data.DataTable Clone() {
                BrakiDataTable cln = ((BrakiDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new BrakiDataTable(); }

            internal void InitVars() {
                this.columnCecha = base.Columns["Cecha"];
                this.columnIloscZamowiona = base.Columns["IloscZamowiona"];
                this.columnIloscBrakujaca = base.Columns["IloscBrakujaca"];
                this.columnPWGID = base.Columns["PWGID"];
                this.columnPWNumer = base.Columns["PWNumer"];
                this.columnNazwa = base.Columns["Nazwa"];
                this.columnTwrGID = base.Columns["TwrGID"];
                this.columnZamLp = base.Columns["ZamLp"];
            }

            private void InitClass() {
                base.Columns.Add(this.columnCecha = new global::System.Data.DataColumn("Cecha", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnIloscZamowiona = new global::System.Data.DataColumn("IloscZamowiona", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnIloscBrakujaca = new global::System.Data.DataColumn("IloscBrakujaca", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnPWGID = new global::System.Data.DataColumn("PWGID", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnPWNumer = new global::System.Data.DataColumn("PWNumer", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnNazwa = new global::System.Data.DataColumn("Nazwa", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnTwrGID = new global::System.Data.DataColumn("TwrGID", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZamLp = new global::System.Data.DataColumn("ZamLp", typeof(int)) { DefaultValue = 0 });
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new BrakiRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(BrakiRow); }
        }

        public partial class BrakiRow : global::System.Data.DataRow {

            private BrakiDataTable tableBraki;

            internal BrakiRow(global::System.Data.DataRowBuilder rb) : base(rb) { this.tableBraki = ((BrakiDataTable)(this.Table)); }

            public string Cecha { get { return ((string)(this[this.tableBraki.columnCecha])); } set { this[this.tableBraki.columnCecha] = value; } }
            public decimal IloscZamowiona { get { return ((decimal)(this[this.tableBraki.columnIloscZamowiona])); } set { this[this.tableBraki.columnIloscZamowiona] = value; } }
            public decimal IloscBrakujaca { get { return ((decimal)(this[this.tableBraki.columnIloscBrakujaca])); } set { this[this.tableBraki.columnIloscBrakujaca] = value; } }
            public int PWGID { get { return ((int)(this[this.tableBraki.columnPWGID])); } set { this[this.tableBraki.columnPWGID] = value; } }
            public string PWNumer { get { return ((string)(this[this.tableBraki.columnPWNumer])); } set { this[this.tableBraki.columnPWNumer] = value; } }
            public string Nazwa { get { return ((string)(this[this.tableBraki.columnNazwa])); } set { this[this.tableBraki.columnNazwa] = value; } }
            public int TwrGID { get { return ((int)(this[this.tableBraki.columnTwrGID])); } set { this[this.tableBraki.columnTwrGID] = value; } }
            public int ZamLp { get { return ((int)(this[this.tableBraki.columnZamLp])); } set { this[this.tableBraki.columnZamLp] = value; } }
        }

        public partial class PobraneDostawyDataTable : global::System.Data.TypedTableBase<PobraneDostawyRow> {

            internal global::System.Data.DataColumn columnDstGID;
            internal global::System.Data.DataColumn columnIloscDostawa;
            internal global::System.Data.DataColumn columnIloscPobrana;
            internal global::System.Data.DataColumn columnDstCecha;
            internal global::System.Data.DataColumn columnPW;
            internal global::System.Data.DataColumn columnPWGID;
            internal global::System.Data.DataColumn columnZS;
            internal global::System.Data.DataColumn columnZSGID;
            internal global::System.Data.DataColumn columnZW;
            internal global::System.Data.DataColumn columnZWGID;
            internal global::System.Data.DataColumn columnFilia;
            internal global::System.Data.DataColumn columnKontrahent;
            internal global::System.Data.DataColumn columnRealizacja;

            public PobraneDostawyDataTable() {
                this.TableName = "PobraneDostawy";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public int Count { get { return this.Rows.Count; } }

            public PobraneDostawyRow this[int index] { get { return ((PobraneDostawyRow)(this.Rows[index])); } }

            public PobraneDostawyRow NewPobraneDostawyRow() { return ((PobraneDostawyRow)(this.NewRow())); }

            public void AddPobraneDostawyRow(PobraneDostawyRow row) { this.Rows.Add(row); }

            public override global::System.Data.DataTable Clone() {
                PobraneDostawyDataTable cln = ((PobraneDostawyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new PobraneDostawyDataTable(); }

            internal void InitVars() {
                this.columnDstGID = base.Columns["DstGID"];
                this.columnIloscDostawa = base.Columns["IloscDostawa"];
                this.columnIloscPobrana = base.Columns["IloscPobrana"];
                this.columnDstCecha = base.Columns["DstCecha"];
                this.columnPW = base.Columns["PW"];
                this.columnPWGID = base.Columns["PWGID"];
                this.columnZS = base.Columns["ZS"];
                this.columnZSGID = base.Columns["ZSGID"];
                this.columnZW = base.Columns["ZW"];
                this.columnZWGID = base.Columns["ZWGID"];
                this.columnFilia = base.Columns["Filia"];
                this.columnKontrahent = base.Columns["Kontrahent"];
                this.columnRealizacja = base.Columns["Realizacja"];
            }

            private void InitClass() {
                base.Columns.Add(this.columnDstGID = new global::System.Data.DataColumn("DstGID", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnIloscDostawa = new global::System.Data.DataColumn("IloscDostawa", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnIloscPobrana = new global::System.Data.DataColumn("IloscPobrana", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnDstCecha = new global::System.Data.DataColumn("DstCecha", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnPW = new global::System.Data.DataColumn("PW", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnPWGID = new global::System.Data.DataColumn("PWGID", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZS = new global::System.Data.DataColumn("ZS", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnZSGID = new global::System.Data.DataColumn("ZSGID", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZW = new global::System.Data.DataColumn("ZW", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnZWGID = new global::System.Data.DataColumn("ZWGID", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnFilia = new global::System.Data.DataColumn("Filia", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnKontrahent = new global::System.Data.DataColumn("Kontrahent", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnRealizacja = new global::System.Data.DataColumn("Realizacja", typeof(string)) { DefaultValue = "" });
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new PobraneDostawyRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(PobraneDostawyRow); }
        }

        public partial class PobraneDostawyRow : global::System.Data.DataRow {

            private PobraneDostawyDataTable tablePobraneDostawy;

            internal PobraneDostawyRow(global::System.Data.DataRowBuilder rb) : base(rb) { this.tablePobraneDostawy = ((PobraneDostawyDataTable)(this.Table)); }

            public int DstGID { get { return ((int)(this[this.tablePobraneDostawy.columnDstGID])); } set { this[this.tablePobraneDostawy.columnDstGID] = value; } }
            public decimal IloscDostawa { get { return ((decimal)(this[this.tablePobraneDostawy.columnIloscDostawa])); } set { this[this.tablePobraneDostawy.columnIloscDostawa] = value; } }
            public decimal IloscPobrana { get { return ((decimal)(this[this.tablePobraneDostawy.columnIloscPobrana])); } set { this[this.tablePobraneDostawy.columnIloscPobrana] = value; } }
            public string DstCecha { get { return ((string)(this[this.tablePobraneDostawy.columnDstCecha])); } set { this[this.tablePobraneDostawy.columnDstCecha] = value; } }
            public string PW { get { return ((string)(this[this.tablePobraneDostawy.columnPW])); } set { this[this.tablePobraneDostawy.columnPW] = value; } }
            public int PWGID { get { return ((int)(this[this.tablePobraneDostawy.columnPWGID])); } set { this[this.tablePobraneDostawy.columnPWGID] = value; } }
            public string ZS { get { return ((string)(this[this.tablePobraneDostawy.columnZS])); } set { this[this.tablePobraneDostawy.columnZS] = value; } }
            public int ZSGID { get { return ((int)(this[this.tablePobraneDostawy.columnZSGID])); } set { this[this.tablePobraneDostawy.columnZSGID] = value; } }
            public string ZW { get { return ((string)(this[this.tablePobraneDostawy.columnZW])); } set { this[this.tablePobraneDostawy.columnZW] = value; } }
            public int ZWGID { get { return ((int)(this[this.tablePobraneDostawy.columnZWGID])); } set { this[this.tablePobraneDostawy.columnZWGID] = value; } }
            public string Filia { get { return ((string)(this[this.tablePobraneDostawy.columnFilia])); } set { this[this.tablePobraneDostawy.columnFilia] = value; } }
            public string Kontrahent { get { return ((string)(this[this.tablePobraneDostawy.columnKontrahent])); } set { this[this.tablePobraneDostawy.columnKontrahent] = value; } }
            public string Realizacja { get { return ((string)(this[this.tablePobraneDostawy.columnRealizacja])); } set { this[this.tablePobraneDostawy.columnRealizacja] = value; } }
        }
    }
}
