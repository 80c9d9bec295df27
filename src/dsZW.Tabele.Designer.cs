namespace PulpitLogistyka {

    public partial class dsZW : global::System.Data.DataSet {

        public enum TypElementu { Surowiec, Folia, Filc }

        public enum KolrBlacha { Ral, Mat }

        public enum Folia { RAL, MAT, FILC }

        public bool trybRozliczanie;
        public bool trybParowanie;
        public ZWParyRow currentZWPara;
        public SurParyRow currentSurPara;
        public string magZ = string.Empty;
        public bool zapisane;

        private ZWDataTable tableZW;
        private ZWParyDataTable tableZWPary;
        private SurParyDataTable tableSurPary;
        private SurowceDataTable tableSurowce;
        private PaczkiDataTable tablePaczki;
        private ElementyDataTable tableElementy;
        private DodatkowySurowiecDataTable tableDodatkowySurowiec;

        public dsZW() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public ZWDataTable ZW { get { return this.tableZW; } }
        public ZWParyDataTable ZWPary { get { return this.tableZWPary; } }
        public SurParyDataTable SurPary { get { return this.tableSurPary; } }
        public SurowceDataTable Surowce { get { return this.tableSurowce; } }
        public PaczkiDataTable Paczki { get { return this.tablePaczki; } }
        public ElementyDataTable Elementy { get { return this.tableElementy; } }
        public DodatkowySurowiecDataTable DodatkowySurowiec { get { return this.tableDodatkowySurowiec; } }

        private void InitClass() {
            this.DataSetName = "dsZW";
            this.tableZW = new ZWDataTable();
            base.Tables.Add(this.tableZW);
            this.tableZWPary = new ZWParyDataTable();
            base.Tables.Add(this.tableZWPary);
            this.tableSurPary = new SurParyDataTable();
            base.Tables.Add(this.tableSurPary);
            this.tableSurowce = new SurowceDataTable();
            base.Tables.Add(this.tableSurowce);
            this.tablePaczki = new PaczkiDataTable();
            base.Tables.Add(this.tablePaczki);
            this.tableElementy = new ElementyDataTable();
            base.Tables.Add(this.tableElementy);
            this.tableDodatkowySurowiec = new DodatkowySurowiecDataTable();
            base.Tables.Add(this.tableDodatkowySurowiec);
        }

        public partial class ZWDataTable : global::System.Data.TypedTableBase<ZWRow> {

            internal global::System.Data.DataColumn columnZWRId;
            internal global::System.Data.DataColumn columnZWNumer;
            internal global::System.Data.DataColumn columnZWLp;
            internal global::System.Data.DataColumn columnZWNumerDachu;
            internal global::System.Data.DataColumn columnZWNumerPelny;
            internal global::System.Data.DataColumn columnZWIlosc;
            internal global::System.Data.DataColumn columnZWMb;
            internal global::System.Data.DataColumn columnZWEAN;
            internal global::System.Data.DataColumn columnZWFolia;
            internal global::System.Data.DataColumn columnZWFilc;
            internal global::System.Data.DataColumn columnTwrNumer;
            internal global::System.Data.DataColumn columnTwrKod;
            internal global::System.Data.DataColumn columnTwrNazwa;
            internal global::System.Data.DataColumn columnTwrTyp;
            internal global::System.Data.DataColumn columnTwrJM;
            internal global::System.Data.DataColumn columnTwrKg;
            internal global::System.Data.DataColumn columnTwrWaga;
            internal global::System.Data.DataColumn columnTwrPrzelicznikPS;
            internal global::System.Data.DataColumn columnMagKOD;
            internal global::System.Data.DataColumn columnMagNumer;
            internal global::System.Data.DataColumn columnZSNumer;
            internal global::System.Data.DataColumn columnZSLp;
            internal global::System.Data.DataColumn columnFiliaId;
            internal global::System.Data.DataColumn columnKntNumer;
            internal global::System.Data.DataColumn columnKntKod;

            public ZWDataTable() {
                this.TableName = "ZW";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public int Count { get { return this.Rows.Count; } }

            public ZWRow this[int index] { get { return ((ZWRow)(this.Rows[index])); } }

            public ZWRow NewZWRow() { return ((ZWRow)(this.NewRow())); }

            public void AddZWRow(ZWRow row) { this.Rows.Add(row); }

            public override global::System.Data.DataTable Clone() {
                ZWDataTable cln = ((ZWDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new ZWDataTable(); }

            internal void InitVars() {
                this.columnZWRId = base.Columns["ZWRId"];
                this.columnZWNumer = base.Columns["ZWNumer"];
                this.columnZWLp = base.Columns["ZWLp"];
                this.columnZWNumerDachu = base.Columns["ZWNumerDachu"];
                this.columnZWNumerPelny = base.Columns["ZWNumerPelny"];
                this.columnZWIlosc = base.Columns["ZWIlosc"];
                this.columnZWMb = base.Columns["ZWMb"];
                this.columnZWEAN = base.Columns["ZWEAN"];
                this.columnZWFolia = base.Columns["ZWFolia"];
                this.columnZWFilc = base.Columns["ZWFilc"];
                this.columnTwrNumer = base.Columns["TwrNumer"];
                this.columnTwrKod = base.Columns["TwrKod"];
                this.columnTwrNazwa = base.Columns["TwrNazwa"];
                this.columnTwrTyp = base.Columns["TwrTyp"];
                this.columnTwrJM = base.Columns["TwrJM"];
                this.columnTwrKg = base.Columns["TwrKg"];
                this.columnTwrWaga = base.Columns["TwrWaga"];
                this.columnTwrPrzelicznikPS = base.Columns["TwrPrzelicznikPS"];
                this.columnMagKOD = base.Columns["MagKOD"];
                this.columnMagNumer = base.Columns["MagNumer"];
                this.columnZSNumer = base.Columns["ZSNumer"];
                this.columnZSLp = base.Columns["ZSLp"];
                this.columnFiliaId = base.Columns["FiliaId"];
                this.columnKntNumer = base.Columns["KntNumer"];
                this.columnKntKod = base.Columns["KntKod"];
            }

            private void InitClass() {
                base.Columns.Add(this.columnZWRId = new global::System.Data.DataColumn("ZWRId", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZWNumer = new global::System.Data.DataColumn("ZWNumer", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZWLp = new global::System.Data.DataColumn("ZWLp", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZWNumerDachu = new global::System.Data.DataColumn("ZWNumerDachu", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZWNumerPelny = new global::System.Data.DataColumn("ZWNumerPelny", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnZWIlosc = new global::System.Data.DataColumn("ZWIlosc", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnZWMb = new global::System.Data.DataColumn("ZWMb", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnZWEAN = new global::System.Data.DataColumn("ZWEAN", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnZWFolia = new global::System.Data.DataColumn("ZWFolia", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnZWFilc = new global::System.Data.DataColumn("ZWFilc", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnTwrNumer = new global::System.Data.DataColumn("TwrNumer", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnTwrKod = new global::System.Data.DataColumn("TwrKod", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnTwrNazwa = new global::System.Data.DataColumn("TwrNazwa", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnTwrTyp = new global::System.Data.DataColumn("TwrTyp", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnTwrJM = new global::System.Data.DataColumn("TwrJM", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnTwrKg = new global::System.Data.DataColumn("TwrKg", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnTwrWaga = new global::System.Data.DataColumn("TwrWaga", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnTwrPrzelicznikPS = new global::System.Data.DataColumn("TwrPrzelicznikPS", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnMagKOD = new global::System.Data.DataColumn("MagKOD", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnMagNumer = new global::System.Data.DataColumn("MagNumer", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZSNumer = new global::System.Data.DataColumn("ZSNumer", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZSLp = new global::System.Data.DataColumn("ZSLp", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnFiliaId = new global::System.Data.DataColumn("FiliaId", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnKntNumer = new global::System.Data.DataColumn("KntNumer", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnKntKod = new global::System.Data.DataColumn("KntKod", typeof(string)) { DefaultValue = "" });
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new ZWRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(ZWRow); }
        }

        public partial class ZWRow : global::System.Data.DataRow {

            private ZWDataTable tableZW;

            internal ZWRow(global::System.Data.DataRowBuilder rb) : base(rb) { this.tableZW = ((ZWDataTable)(this.Table)); }

            public int ZWRId { get { return ((int)(this[this.tableZW.columnZWRId])); } set { this[this.tableZW.columnZWRId] = value; } }
            public int ZWNumer { get { return ((int)(this[this.tableZW.columnZWNumer])); } set { this[this.tableZW.columnZWNumer] = value; } }
            public int ZWLp { get { return ((int)(this[this.tableZW.columnZWLp])); } set { this[this.tableZW.columnZWLp] = value; } }
            public int ZWNumerDachu { get { return ((int)(this[this.tableZW.columnZWNumerDachu])); } set { this[this.tableZW.columnZWNumerDachu] = value; } }
            public string ZWNumerPelny { get { return ((string)(this[this.tableZW.columnZWNumerPelny])); } set { this[this.tableZW.columnZWNumerPelny] = value; } }
            public decimal ZWIlosc { get { return ((decimal)(this[this.tableZW.columnZWIlosc])); } set { this[this.tableZW.columnZWIlosc] = value; } }
            public decimal ZWMb { get { return ((decimal)(this[this.tableZW.columnZWMb])); } set { this[this.tableZW.columnZWMb] = value; } }
            public string ZWEAN { get { return ((string)(this[this.tableZW.columnZWEAN])); } set { this[this.tableZW.columnZWEAN] = value; } }
            public string ZWFolia { get { return ((string)(this[this.tableZW.columnZWFolia])); } set { this[this.tableZW.columnZWFolia] = value; } }
            public string ZWFilc { get { return ((string)(this[this.tableZW.columnZWFilc])); } set { this[this.tableZW.columnZWFilc] = value; } }
            public int TwrNumer { get { return ((int)(this[this.tableZW.columnTwrNumer])); } set { this[this.tableZW.columnTwrNumer] = value; } }
            public string TwrKod { get { return ((string)(this[this.tableZW.columnTwrKod])); } set { this[this.tableZW.columnTwrKod] = value; } }
            public string TwrNazwa { get { return ((string)(this[this.tableZW.columnTwrNazwa])); } set { this[this.tableZW.columnTwrNazwa] = value; } }
            public string TwrTyp { get { return ((string)(this[this.tableZW.columnTwrTyp])); } set { this[this.tableZW.columnTwrTyp] = value; } }
            public string TwrJM { get { return ((string)(this[this.tableZW.columnTwrJM])); } set { this[this.tableZW.columnTwrJM] = value; } }
            public decimal TwrKg { get { return ((decimal)(this[this.tableZW.columnTwrKg])); } set { this[this.tableZW.columnTwrKg] = value; } }
            public decimal TwrWaga { get { return ((decimal)(this[this.tableZW.columnTwrWaga])); } set { this[this.tableZW.columnTwrWaga] = value; } }
            public int TwrPrzelicznikPS { get { return ((int)(this[this.tableZW.columnTwrPrzelicznikPS])); } set { this[this.tableZW.columnTwrPrzelicznikPS] = value; } }
            public string MagKOD { get { return ((string)(this[this.tableZW.columnMagKOD])); } set { this[this.tableZW.columnMagKOD] = value; } }
            public int MagNumer { get { return ((int)(this[this.tableZW.columnMagNumer])); } set { this[this.tableZW.columnMagNumer] = value; } }
            public int ZSNumer { get { return ((int)(this[this.tableZW.columnZSNumer])); } set { this[this.tableZW.columnZSNumer] = value; } }
            public int ZSLp { get { return ((int)(this[this.tableZW.columnZSLp])); } set { this[this.tableZW.columnZSLp] = value; } }
            public int FiliaId { get { return ((int)(this[this.tableZW.columnFiliaId])); } set { this[this.tableZW.columnFiliaId] = value; } }
            public int KntNumer { get { return ((int)(this[this.tableZW.columnKntNumer])); } set { this[this.tableZW.columnKntNumer] = value; } }
            public string KntKod { get { return ((string)(this[this.tableZW.columnKntKod])); } set { this[this.tableZW.columnKntKod] = value; } }
        }

        public partial class ZWParyDataTable : global::System.Data.TypedTableBase<ZWParyRow> {

            internal global::System.Data.DataColumn columnZWId;
            internal global::System.Data.DataColumn columnZWNumer;
            internal global::System.Data.DataColumn columnZWLp;
            internal global::System.Data.DataColumn columnZWNumerDachu;
            internal global::System.Data.DataColumn columnZWNumerPelny;
            internal global::System.Data.DataColumn columnZWIlosc;
            internal global::System.Data.DataColumn columnZWMb;
            internal global::System.Data.DataColumn columnZWEAN;
            internal global::System.Data.DataColumn columnZWFolia;
            internal global::System.Data.DataColumn columnZWFilc;
            internal global::System.Data.DataColumn columnTwrNumer;
            internal global::System.Data.DataColumn columnTwrKod;
            internal global::System.Data.DataColumn columnTwrNazwa;
            internal global::System.Data.DataColumn columnTwrTyp;
            internal global::System.Data.DataColumn columnTwrJM;
            internal global::System.Data.DataColumn columnTwrKg;
            internal global::System.Data.DataColumn columnTwrWaga;
            internal global::System.Data.DataColumn columnTwrPrzelicznikPS;
            internal global::System.Data.DataColumn columnMagKOD;
            internal global::System.Data.DataColumn columnMagNumer;
            internal global::System.Data.DataColumn columnZSNumer;
            internal global::System.Data.DataColumn columnZSLp;
            internal global::System.Data.DataColumn columnFiliaId;
            internal global::System.Data.DataColumn columnKntNumer;
            internal global::System.Data.DataColumn columnKntKod;
            internal global::System.Data.DataColumn columnStatus;
            internal global::System.Data.DataColumn columnZmianaIlosc;
            internal global::System.Data.DataColumn columnSumIlSur;
            internal global::System.Data.DataColumn columnSumRW;
            internal global::System.Data.DataColumn columnFoliaRalMB;
            internal global::System.Data.DataColumn columnFoliaMatMB;
            internal global::System.Data.DataColumn columnFilcMB;
            internal global::System.Data.DataColumn columnPWNumer;
            internal global::System.Data.DataColumn columnPWLp;
            internal global::System.Data.DataColumn columnZwR_IloscPalet;
            internal global::System.Data.DataColumn columnZwR_CzasMin;
            internal global::System.Data.DataColumn columnZwR_KolkiIlosc;
            internal global::System.Data.DataColumn columnZwR_KolkiDlugosc;
            internal global::System.Data.DataColumn columnGwarancja;

            public ZWParyDataTable() {
                this.TableName = "ZWPary";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public int Count { get { return this.Rows.Count; } }

            public ZWParyRow this[int index] { get { return ((ZWParyRow)(this.Rows[index])); } }

            public ZWParyRow NewZWParyRow() { return ((ZWParyRow)(this.NewRow())); }

            public void AddZWParyRow(ZWParyRow row) { this.Rows.Add(row); }

            public override global::System.Data.DataTable Clone() {
                ZWParyDataTable cln = ((ZWParyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new ZWParyDataTable(); }

            internal void InitVars() {
                this.columnZWId = base.Columns["ZWId"];
                this.columnZWNumer = base.Columns["ZWNumer"];
                this.columnZWLp = base.Columns["ZWLp"];
                this.columnZWNumerDachu = base.Columns["ZWNumerDachu"];
                this.columnZWNumerPelny = base.Columns["ZWNumerPelny"];
                this.columnZWIlosc = base.Columns["ZWIlosc"];
                this.columnZWMb = base.Columns["ZWMb"];
                this.columnZWEAN = base.Columns["ZWEAN"];
                this.columnZWFolia = base.Columns["ZWFolia"];
                this.columnZWFilc = base.Columns["ZWFilc"];
                this.columnTwrNumer = base.Columns["TwrNumer"];
                this.columnTwrKod = base.Columns["TwrKod"];
                this.columnTwrNazwa = base.Columns["TwrNazwa"];
                this.columnTwrTyp = base.Columns["TwrTyp"];
                this.columnTwrJM = base.Columns["TwrJM"];
                this.columnTwrKg = base.Columns["TwrKg"];
                this.columnTwrWaga = base.Columns["TwrWaga"];
                this.columnTwrPrzelicznikPS = base.Columns["TwrPrzelicznikPS"];
                this.columnMagKOD = base.Columns["MagKOD"];
                this.columnMagNumer = base.Columns["MagNumer"];
                this.columnZSNumer = base.Columns["ZSNumer"];
                this.columnZSLp = base.Columns["ZSLp"];
                this.columnFiliaId = base.Columns["FiliaId"];
                this.columnKntNumer = base.Columns["KntNumer"];
                this.columnKntKod = base.Columns["KntKod"];
                this.columnStatus = base.Columns["Status"];
                this.columnZmianaIlosc = base.Columns["ZmianaIlosc"];
                this.columnSumIlSur = base.Columns["SumIlSur"];
                this.columnSumRW = base.Columns["SumRW"];
                this.columnFoliaRalMB = base.Columns["FoliaRalMB"];
                this.columnFoliaMatMB = base.Columns["FoliaMatMB"];
                this.columnFilcMB = base.Columns["FilcMB"];
                this.columnPWNumer = base.Columns["PWNumer"];
                this.columnPWLp = base.Columns["PWLp"];
                this.columnZwR_IloscPalet = base.Columns["ZwR_IloscPalet"];
                this.columnZwR_CzasMin = base.Columns["ZwR_CzasMin"];
                this.columnZwR_KolkiIlosc = base.Columns["ZwR_KolkiIlosc"];
                this.columnZwR_KolkiDlugosc = base.Columns["ZwR_KolkiDlugosc"];
                this.columnGwarancja = base.Columns["Gwarancja"];
            }

            private void InitClass() {
                base.Columns.Add(this.columnZWId = new global::System.Data.DataColumn("ZWId", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZWNumer = new global::System.Data.DataColumn("ZWNumer", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZWLp = new global::System.Data.DataColumn("ZWLp", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZWNumerDachu = new global::System.Data.DataColumn("ZWNumerDachu", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZWNumerPelny = new global::System.Data.DataColumn("ZWNumerPelny", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnZWIlosc = new global::System.Data.DataColumn("ZWIlosc", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnZWMb = new global::System.Data.DataColumn("ZWMb", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnZWEAN = new global::System.Data.DataColumn("ZWEAN", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnZWFolia = new global::System.Data.DataColumn("ZWFolia", typeof(bool)) { DefaultValue = false });
                base.Columns.Add(this.columnZWFilc = new global::System.Data.DataColumn("ZWFilc", typeof(bool)) { DefaultValue = false });
                base.Columns.Add(this.columnTwrNumer = new global::System.Data.DataColumn("TwrNumer", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnTwrKod = new global::System.Data.DataColumn("TwrKod", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnTwrNazwa = new global::System.Data.DataColumn("TwrNazwa", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnTwrTyp = new global::System.Data.DataColumn("TwrTyp", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnTwrJM = new global::System.Data.DataColumn("TwrJM", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnTwrKg = new global::System.Data.DataColumn("TwrKg", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnTwrWaga = new global::System.Data.DataColumn("TwrWaga", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnTwrPrzelicznikPS = new global::System.Data.DataColumn("TwrPrzelicznikPS", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnMagKOD = new global::System.Data.DataColumn("MagKOD", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnMagNumer = new global::System.Data.DataColumn("MagNumer", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZSNumer = new global::System.Data.DataColumn("ZSNumer", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZSLp = new global::System.Data.DataColumn("ZSLp", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnFiliaId = new global::System.Data.DataColumn("FiliaId", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnKntNumer = new global::System.Data.DataColumn("KntNumer", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnKntKod = new global::System.Data.DataColumn("KntKod", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnStatus = new global::System.Data.DataColumn("Status", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZmianaIlosc = new global::System.Data.DataColumn("ZmianaIlosc", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnSumIlSur = new global::System.Data.DataColumn("SumIlSur", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnSumRW = new global::System.Data.DataColumn("SumRW", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnFoliaRalMB = new global::System.Data.DataColumn("FoliaRalMB", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnFoliaMatMB = new global::System.Data.DataColumn("FoliaMatMB", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnFilcMB = new global::System.Data.DataColumn("FilcMB", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnPWNumer = new global::System.Data.DataColumn("PWNumer", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnPWLp = new global::System.Data.DataColumn("PWLp", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZwR_IloscPalet = new global::System.Data.DataColumn("ZwR_IloscPalet", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZwR_CzasMin = new global::System.Data.DataColumn("ZwR_CzasMin", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZwR_KolkiIlosc = new global::System.Data.DataColumn("ZwR_KolkiIlosc", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZwR_KolkiDlugosc = new global::System.Data.DataColumn("ZwR_KolkiDlugosc", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnGwarancja = new global::System.Data.DataColumn("Gwarancja", typeof(string)) { DefaultValue = "" });
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new ZWParyRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(ZWParyRow); }
        }

        public partial class ZWParyRow : global::System.Data.DataRow {

            private ZWParyDataTable tableZWPary;

            internal ZWParyRow(global::System.Data.DataRowBuilder rb) : base(rb) { this.tableZWPary = ((ZWParyDataTable)(this.Table)); }

            public int ZWId { get { return ((int)(this[this.tableZWPary.columnZWId])); } set { this[this.tableZWPary.columnZWId] = value; } }
            public int ZWNumer { get { return ((int)(this[this.tableZWPary.columnZWNumer])); } set { this[this.tableZWPary.columnZWNumer] = value; } }
            public int ZWLp { get { return ((int)(this[this.tableZWPary.columnZWLp])); } set { this[this.tableZWPary.columnZWLp] = value; } }
            public int ZWNumerDachu { get { return ((int)(this[this.tableZWPary.columnZWNumerDachu])); } set { this[this.tableZWPary.columnZWNumerDachu] = value; } }
            public string ZWNumerPelny { get { return ((string)(this[this.tableZWPary.columnZWNumerPelny])); } set { this[this.tableZWPary.columnZWNumerPelny] = value; } }
            public decimal ZWIlosc { get { return ((decimal)(this[this.tableZWPary.columnZWIlosc])); } set { this[this.tableZWPary.columnZWIlosc] = value; } }
            public decimal ZWMb { get { return ((decimal)(this[this.tableZWPary.columnZWMb])); } set { this[this.tableZWPary.columnZWMb] = value; } }
            public string ZWEAN { get { return ((string)(this[this.tableZWPary.columnZWEAN])); } set { this[this.tableZWPary.columnZWEAN] = value; } }
            public bool ZWFolia { get { return ((bool)(this[this.tableZWPary.columnZWFolia])); } set { this[this.tableZWPary.columnZWFolia] = value; } }
            public bool ZWFilc { get { return ((bool)(this[this.tableZWPary.columnZWFilc])); } set { this[this.tableZWPary.columnZWFilc] = value; } }
            public int TwrNumer { get { return ((int)(this[this.tableZWPary.columnTwrNumer])); } set { this[this.tableZWPary.columnTwrNumer] = value; } }
            public string TwrKod { get { return ((string)(this[this.tableZWPary.columnTwrKod])); } set { this[this.tableZWPary.columnTwrKod] = value; } }
            public string TwrNazwa { get { return ((string)(this[this.tableZWPary.columnTwrNazwa])); } set { this[this.tableZWPary.columnTwrNazwa] = value; } }
            public string TwrTyp { get { return ((string)(this[this.tableZWPary.columnTwrTyp])); } set { this[this.tableZWPary.columnTwrTyp] = value; } }
            public string TwrJM { get { return ((string)(this[this.tableZWPary.columnTwrJM])); } set { this[this.tableZWPary.columnTwrJM] = value; } }
            public decimal TwrKg { get { return ((decimal)(this[this.tableZWPary.columnTwrKg])); } set { this[this.tableZWPary.columnTwrKg] = value; } }
            public decimal TwrWaga { get { return ((decimal)(this[this.tableZWPary.columnTwrWaga])); } set { this[this.tableZWPary.columnTwrWaga] = value; } }
            public int TwrPrzelicznikPS { get { return ((int)(this[this.tableZWPary.columnTwrPrzelicznikPS])); } set { this[this.tableZWPary.columnTwrPrzelicznikPS] = value; } }
            public string MagKOD { get { return ((string)(this[this.tableZWPary.columnMagKOD])); } set { this[this.tableZWPary.columnMagKOD] = value; } }
            public int MagNumer { get { return ((int)(this[this.tableZWPary.columnMagNumer])); } set { this[this.tableZWPary.columnMagNumer] = value; } }
            public int ZSNumer { get { return ((int)(this[this.tableZWPary.columnZSNumer])); } set { this[this.tableZWPary.columnZSNumer] = value; } }
            public int ZSLp { get { return ((int)(this[this.tableZWPary.columnZSLp])); } set { this[this.tableZWPary.columnZSLp] = value; } }
            public int FiliaId { get { return ((int)(this[this.tableZWPary.columnFiliaId])); } set { this[this.tableZWPary.columnFiliaId] = value; } }
            public int KntNumer { get { return ((int)(this[this.tableZWPary.columnKntNumer])); } set { this[this.tableZWPary.columnKntNumer] = value; } }
            public string KntKod { get { return ((string)(this[this.tableZWPary.columnKntKod])); } set { this[this.tableZWPary.columnKntKod] = value; } }
            public int Status { get { return ((int)(this[this.tableZWPary.columnStatus])); } set { this[this.tableZWPary.columnStatus] = value; } }
            public int ZmianaIlosc { get { return ((int)(this[this.tableZWPary.columnZmianaIlosc])); } set { this[this.tableZWPary.columnZmianaIlosc] = value; } }
            public decimal SumIlSur { get { return ((decimal)(this[this.tableZWPary.columnSumIlSur])); } set { this[this.tableZWPary.columnSumIlSur] = value; } }
            public decimal SumRW { get { return ((decimal)(this[this.tableZWPary.columnSumRW])); } set { this[this.tableZWPary.columnSumRW] = value; } }
            public decimal FoliaRalMB { get { return ((decimal)(this[this.tableZWPary.columnFoliaRalMB])); } set { this[this.tableZWPary.columnFoliaRalMB] = value; } }
            public decimal FoliaMatMB { get { return ((decimal)(this[this.tableZWPary.columnFoliaMatMB])); } set { this[this.tableZWPary.columnFoliaMatMB] = value; } }
            public decimal FilcMB { get { return ((decimal)(this[this.tableZWPary.columnFilcMB])); } set { this[this.tableZWPary.columnFilcMB] = value; } }
            public int PWNumer { get { return ((int)(this[this.tableZWPary.columnPWNumer])); } set { this[this.tableZWPary.columnPWNumer] = value; } }
            public int PWLp { get { return ((int)(this[this.tableZWPary.columnPWLp])); } set { this[this.tableZWPary.columnPWLp] = value; } }
            public int ZwR_IloscPalet { get { return ((int)(this[this.tableZWPary.columnZwR_IloscPalet])); } set { this[this.tableZWPary.columnZwR_IloscPalet] = value; } }
            public int ZwR_CzasMin { get { return ((int)(this[this.tableZWPary.columnZwR_CzasMin])); } set { this[this.tableZWPary.columnZwR_CzasMin] = value; } }
            public int ZwR_KolkiIlosc { get { return ((int)(this[this.tableZWPary.columnZwR_KolkiIlosc])); } set { this[this.tableZWPary.columnZwR_KolkiIlosc] = value; } }
            public int ZwR_KolkiDlugosc { get { return ((int)(this[this.tableZWPary.columnZwR_KolkiDlugosc])); } set { this[this.tableZWPary.columnZwR_KolkiDlugosc] = value; } }
            public string Gwarancja { get { return ((string)(this[this.tableZWPary.columnGwarancja])); } set { this[this.tableZWPary.columnGwarancja] = value; } }
        }

        public partial class SurParyDataTable : global::System.Data.TypedTableBase<SurParyRow> {

            internal global::System.Data.DataColumn columnZwP_Id;
            internal global::System.Data.DataColumn columnZWId;
            internal global::System.Data.DataColumn columnSurGID;
            internal global::System.Data.DataColumn columnSurDst;
            internal global::System.Data.DataColumn columnSurCecha;
            internal global::System.Data.DataColumn columnSurJM;
            internal global::System.Data.DataColumn columnSurEAN;
            internal global::System.Data.DataColumn columnSurNazwa;
            internal global::System.Data.DataColumn columnSurTyp;
            internal global::System.Data.DataColumn columnSurKod;
            internal global::System.Data.DataColumn columnZWIlosc;
            internal global::System.Data.DataColumn columnZWNorma;
            internal global::System.Data.DataColumn columnNormaRalna;
            internal global::System.Data.DataColumn columnSurIlosc;
            internal global::System.Data.DataColumn columnRWIlosc;
            internal global::System.Data.DataColumn columnRWNumer;
            internal global::System.Data.DataColumn columnRWLp;
            internal global::System.Data.DataColumn columnRWSubLp;
            internal global::System.Data.DataColumn columnKoniecKregu;
            internal global::System.Data.DataColumn columnInfo;

            public SurParyDataTable() {
                this.TableName = "SurPary";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public int Count { get { return this.Rows.Count; } }

            public SurParyRow this[int index] { get { return ((SurParyRow)(this.Rows[index])); } }

            public SurParyRow NewSurParyRow() { return ((SurParyRow)(this.NewRow())); }

            public void AddSurParyRow(SurParyRow row) { this.Rows.Add(row); }

            public override global::System.Data.DataTable Clone() {
                SurParyDataTable cln = ((SurParyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new SurParyDataTable(); }

            internal void InitVars() {
                this.columnZwP_Id = base.Columns["ZwP_Id"];
                this.columnZWId = base.Columns["ZWId"];
                this.columnSurGID = base.Columns["SurGID"];
                this.columnSurDst = base.Columns["SurDst"];
                this.columnSurCecha = base.Columns["SurCecha"];
                this.columnSurJM = base.Columns["SurJM"];
                this.columnSurEAN = base.Columns["SurEAN"];
                this.columnSurNazwa = base.Columns["SurNazwa"];
                this.columnSurTyp = base.Columns["SurTyp"];
                this.columnSurKod = base.Columns["SurKod"];
                this.columnZWIlosc = base.Columns["ZWIlosc"];
                this.columnZWNorma = base.Columns["ZWNorma"];
                this.columnNormaRalna = base.Columns["NormaRalna"];
                this.columnSurIlosc = base.Columns["SurIlosc"];
                this.columnRWIlosc = base.Columns["RWIlosc"];
                this.columnRWNumer = base.Columns["RWNumer"];
                this.columnRWLp = base.Columns["RWLp"];
                this.columnRWSubLp = base.Columns["RWSubLp"];
                this.columnKoniecKregu = base.Columns["KoniecKregu"];
                this.columnInfo = base.Columns["Info"];
            }

            private void InitClass() {
                base.Columns.Add(this.columnZwP_Id = new global::System.Data.DataColumn("ZwP_Id", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZWId = new global::System.Data.DataColumn("ZWId", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnSurGID = new global::System.Data.DataColumn("SurGID", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnSurDst = new global::System.Data.DataColumn("SurDst", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnSurCecha = new global::System.Data.DataColumn("SurCecha", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnSurJM = new global::System.Data.DataColumn("SurJM", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnSurEAN = new global::System.Data.DataColumn("SurEAN", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnSurNazwa = new global::System.Data.DataColumn("SurNazwa", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnSurTyp = new global::System.Data.DataColumn("SurTyp", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnSurKod = new global::System.Data.DataColumn("SurKod", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnZWIlosc = new global::System.Data.DataColumn("ZWIlosc", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnZWNorma = new global::System.Data.DataColumn("ZWNorma", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnNormaRalna = new global::System.Data.DataColumn("NormaRalna", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnSurIlosc = new global::System.Data.DataColumn("SurIlosc", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnRWIlosc = new global::System.Data.DataColumn("RWIlosc", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnRWNumer = new global::System.Data.DataColumn("RWNumer", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnRWLp = new global::System.Data.DataColumn("RWLp", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnRWSubLp = new global::System.Data.DataColumn("RWSubLp", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnKoniecKregu = new global::System.Data.DataColumn("KoniecKregu", typeof(bool)) { DefaultValue = false });
                base.Columns.Add(this.columnInfo = new global::System.Data.DataColumn("Info", typeof(string)) { DefaultValue = "" });
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new SurParyRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(SurParyRow); }
        }

        public partial class SurParyRow : global::System.Data.DataRow {

            private SurParyDataTable tableSurPary;

            internal SurParyRow(global::System.Data.DataRowBuilder rb) : base(rb) { this.tableSurPary = ((SurParyDataTable)(this.Table)); }

            public int ZwP_Id { get { return ((int)(this[this.tableSurPary.columnZwP_Id])); } set { this[this.tableSurPary.columnZwP_Id] = value; } }
            public int ZWId { get { return ((int)(this[this.tableSurPary.columnZWId])); } set { this[this.tableSurPary.columnZWId] = value; } }
            public int SurGID { get { return ((int)(this[this.tableSurPary.columnSurGID])); } set { this[this.tableSurPary.columnSurGID] = value; } }
            public int SurDst { get { return ((int)(this[this.tableSurPary.columnSurDst])); } set { this[this.tableSurPary.columnSurDst] = value; } }
            public string SurCecha { get { return ((string)(this[this.tableSurPary.columnSurCecha])); } set { this[this.tableSurPary.columnSurCecha] = value; } }
            public string SurJM { get { return ((string)(this[this.tableSurPary.columnSurJM])); } set { this[this.tableSurPary.columnSurJM] = value; } }
            public string SurEAN { get { return ((string)(this[this.tableSurPary.columnSurEAN])); } set { this[this.tableSurPary.columnSurEAN] = value; } }
            public string SurNazwa { get { return ((string)(this[this.tableSurPary.columnSurNazwa])); } set { this[this.tableSurPary.columnSurNazwa] = value; } }
            public string SurTyp { get { return ((string)(this[this.tableSurPary.columnSurTyp])); } set { this[this.tableSurPary.columnSurTyp] = value; } }
            public string SurKod { get { return ((string)(this[this.tableSurPary.columnSurKod])); } set { this[this.tableSurPary.columnSurKod] = value; } }
            public decimal ZWIlosc { get { return ((decimal)(this[this.tableSurPary.columnZWIlosc])); } set { this[this.tableSurPary.columnZWIlosc] = value; } }
            public decimal ZWNorma { get { return ((decimal)(this[this.tableSurPary.columnZWNorma])); } set { this[this.tableSurPary.columnZWNorma] = value; } }
            public decimal NormaRalna { get { return ((decimal)(this[this.tableSurPary.columnNormaRalna])); } set { this[this.tableSurPary.columnNormaRalna] = value; } }
            public decimal SurIlosc { get { return ((decimal)(this[this.tableSurPary.columnSurIlosc])); } set { this[this.tableSurPary.columnSurIlosc] = value; } }
            public decimal RWIlosc { get { return ((decimal)(this[this.tableSurPary.columnRWIlosc])); } set { this[this.tableSurPary.columnRWIlosc] = value; } }
            public int RWNumer { get { return ((int)(this[this.tableSurPary.columnRWNumer])); } set { this[this.tableSurPary.columnRWNumer] = value; } }
            public int RWLp { get { return ((int)(this[this.tableSurPary.columnRWLp])); } set { this[this.tableSurPary.columnRWLp] = value; } }
            public int RWSubLp { get { return ((int)(this[this.tableSurPary.columnRWSubLp])); } set { this[this.tableSurPary.columnRWSubLp] = value; } }
            public bool KoniecKregu { get { return ((bool)(this[this.tableSurPary.columnKoniecKregu])); } set { this[this.tableSurPary.columnKoniecKregu] = value; } }
            public string Info { get { return ((string)(this[this.tableSurPary.columnInfo])); } set { this[this.tableSurPary.columnInfo] = value; } }
        }

        public partial class SurowceDataTable : global::System.Data.TypedTableBase<SurowceRow> {

            internal global::System.Data.DataColumn columnSurGID;
            internal global::System.Data.DataColumn columnSurDst;
            internal global::System.Data.DataColumn columnSurCecha;
            internal global::System.Data.DataColumn columnSurJM;
            internal global::System.Data.DataColumn columnSurEAN;
            internal global::System.Data.DataColumn columnSurNazwa;
            internal global::System.Data.DataColumn columnSurTyp;
            internal global::System.Data.DataColumn columnSurKod;
            internal global::System.Data.DataColumn columnSurIlosc;
            internal global::System.Data.DataColumn columnSurMagKod;

            public SurowceDataTable() {
                this.TableName = "Surowce";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public int Count { get { return this.Rows.Count; } }

            public SurowceRow this[int index] { get { return ((SurowceRow)(this.Rows[index])); } }

            public SurowceRow NewSurowceRow() { return ((SurowceRow)(this.NewRow())); }

            public void AddSurowceRow(SurowceRow row) { this.Rows.Add(row); }

            public override global::System.Data.DataTable Clone() {
                SurowceDataTable cln = ((SurowceDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new SurowceDataTable(); }

            internal void InitVars() {
                this.columnSurGID = base.Columns["SurGID"];
                this.columnSurDst = base.Columns["SurDst"];
                this.columnSurCecha = base.Columns["SurCecha"];
                this.columnSurJM = base.Columns["SurJM"];
                this.columnSurEAN = base.Columns["SurEAN"];
                this.columnSurNazwa = base.Columns["SurNazwa"];
                this.columnSurTyp = base.Columns["SurTyp"];
                this.columnSurKod = base.Columns["SurKod"];
                this.columnSurIlosc = base.Columns["SurIlosc"];
                this.columnSurMagKod = base.Columns["SurMagKod"];
            }

            private void InitClass() {
                base.Columns.Add(this.columnSurGID = new global::System.Data.DataColumn("SurGID", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnSurDst = new global::System.Data.DataColumn("SurDst", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnSurCecha = new global::System.Data.DataColumn("SurCecha", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnSurJM = new global::System.Data.DataColumn("SurJM", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnSurEAN = new global::System.Data.DataColumn("SurEAN", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnSurNazwa = new global::System.Data.DataColumn("SurNazwa", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnSurTyp = new global::System.Data.DataColumn("SurTyp", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnSurKod = new global::System.Data.DataColumn("SurKod", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnSurIlosc = new global::System.Data.DataColumn("SurIlosc", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnSurMagKod = new global::System.Data.DataColumn("SurMagKod", typeof(string)) { DefaultValue = "" });
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new SurowceRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(SurowceRow); }
        }

        public partial class SurowceRow : global::System.Data.DataRow {

            private SurowceDataTable tableSurowce;

            internal SurowceRow(global::System.Data.DataRowBuilder rb) : base(rb) { this.tableSurowce = ((SurowceDataTable)(this.Table)); }

            public int SurGID { get { return ((int)(this[this.tableSurowce.columnSurGID])); } set { this[this.tableSurowce.columnSurGID] = value; } }
            public int SurDst { get { return ((int)(this[this.tableSurowce.columnSurDst])); } set { this[this.tableSurowce.columnSurDst] = value; } }
            public string SurCecha { get { return ((string)(this[this.tableSurowce.columnSurCecha])); } set { this[this.tableSurowce.columnSurCecha] = value; } }
            public string SurJM { get { return ((string)(this[this.tableSurowce.columnSurJM])); } set { this[this.tableSurowce.columnSurJM] = value; } }
            public string SurEAN { get { return ((string)(this[this.tableSurowce.columnSurEAN])); } set { this[this.tableSurowce.columnSurEAN] = value; } }
            public string SurNazwa { get { return ((string)(this[this.tableSurowce.columnSurNazwa])); } set { this[this.tableSurowce.columnSurNazwa] = value; } }
            public string SurTyp { get { return ((string)(this[this.tableSurowce.columnSurTyp])); } set { this[this.tableSurowce.columnSurTyp] = value; } }
            public string SurKod { get { return ((string)(this[this.tableSurowce.columnSurKod])); } set { this[this.tableSurowce.columnSurKod] = value; } }
            public decimal SurIlosc { get { return ((decimal)(this[this.tableSurowce.columnSurIlosc])); } set { this[this.tableSurowce.columnSurIlosc] = value; } }
            public string SurMagKod { get { return ((string)(this[this.tableSurowce.columnSurMagKod])); } set { this[this.tableSurowce.columnSurMagKod] = value; } }
        }

        public partial class PaczkiDataTable : global::System.Data.TypedTableBase<PaczkiRow> {

            internal global::System.Data.DataColumn columnDokId;
            internal global::System.Data.DataColumn columnNrPaczki;
            internal global::System.Data.DataColumn columnIlość;

            public PaczkiDataTable() {
                this.TableName = "Paczki";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public int Count { get { return this.Rows.Count; } }

            public PaczkiRow this[int index] { get { return ((PaczkiRow)(this.Rows[index])); } }

            public PaczkiRow NewPaczkiRow() { return ((PaczkiRow)(this.NewRow())); }

            public void AddPaczkiRow(PaczkiRow row) { this.Rows.Add(row); }

            public override global::System.Data.DataTable Clone() {
                PaczkiDataTable cln = ((PaczkiDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new PaczkiDataTable(); }

            internal void InitVars() {
                this.columnDokId = base.Columns["DokId"];
                this.columnNrPaczki = base.Columns["NrPaczki"];
                this.columnIlość = base.Columns["Ilość"];
            }

            private void InitClass() {
                base.Columns.Add(this.columnDokId = new global::System.Data.DataColumn("DokId", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnNrPaczki = new global::System.Data.DataColumn("NrPaczki", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnIlość = new global::System.Data.DataColumn("Ilość", typeof(decimal)) { DefaultValue = 0m });
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new PaczkiRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(PaczkiRow); }
        }

        public partial class PaczkiRow : global::System.Data.DataRow {

            private PaczkiDataTable tablePaczki;

            internal PaczkiRow(global::System.Data.DataRowBuilder rb) : base(rb) { this.tablePaczki = ((PaczkiDataTable)(this.Table)); }

            public int DokId { get { return ((int)(this[this.tablePaczki.columnDokId])); } set { this[this.tablePaczki.columnDokId] = value; } }
            public string NrPaczki { get { return ((string)(this[this.tablePaczki.columnNrPaczki])); } set { this[this.tablePaczki.columnNrPaczki] = value; } }
            public decimal Ilość { get { return ((decimal)(this[this.tablePaczki.columnIlość])); } set { this[this.tablePaczki.columnIlość] = value; } }
        }

        public partial class ElementyDataTable : global::System.Data.TypedTableBase<ElementyRow> {

            internal global::System.Data.DataColumn columnZRE_DokId;
            internal global::System.Data.DataColumn columnZRE_Typ;
            internal global::System.Data.DataColumn columnZRE_TwrNumer;
            internal global::System.Data.DataColumn columnZRE_TwrKod;
            internal global::System.Data.DataColumn columnZRE_Nazwa;
            internal global::System.Data.DataColumn columnZRE_Ilosc;

            public ElementyDataTable() {
                this.TableName = "Elementy";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public int Count { get { return this.Rows.Count; } }

            public ElementyRow this[int index] { get { return ((ElementyRow)(this.Rows[index])); } }

            public ElementyRow NewElementyRow() { return ((ElementyRow)(this.NewRow())); }

            public void AddElementyRow(ElementyRow row) { this.Rows.Add(row); }

            public override global::System.Data.DataTable Clone() {
                ElementyDataTable cln = ((ElementyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new ElementyDataTable(); }

            internal void InitVars() {
                this.columnZRE_DokId = base.Columns["ZRE_DokId"];
                this.columnZRE_Typ = base.Columns["ZRE_Typ"];
                this.columnZRE_TwrNumer = base.Columns["ZRE_TwrNumer"];
                this.columnZRE_TwrKod = base.Columns["ZRE_TwrKod"];
                this.columnZRE_Nazwa = base.Columns["ZRE_Nazwa"];
                this.columnZRE_Ilosc = base.Columns["ZRE_Ilosc"];
            }

            private void InitClass() {
                base.Columns.Add(this.columnZRE_DokId = new global::System.Data.DataColumn("ZRE_DokId", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZRE_Typ = new global::System.Data.DataColumn("ZRE_Typ", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZRE_TwrNumer = new global::System.Data.DataColumn("ZRE_TwrNumer", typeof(int)) { DefaultValue = 0 });
                base.Columns.Add(this.columnZRE_TwrKod = new global::System.Data.DataColumn("ZRE_TwrKod", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnZRE_Nazwa = new global::System.Data.DataColumn("ZRE_Nazwa", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnZRE_Ilosc = new global::System.Data.DataColumn("ZRE_Ilosc", typeof(decimal)) { DefaultValue = 0m });
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new ElementyRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(ElementyRow); }
        }

        public partial class ElementyRow : global::System.Data.DataRow {

            private ElementyDataTable tableElementy;

            internal ElementyRow(global::System.Data.DataRowBuilder rb) : base(rb) { this.tableElementy = ((ElementyDataTable)(this.Table)); }

            public int ZRE_DokId { get { return ((int)(this[this.tableElementy.columnZRE_DokId])); } set { this[this.tableElementy.columnZRE_DokId] = value; } }
            public int ZRE_Typ { get { return ((int)(this[this.tableElementy.columnZRE_Typ])); } set { this[this.tableElementy.columnZRE_Typ] = value; } }
            public int ZRE_TwrNumer { get { return ((int)(this[this.tableElementy.columnZRE_TwrNumer])); } set { this[this.tableElementy.columnZRE_TwrNumer] = value; } }
            public string ZRE_TwrKod { get { return ((string)(this[this.tableElementy.columnZRE_TwrKod])); } set { this[this.tableElementy.columnZRE_TwrKod] = value; } }
            public string ZRE_Nazwa { get { return ((string)(this[this.tableElementy.columnZRE_Nazwa])); } set { this[this.tableElementy.columnZRE_Nazwa] = value; } }
            public decimal ZRE_Ilosc { get { return ((decimal)(this[this.tableElementy.columnZRE_Ilosc])); } set { this[this.tableElementy.columnZRE_Ilosc] = value; } }
        }

        public partial class DodatkowySurowiecDataTable : global::System.Data.TypedTableBase<DodatkowySurowiecRow> {

            internal global::System.Data.DataColumn columnSur2_Kod;
            internal global::System.Data.DataColumn columnSur2_PrzelicznikMb;
            internal global::System.Data.DataColumn columnSur3_Kod;
            internal global::System.Data.DataColumn columnSur3_PrzelicznikMb;

            public DodatkowySurowiecDataTable() {
                this.TableName = "DodatkowySurowiec";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public int Count { get { return this.Rows.Count; } }

            public DodatkowySurowiecRow this[int index] { get { return ((DodatkowySurowiecRow)(this.Rows[index])); } }

            public DodatkowySurowiecRow NewDodatkowySurowiecRow() { return ((DodatkowySurowiecRow)(this.NewRow())); }

            public void AddDodatkowySurowiecRow(DodatkowySurowiecRow row) { this.Rows.Add(row); }

            public override global::System.Data.DataTable Clone() {
                DodatkowySurowiecDataTable cln = ((DodatkowySurowiecDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new DodatkowySurowiecDataTable(); }

            internal void InitVars() {
                this.columnSur2_Kod = base.Columns["Sur2_Kod"];
                this.columnSur2_PrzelicznikMb = base.Columns["Sur2_PrzelicznikMb"];
                this.columnSur3_Kod = base.Columns["Sur3_Kod"];
                this.columnSur3_PrzelicznikMb = base.Columns["Sur3_PrzelicznikMb"];
            }

            private void InitClass() {
                base.Columns.Add(this.columnSur2_Kod = new global::System.Data.DataColumn("Sur2_Kod", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnSur2_PrzelicznikMb = new global::System.Data.DataColumn("Sur2_PrzelicznikMb", typeof(decimal)) { DefaultValue = 0m });
                base.Columns.Add(this.columnSur3_Kod = new global::System.Data.DataColumn("Sur3_Kod", typeof(string)) { DefaultValue = "" });
                base.Columns.Add(this.columnSur3_PrzelicznikMb = new global::System.Data.DataColumn("Sur3_PrzelicznikMb", typeof(decimal)) { DefaultValue = 0m });
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DodatkowySurowiecRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(DodatkowySurowiecRow); }
        }

        public partial class DodatkowySurowiecRow : global::System.Data.DataRow {

            private DodatkowySurowiecDataTable tableDodatkowySurowiec;

            internal DodatkowySurowiecRow(global::System.Data.DataRowBuilder rb) : base(rb) { this.tableDodatkowySurowiec = ((DodatkowySurowiecDataTable)(this.Table)); }

            public string Sur2_Kod { get { return ((string)(this[this.tableDodatkowySurowiec.columnSur2_Kod])); } set { this[this.tableDodatkowySurowiec.columnSur2_Kod] = value; } }
            public decimal Sur2_PrzelicznikMb { get { return ((decimal)(this[this.tableDodatkowySurowiec.columnSur2_PrzelicznikMb])); } set { this[this.tableDodatkowySurowiec.columnSur2_PrzelicznikMb] = value; } }
            public string Sur3_Kod { get { return ((string)(this[this.tableDodatkowySurowiec.columnSur3_Kod])); } set { this[this.tableDodatkowySurowiec.columnSur3_Kod] = value; } }
            public decimal Sur3_PrzelicznikMb { get { return ((decimal)(this[this.tableDodatkowySurowiec.columnSur3_PrzelicznikMb])); } set { this[this.tableDodatkowySurowiec.columnSur3_PrzelicznikMb] = value; } }
        }
    }
}
