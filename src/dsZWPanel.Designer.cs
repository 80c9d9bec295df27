namespace PulpitLogistyka {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsZWPanel : global::System.Data.DataSet {

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ZamowieniaDataTable : global::System.Data.TypedTableBase<ZamowieniaRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitVars() {
                this.columnZnaczenia = base.Columns["Znaczenia"];
                this.columnIlosc = base.Columns["Ilosc"];
                this.columnDostepnosc = base.Columns["Dostepnosc"];
                this.columnStanMAG = base.Columns["StanMAG"];
                this.columnZW_GIDNumer = base.Columns["ZW_GIDNumer"];
                this.columnZW_NumerPelny = base.Columns["ZW_NumerPelny"];
                this.columnZW_Seria = base.Columns["ZW_Seria"];
                this.columnZW_Rok = base.Columns["ZW_Rok"];
                this.columnZW_Miesiac = base.Columns["ZW_Miesiac"];
                this.columnZW_EAN = base.Columns["ZW_EAN"];
                this.columnZW_Wystawienie = base.Columns["ZW_Wystawienie"];
                this.columnZW_Realizacja = base.Columns["ZW_Realizacja"];
                this.columnZW_Potwierdzenie = base.Columns["ZW_Potwierdzenie"];
                this.columnZW_Waga = base.Columns["ZW_Waga"];
                this.columnZW_ZamWaga = base.Columns["ZW_ZamWaga"];
                this.columnZW_Kg = base.Columns["ZW_Kg"];
                this.columnZW_MB = base.Columns["ZW_MB"];
                this.columnZW_EGIDNumer = base.Columns["ZW_EGIDNumer"];
                this.columnZW_TwrNumer = base.Columns["ZW_TwrNumer"];
                this.columnZW_IloscPozostala = base.Columns["ZW_IloscPozostala"];
                this.columnZW_NumerDachu = base.Columns["ZW_NumerDachu"];
                this.columnZW_MinDlugosc = base.Columns["ZW_MinDlugosc"];
                this.columnZW_MaxDlugosc = base.Columns["ZW_MaxDlugosc"];
                this.columnZW_IloscZam = base.Columns["ZW_IloscZam"];
                this.columnZW_Lp = base.Columns["ZW_Lp"];
                this.columnZW_IloscLp = base.Columns["ZW_IloscLp"];
                this.columnZW_RezGIDTyp = base.Columns["ZW_RezGIDTyp"];
                this.columnZW_RezGIDNumer = base.Columns["ZW_RezGIDNumer"];
                this.columnZW_RezDstNumer = base.Columns["ZW_RezDstNumer"];
                this.columnZW_Stan = base.Columns["ZW_Stan"];
                this.columnZS_NumerPelny = base.Columns["ZS_NumerPelny"];
                this.columnZS_GIDNumer = base.Columns["ZS_GIDNumer"];
                this.columnZS_Seria = base.Columns["ZS_Seria"];
                this.columnZS_Rok = base.Columns["ZS_Rok"];
                this.columnZS_EAN = base.Columns["ZS_EAN"];
                this.columnZS_Wystawienie = base.Columns["ZS_Wystawienie"];
                this.columnZS_Realizacja = base.Columns["ZS_Realizacja"];
                this.columnZS_Potwierdzenie = base.Columns["ZS_Potwierdzenie"];
                this.columnZS_NumerObcy = base.Columns["ZS_NumerObcy"];
                this.columnZS_Stan = base.Columns["ZS_Stan"];
                this.columnZS_EGIDNumer = base.Columns["ZS_EGIDNumer"];
                this.columnZS_GIDLp = base.Columns["ZS_GIDLp"];
                this.columnZS_TwrNumer = base.Columns["ZS_TwrNumer"];
                this.columnZS_IloscPozostala = base.Columns["ZS_IloscPozostala"];
                this.columnZS_IloscRezerwowana = base.Columns["ZS_IloscRezerwowana"];
                this.columnZS_IloscZam = base.Columns["ZS_IloscZam"];
                this.columnZS_Cena = base.Columns["ZS_Cena"];
                this.columnZS_Waluta = base.Columns["ZS_Waluta"];
                this.columnZS_Lp = base.Columns["ZS_Lp"];
                this.columnZS_RezGIDTyp = base.Columns["ZS_RezGIDTyp"];
                this.columnZS_RezGIDNumer = base.Columns["ZS_RezGIDNumer"];
                this.columnZS_RezDstNumer = base.Columns["ZS_RezDstNumer"];
                this.columnZS_RezDstCecha = base.Columns["ZS_RezDstCecha"];
                this.columnZS_NumerDachu = base.Columns["ZS_NumerDachu"];
                this.columnZS_ZWGIDNumer = base.Columns["ZS_ZWGIDNumer"];
                this.columnZS_MagNumer = base.Columns["ZS_MagNumer"];
                this.columnTwr_Kod = base.Columns["Twr_Kod"];
                this.columnTwr_Nazwa = base.Columns["Twr_Nazwa"];
                this.columnTwr_Jm = base.Columns["Twr_Jm"];
                this.columnTwr_Typ = base.Columns["Twr_Typ"];
                this.columnTwr_Archiwalny = base.Columns["Twr_Archiwalny"];
                this.columnTwr_Zlom = base.Columns["Twr_Zlom"];
                this.columnTwr_PrzelicznikPS = base.Columns["Twr_PrzelicznikPS"];
                this.columnTwr_KrKod = base.Columns["Twr_KrKod"];
                this.columnKnt_Kod = base.Columns["Knt_Kod"];
                this.columnKnt_Miasto = base.Columns["Knt_Miasto"];
                this.columnKnt_Nazwa = base.Columns["Knt_Nazwa"];
                this.columnKnt_GIDNumer = base.Columns["Knt_GIDNumer"];
                this.columnKnt_Status = base.Columns["Knt_Status"];
                this.columnKnt_ExpoKraj = base.Columns["Knt_ExpoKraj"];
                this.columnZS_OPE_Nazwisko = base.Columns["ZS_OPE_Nazwisko"];
                this.columnZS_OPE_ID = base.Columns["ZS_OPE_ID"];
                this.columnZS_MAG_Kod = base.Columns["ZS_MAG_Kod"];
                this.columnAKW_Kod = base.Columns["AKW_Kod"];
                this.columnAKW_Imie = base.Columns["AKW_Imie"];
                this.columnAKW_Nazwisko = base.Columns["AKW_Nazwisko"];
                this.columnFIlia_Nazwa = base.Columns["FIlia_Nazwa"];
                this.columnFilia_ID = base.Columns["Filia_ID"];
                this.columnZS_Trn_NumerPelny = base.Columns["ZS_Trn_NumerPelny"];
                this.columnZS_Trn_EAN = base.Columns["ZS_Trn_EAN"];
                this.columnZS_Trn_GIDTyp = base.Columns["ZS_Trn_GIDTyp"];
                this.columnZS_Trn_GIDNumer = base.Columns["ZS_Trn_GIDNumer"];
                this.columnZS_Trn_GIDLp = base.Columns["ZS_Trn_GIDLp"];
                this.columnZS_Trn_Stan = base.Columns["ZS_Trn_Stan"];
                this.columnZS_Trn_Data = base.Columns["ZS_Trn_Data"];
                this.columnZS_TRN_WM_NumerPelny = base.Columns["ZS_TRN_WM_NumerPelny"];
                this.columnZS_TRN_WM_EAN = base.Columns["ZS_TRN_WM_EAN"];
                this.columnZS_TRN_WM_GIDNumer = base.Columns["ZS_TRN_WM_GIDNumer"];
                this.columnZS_TRN_WM_Stan = base.Columns["ZS_TRN_WM_Stan"];
                this.columnZS_TRN_WM_Data = base.Columns["ZS_TRN_WM_Data"];
                this.columnZW_OPE_Nazwisko = base.Columns["ZW_OPE_Nazwisko"];
                this.columnZW_OPE_ID = base.Columns["ZW_OPE_ID"];
                this.columnMMW_NumerPelny = base.Columns["MMW_NumerPelny"];
                this.columnMMW_GIDNumer = base.Columns["MMW_GIDNumer"];
                this.columnMMW_GIDLp = base.Columns["MMW_GIDLp"];
                this.columnMMW_Stan = base.Columns["MMW_Stan"];
                this.columnMMW_Data = base.Columns["MMW_Data"];
                this.columnMMW_WM_NumerPelny = base.Columns["MMW_WM_NumerPelny"];
                this.columnMMW_WM_EAN = base.Columns["MMW_WM_EAN"];
                this.columnMMW_WM_GIDNumer = base.Columns["MMW_WM_GIDNumer"];
                this.columnMMW_WM_Stan = base.Columns["MMW_WM_Stan"];
                this.columnMMW_WM_Data = base.Columns["MMW_WM_Data"];
                this.columnMMP_NumerPelny = base.Columns["MMP_NumerPelny"];
                this.columnMMP_EAN = base.Columns["MMP_EAN"];
                this.columnMMP_GIDNumer = base.Columns["MMP_GIDNumer"];
                this.columnMMP_GIDNumerLp = base.Columns["MMP_GIDNumerLp"];
                this.columnMMP_Stan = base.Columns["MMP_Stan"];
                this.columnMMP_Data = base.Columns["MMP_Data"];
                this.columnZWR_TSwToku = base.Columns["ZWR_TSwToku"];
                this.columnZWR_TSWyprodukowano = base.Columns["ZWR_TSWyprodukowano"];
                this.columnZWR_CzasWykonania = base.Columns["ZWR_CzasWykonania"];
                this.columnZWR_Id = base.Columns["ZWR_Id"];
                this.columnPW_GIDNumer = base.Columns["PW_GIDNumer"];
                this.columnPW_EAN = base.Columns["PW_EAN"];
                this.columnPW_NumerPelny = base.Columns["PW_NumerPelny"];
                this.columnPW_Data = base.Columns["PW_Data"];
                this.columnPW_GIDLp = base.Columns["PW_GIDLp"];
                this.columnPW_DST_Lokalizacja = base.Columns["PW_DST_Lokalizacja"];
                this.columnPW_DST_GIDNumer = base.Columns["PW_DST_GIDNumer"];
                this.columnPW_DST_Cecha = base.Columns["PW_DST_Cecha"];
                this.columnPW_Mag_GIDNumer = base.Columns["PW_Mag_GIDNumer"];
                this.columnRW_GIDNumer = base.Columns["RW_GIDNumer"];
                this.columnRW_NumerPelny = base.Columns["RW_NumerPelny"];
                this.columnRW_Stan = base.Columns["RW_Stan"];
                this.columnRW_EAN = base.Columns["RW_EAN"];
                this.columnRW_Data = base.Columns["RW_Data"];
                this.columnPC_PcNumerPelny = base.Columns["PC_PcNumerPelny"];
                this.columnPC_PcGIDNumer = base.Columns["PC_PcGIDNumer"];
                this.columnPC_PcStan = base.Columns["PC_PcStan"];
                this.columnPC_PcEAN = base.Columns["PC_PcEAN"];
                this.columnPC_WysNumerPelny = base.Columns["PC_WysNumerPelny"];
                this.columnPC_WysGIDNumer = base.Columns["PC_WysGIDNumer"];
                this.columnPC_WysStan = base.Columns["PC_WysStan"];
                this.columnPC_WysData = base.Columns["PC_WysData"];
                this.columnPC_WysEAN = base.Columns["PC_WysEAN"];
                this.columnPC_WysList = base.Columns["PC_WysList"];
                this.columnPC_WyrDokNumer = base.Columns["PC_WyrDokNumer"];
                this.columnPC_WyrDokTyp = base.Columns["PC_WyrDokTyp"];
                this.columnPC_WyrDokLp = base.Columns["PC_WyrDokLp"];
                this.columnZW_MAG_Z_Kod = base.Columns["ZW_MAG_Z_Kod"];
                this.columnZW_MAG_Z_GIDNumer = base.Columns["ZW_MAG_Z_GIDNumer"];
                this.columnZW_MAG_D_GIDNumer = base.Columns["ZW_MAG_D_GIDNumer"];
                this.columnZW_MAG_D_Kod = base.Columns["ZW_MAG_D_Kod"];
                this.columnA_ZW_StatusProdukcja = base.Columns["A_ZW_StatusProdukcja"];
                this.columnA_ZW_Folia = base.Columns["A_ZW_Folia"];
                this.columnA_ZW_Filc = base.Columns["A_ZW_Filc"];
                this.columnA_ZW_IloscKopii = base.Columns["A_ZW_IloscKopii"];
                this.columnA_ZW_TSWydruk = base.Columns["A_ZW_TSWydruk"];
                this.columnA_ZS_MiejsceDostawy = base.Columns["A_ZS_MiejsceDostawy"];
                this.columnZWR_SumaPalet = base.Columns["ZWR_SumaPalet"];
                this.columnZWR_ZamIlosc = base.Columns["ZWR_ZamIlosc"];
                this.columnZS_CenaPodstawowa = base.Columns["ZS_CenaPodstawowa"];
            }
        }
    }
}

#pragma warning restore 1591

namespace PulpitLogistyka {

    public partial class dsZWPanel {

        private ZamowieniaDataTable tableZamowienia;

        public dsZWPanel() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public ZamowieniaDataTable Zamowienia { get { return this.tableZamowienia; } }

        private void InitClass() {
            this.DataSetName = "dsZWPanel";
            this.tableZamowienia = new ZamowieniaDataTable();
            base.Tables.Add(this.tableZamowienia);
        }

        public partial class ZamowieniaDataTable {

            internal global::System.Data.DataColumn columnZnaczenia;
            internal global::System.Data.DataColumn columnIlosc;
            internal global::System.Data.DataColumn columnDostepnosc;
            internal global::System.Data.DataColumn columnStanMAG;
            internal global::System.Data.DataColumn columnZW_GIDNumer;
            internal global::System.Data.DataColumn columnZW_NumerPelny;
            internal global::System.Data.DataColumn columnZW_Seria;
            internal global::System.Data.DataColumn columnZW_Rok;
            internal global::System.Data.DataColumn columnZW_Miesiac;
            internal global::System.Data.DataColumn columnZW_EAN;
            internal global::System.Data.DataColumn columnZW_Wystawienie;
            internal global::System.Data.DataColumn columnZW_Realizacja;
            internal global::System.Data.DataColumn columnZW_Potwierdzenie;
            internal global::System.Data.DataColumn columnZW_Waga;
            internal global::System.Data.DataColumn columnZW_ZamWaga;
            internal global::System.Data.DataColumn columnZW_Kg;
            internal global::System.Data.DataColumn columnZW_MB;
            internal global::System.Data.DataColumn columnZW_EGIDNumer;
            internal global::System.Data.DataColumn columnZW_TwrNumer;
            internal global::System.Data.DataColumn columnZW_IloscPozostala;
            internal global::System.Data.DataColumn columnZW_NumerDachu;
            internal global::System.Data.DataColumn columnZW_MinDlugosc;
            internal global::System.Data.DataColumn columnZW_MaxDlugosc;
            internal global::System.Data.DataColumn columnZW_IloscZam;
            internal global::System.Data.DataColumn columnZW_Lp;
            internal global::System.Data.DataColumn columnZW_IloscLp;
            internal global::System.Data.DataColumn columnZW_RezGIDTyp;
            internal global::System.Data.DataColumn columnZW_RezGIDNumer;
            internal global::System.Data.DataColumn columnZW_RezDstNumer;
            internal global::System.Data.DataColumn columnZW_Stan;
            internal global::System.Data.DataColumn columnZS_NumerPelny;
            internal global::System.Data.DataColumn columnZS_GIDNumer;
            internal global::System.Data.DataColumn columnZS_Seria;
            internal global::System.Data.DataColumn columnZS_Rok;
            internal global::System.Data.DataColumn columnZS_EAN;
            internal global::System.Data.DataColumn columnZS_Wystawienie;
            internal global::System.Data.DataColumn columnZS_Realizacja;
            internal global::System.Data.DataColumn columnZS_Potwierdzenie;
            internal global::System.Data.DataColumn columnZS_NumerObcy;
            internal global::System.Data.DataColumn columnZS_Stan;
            internal global::System.Data.DataColumn columnZS_EGIDNumer;
            internal global::System.Data.DataColumn columnZS_GIDLp;
            internal global::System.Data.DataColumn columnZS_TwrNumer;
            internal global::System.Data.DataColumn columnZS_IloscPozostala;
            internal global::System.Data.DataColumn columnZS_IloscRezerwowana;
            internal global::System.Data.DataColumn columnZS_IloscZam;
            internal global::System.Data.DataColumn columnZS_Cena;
            internal global::System.Data.DataColumn columnZS_Waluta;
            internal global::System.Data.DataColumn columnZS_Lp;
            internal global::System.Data.DataColumn columnZS_RezGIDTyp;
            internal global::System.Data.DataColumn columnZS_RezGIDNumer;
            internal global::System.Data.DataColumn columnZS_RezDstNumer;
            internal global::System.Data.DataColumn columnZS_RezDstCecha;
            internal global::System.Data.DataColumn columnZS_NumerDachu;
            internal global::System.Data.DataColumn columnZS_ZWGIDNumer;
            internal global::System.Data.DataColumn columnZS_MagNumer;
            internal global::System.Data.DataColumn columnTwr_Kod;
            internal global::System.Data.DataColumn columnTwr_Nazwa;
            internal global::System.Data.DataColumn columnTwr_Jm;
            internal global::System.Data.DataColumn columnTwr_Typ;
            internal global::System.Data.DataColumn columnTwr_Archiwalny;
            internal global::System.Data.DataColumn columnTwr_Zlom;
            internal global::System.Data.DataColumn columnTwr_PrzelicznikPS;
            internal global::System.Data.DataColumn columnTwr_KrKod;
            internal global::System.Data.DataColumn columnKnt_Kod;
            internal global::System.Data.DataColumn columnKnt_Miasto;
            internal global::System.Data.DataColumn columnKnt_Nazwa;
            internal global::System.Data.DataColumn columnKnt_GIDNumer;
            internal global::System.Data.DataColumn columnKnt_Status;
            internal global::System.Data.DataColumn columnKnt_ExpoKraj;
            internal global::System.Data.DataColumn columnZS_OPE_Nazwisko;
            internal global::System.Data.DataColumn columnZS_OPE_ID;
            internal global::System.Data.DataColumn columnZS_MAG_Kod;
            internal global::System.Data.DataColumn columnAKW_Kod;
            internal global::System.Data.DataColumn columnAKW_Imie;
            internal global::System.Data.DataColumn columnAKW_Nazwisko;
            internal global::System.Data.DataColumn columnFIlia_Nazwa;
            internal global::System.Data.DataColumn columnFilia_ID;
            internal global::System.Data.DataColumn columnZS_Trn_NumerPelny;
            internal global::System.Data.DataColumn columnZS_Trn_EAN;
            internal global::System.Data.DataColumn columnZS_Trn_GIDTyp;
            internal global::System.Data.DataColumn columnZS_Trn_GIDNumer;
            internal global::System.Data.DataColumn columnZS_Trn_GIDLp;
            internal global::System.Data.DataColumn columnZS_Trn_Stan;
            internal global::System.Data.DataColumn columnZS_Trn_Data;
            internal global::System.Data.DataColumn columnZS_TRN_WM_NumerPelny;
            internal global::System.Data.DataColumn columnZS_TRN_WM_EAN;
            internal global::System.Data.DataColumn columnZS_TRN_WM_GIDNumer;
            internal global::System.Data.DataColumn columnZS_TRN_WM_Stan;
            internal global::System.Data.DataColumn columnZS_TRN_WM_Data;
            internal global::System.Data.DataColumn columnZW_OPE_Nazwisko;
            internal global::System.Data.DataColumn columnZW_OPE_ID;
            internal global::System.Data.DataColumn columnMMW_NumerPelny;
            internal global::System.Data.DataColumn columnMMW_GIDNumer;
            internal global::System.Data.DataColumn columnMMW_GIDLp;
            internal global::System.Data.DataColumn columnMMW_Stan;
            internal global::System.Data.DataColumn columnMMW_Data;
            internal global::System.Data.DataColumn columnMMW_WM_NumerPelny;
            internal global::System.Data.DataColumn columnMMW_WM_EAN;
            internal global::System.Data.DataColumn columnMMW_WM_GIDNumer;
            internal global::System.Data.DataColumn columnMMW_WM_Stan;
            internal global::System.Data.DataColumn columnMMW_WM_Data;
            internal global::System.Data.DataColumn columnMMP_NumerPelny;
            internal global::System.Data.DataColumn columnMMP_EAN;
            internal global::System.Data.DataColumn columnMMP_GIDNumer;
            internal global::System.Data.DataColumn columnMMP_GIDNumerLp;
            internal global::System.Data.DataColumn columnMMP_Stan;
            internal global::System.Data.DataColumn columnMMP_Data;
            internal global::System.Data.DataColumn columnZWR_TSwToku;
            internal global::System.Data.DataColumn columnZWR_TSWyprodukowano;
            internal global::System.Data.DataColumn columnZWR_CzasWykonania;
            internal global::System.Data.DataColumn columnZWR_Id;
            internal global::System.Data.DataColumn columnPW_GIDNumer;
            internal global::System.Data.DataColumn columnPW_EAN;
            internal global::System.Data.DataColumn columnPW_NumerPelny;
            internal global::System.Data.DataColumn columnPW_Data;
            internal global::System.Data.DataColumn columnPW_GIDLp;
            internal global::System.Data.DataColumn columnPW_DST_Lokalizacja;
            internal global::System.Data.DataColumn columnPW_DST_GIDNumer;
            internal global::System.Data.DataColumn columnPW_DST_Cecha;
            internal global::System.Data.DataColumn columnPW_Mag_GIDNumer;
            internal global::System.Data.DataColumn columnRW_GIDNumer;
            internal global::System.Data.DataColumn columnRW_NumerPelny;
            internal global::System.Data.DataColumn columnRW_Stan;
            internal global::System.Data.DataColumn columnRW_EAN;
            internal global::System.Data.DataColumn columnRW_Data;
            internal global::System.Data.DataColumn columnPC_PcNumerPelny;
            internal global::System.Data.DataColumn columnPC_PcGIDNumer;
            internal global::System.Data.DataColumn columnPC_PcStan;
            internal global::System.Data.DataColumn columnPC_PcEAN;
            internal global::System.Data.DataColumn columnPC_WysNumerPelny;
            internal global::System.Data.DataColumn columnPC_WysGIDNumer;
            internal global::System.Data.DataColumn columnPC_WysStan;
            internal global::System.Data.DataColumn columnPC_WysData;
            internal global::System.Data.DataColumn columnPC_WysEAN;
            internal global::System.Data.DataColumn columnPC_WysList;
            internal global::System.Data.DataColumn columnPC_WyrDokNumer;
            internal global::System.Data.DataColumn columnPC_WyrDokTyp;
            internal global::System.Data.DataColumn columnPC_WyrDokLp;
            internal global::System.Data.DataColumn columnZW_MAG_Z_Kod;
            internal global::System.Data.DataColumn columnZW_MAG_Z_GIDNumer;
            internal global::System.Data.DataColumn columnZW_MAG_D_GIDNumer;
            internal global::System.Data.DataColumn columnZW_MAG_D_Kod;
            internal global::System.Data.DataColumn columnA_ZW_StatusProdukcja;
            internal global::System.Data.DataColumn columnA_ZW_Folia;
            internal global::System.Data.DataColumn columnA_ZW_Filc;
            internal global::System.Data.DataColumn columnA_ZW_IloscKopii;
            internal global::System.Data.DataColumn columnA_ZW_TSWydruk;
            internal global::System.Data.DataColumn columnA_ZS_MiejsceDostawy;
            internal global::System.Data.DataColumn columnZWR_SumaPalet;
            internal global::System.Data.DataColumn columnZWR_ZamIlosc;
            internal global::System.Data.DataColumn columnZS_CenaPodstawowa;

            private global::System.DateTime columnZW_Wystawienie_defaultValue = global::System.DateTime.Parse("1900-01-01T00:00:00");
            private global::System.DateTime columnZW_Realizacja_defaultValue = global::System.DateTime.Parse("1900-01-01T00:00:00");
            private global::System.DateTime columnZW_Potwierdzenie_defaultValue = global::System.DateTime.Parse("1900-01-01T00:00:00");
            private global::System.DateTime columnZS_Wystawienie_defaultValue = global::System.DateTime.Parse("1900-01-01T00:00:00");
            private global::System.DateTime columnZS_Realizacja_defaultValue = global::System.DateTime.Parse("1900-01-01T00:00:00");
            private global::System.DateTime columnZS_Potwierdzenie_defaultValue = global::System.DateTime.Parse("1900-01-01T00:00:00");
            private global::System.DateTime columnZS_Trn_Data_defaultValue = global::System.DateTime.Parse("1900-01-01T00:00:00");
            private global::System.DateTime columnMMW_Data_defaultValue = global::System.DateTime.Parse("1900-01-01T00:00:00");
            private global::System.DateTime columnMMW_WM_Data_defaultValue = global::System.DateTime.Parse("1900-01-01T00:00:00");
            private global::System.DateTime columnMMP_Data_defaultValue = global::System.DateTime.Parse("1900-01-01T00:00:00");
            private global::System.DateTime columnZWR_TSwToku_defaultValue = global::System.DateTime.Parse("1900-01-01T00:00:00");
            private global::System.DateTime columnZWR_TSWyprodukowano_defaultValue = global::System.DateTime.Parse("1900-01-01T00:00:00");
            private global::System.DateTime columnPW_Data_defaultValue = global::System.DateTime.Parse("1900-01-01T00:00:00");
            private global::System.DateTime columnRW_Data_defaultValue = global::System.DateTime.Parse("1900-01-01T00:00:00");
            private global::System.DateTime columnPC_WysData_defaultValue = global::System.DateTime.Parse("1900-01-01T00:00:00");
            private global::System.DateTime columnA_ZW_TSWydruk_defaultValue = global::System.DateTime.Parse("1900-01-01T00:00:00");

            public ZamowieniaDataTable() {
                this.TableName = "Zamowienia";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public int Count { get { return this.Rows.Count; } }

            public override global::System.Data.DataTable Clone() {
                ZamowieniaDataTable cln = ((ZamowieniaDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() { return new ZamowieniaDataTable(); }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new ZamowieniaRow(builder); }

            protected override global::System.Type GetRowType() { return typeof(ZamowieniaRow); }
        }

        public partial class ZamowieniaRow : global::System.Data.DataRow {

            private ZamowieniaDataTable tableZamowienia;

            internal ZamowieniaRow(global::System.Data.DataRowBuilder rb) : base(rb) { this.tableZamowienia = ((ZamowieniaDataTable)(this.Table)); }

            public decimal Ilosc { get { return ((decimal)(this[this.tableZamowienia.columnIlosc])); } set { this[this.tableZamowienia.columnIlosc] = value; } }
            public decimal Dostepnosc { get { return ((decimal)(this[this.tableZamowienia.columnDostepnosc])); } set { this[this.tableZamowienia.columnDostepnosc] = value; } }
            public int ZW_GIDNumer { get { return ((int)(this[this.tableZamowienia.columnZW_GIDNumer])); } set { this[this.tableZamowienia.columnZW_GIDNumer] = value; } }
            public string ZW_NumerPelny { get { return ((string)(this[this.tableZamowienia.columnZW_NumerPelny])); } set { this[this.tableZamowienia.columnZW_NumerPelny] = value; } }
            public string ZW_Seria { get { return ((string)(this[this.tableZamowienia.columnZW_Seria])); } set { this[this.tableZamowienia.columnZW_Seria] = value; } }
            public decimal ZW_Waga { get { return ((decimal)(this[this.tableZamowienia.columnZW_Waga])); } set { this[this.tableZamowienia.columnZW_Waga] = value; } }
            public decimal ZW_Kg { get { return ((decimal)(this[this.tableZamowienia.columnZW_Kg])); } set { this[this.tableZamowienia.columnZW_Kg] = value; } }
            public decimal ZW_MB { get { return ((decimal)(this[this.tableZamowienia.columnZW_MB])); } set { this[this.tableZamowienia.columnZW_MB] = value; } }
            public int ZW_TwrNumer { get { return ((int)(this[this.tableZamowienia.columnZW_TwrNumer])); } set { this[this.tableZamowienia.columnZW_TwrNumer] = value; } }
            public decimal ZW_IloscPozostala { get { return ((decimal)(this[this.tableZamowienia.columnZW_IloscPozostala])); } set { this[this.tableZamowienia.columnZW_IloscPozostala] = value; } }
            public int ZW_NumerDachu { get { return ((int)(this[this.tableZamowienia.columnZW_NumerDachu])); } set { this[this.tableZamowienia.columnZW_NumerDachu] = value; } }
            public decimal ZW_IloscZam { get { return ((decimal)(this[this.tableZamowienia.columnZW_IloscZam])); } set { this[this.tableZamowienia.columnZW_IloscZam] = value; } }
            public int ZW_Lp { get { return ((int)(this[this.tableZamowienia.columnZW_Lp])); } set { this[this.tableZamowienia.columnZW_Lp] = value; } }
            public int ZW_RezGIDTyp { get { return ((int)(this[this.tableZamowienia.columnZW_RezGIDTyp])); } set { this[this.tableZamowienia.columnZW_RezGIDTyp] = value; } }
            public int ZW_RezGIDNumer { get { return ((int)(this[this.tableZamowienia.columnZW_RezGIDNumer])); } set { this[this.tableZamowienia.columnZW_RezGIDNumer] = value; } }
            public int ZW_RezDstNumer { get { return ((int)(this[this.tableZamowienia.columnZW_RezDstNumer])); } set { this[this.tableZamowienia.columnZW_RezDstNumer] = value; } }
            public int ZS_RezDstNumer { get { return ((int)(this[this.tableZamowienia.columnZS_RezDstNumer])); } set { this[this.tableZamowienia.columnZS_RezDstNumer] = value; } }
            public int ZW_Stan { get { return ((int)(this[this.tableZamowienia.columnZW_Stan])); } set { this[this.tableZamowienia.columnZW_Stan] = value; } }
            public string ZS_NumerPelny { get { return ((string)(this[this.tableZamowienia.columnZS_NumerPelny])); } set { this[this.tableZamowienia.columnZS_NumerPelny] = value; } }
            public int ZS_GIDNumer { get { return ((int)(this[this.tableZamowienia.columnZS_GIDNumer])); } set { this[this.tableZamowienia.columnZS_GIDNumer] = value; } }
            public string ZS_Seria { get { return ((string)(this[this.tableZamowienia.columnZS_Seria])); } set { this[this.tableZamowienia.columnZS_Seria] = value; } }
            public int ZS_TwrNumer { get { return ((int)(this[this.tableZamowienia.columnZS_TwrNumer])); } set { this[this.tableZamowienia.columnZS_TwrNumer] = value; } }
            public decimal ZS_IloscPozostala { get { return ((decimal)(this[this.tableZamowienia.columnZS_IloscPozostala])); } set { this[this.tableZamowienia.columnZS_IloscPozostala] = value; } }
            public decimal ZS_IloscZam { get { return ((decimal)(this[this.tableZamowienia.columnZS_IloscZam])); } set { this[this.tableZamowienia.columnZS_IloscZam] = value; } }
            public decimal ZS_Cena { get { return ((decimal)(this[this.tableZamowienia.columnZS_Cena])); } set { this[this.tableZamowienia.columnZS_Cena] = value; } }
            public string ZS_Waluta { get { return ((string)(this[this.tableZamowienia.columnZS_Waluta])); } set { this[this.tableZamowienia.columnZS_Waluta] = value; } }
            public int ZS_Lp { get { return ((int)(this[this.tableZamowienia.columnZS_Lp])); } set { this[this.tableZamowienia.columnZS_Lp] = value; } }
            public int ZS_RezGIDTyp { get { return ((int)(this[this.tableZamowienia.columnZS_RezGIDTyp])); } set { this[this.tableZamowienia.columnZS_RezGIDTyp] = value; } }
            public int ZS_RezGIDNumer { get { return ((int)(this[this.tableZamowienia.columnZS_RezGIDNumer])); } set { this[this.tableZamowienia.columnZS_RezGIDNumer] = value; } }
            public int ZS_NumerDachu { get { return ((int)(this[this.tableZamowienia.columnZS_NumerDachu])); } set { this[this.tableZamowienia.columnZS_NumerDachu] = value; } }
            public int ZS_MagNumer { get { return ((int)(this[this.tableZamowienia.columnZS_MagNumer])); } set { this[this.tableZamowienia.columnZS_MagNumer] = value; } }
            public string Twr_Kod { get { return ((string)(this[this.tableZamowienia.columnTwr_Kod])); } set { this[this.tableZamowienia.columnTwr_Kod] = value; } }
            public string Twr_Jm { get { return ((string)(this[this.tableZamowienia.columnTwr_Jm])); } set { this[this.tableZamowienia.columnTwr_Jm] = value; } }
            public string Twr_Typ { get { return ((string)(this[this.tableZamowienia.columnTwr_Typ])); } set { this[this.tableZamowienia.columnTwr_Typ] = value; } }
            public int Twr_Archiwalny { get { return ((int)(this[this.tableZamowienia.columnTwr_Archiwalny])); } set { this[this.tableZamowienia.columnTwr_Archiwalny] = value; } }
            public int Twr_Zlom { get { return ((int)(this[this.tableZamowienia.columnTwr_Zlom])); } set { this[this.tableZamowienia.columnTwr_Zlom] = value; } }
            public int Twr_PrzelicznikPS { get { return ((int)(this[this.tableZamowienia.columnTwr_PrzelicznikPS])); } set { this[this.tableZamowienia.columnTwr_PrzelicznikPS] = value; } }
            public string Twr_KrKod { get { return ((string)(this[this.tableZamowienia.columnTwr_KrKod])); } set { this[this.tableZamowienia.columnTwr_KrKod] = value; } }
            public string Knt_Kod { get { return ((string)(this[this.tableZamowienia.columnKnt_Kod])); } set { this[this.tableZamowienia.columnKnt_Kod] = value; } }
            public string Knt_Miasto { get { return ((string)(this[this.tableZamowienia.columnKnt_Miasto])); } set { this[this.tableZamowienia.columnKnt_Miasto] = value; } }
            public int Knt_GIDNumer { get { return ((int)(this[this.tableZamowienia.columnKnt_GIDNumer])); } set { this[this.tableZamowienia.columnKnt_GIDNumer] = value; } }
            public int Knt_Status { get { return ((int)(this[this.tableZamowienia.columnKnt_Status])); } set { this[this.tableZamowienia.columnKnt_Status] = value; } }
            public int Knt_ExpoKraj { get { return ((int)(this[this.tableZamowienia.columnKnt_ExpoKraj])); } set { this[this.tableZamowienia.columnKnt_ExpoKraj] = value; } }
            public string ZS_MAG_Kod { get { return ((string)(this[this.tableZamowienia.columnZS_MAG_Kod])); } set { this[this.tableZamowienia.columnZS_MAG_Kod] = value; } }
            public string FIlia_Nazwa { get { return ((string)(this[this.tableZamowienia.columnFIlia_Nazwa])); } set { this[this.tableZamowienia.columnFIlia_Nazwa] = value; } }
            public int Filia_ID { get { return ((int)(this[this.tableZamowienia.columnFilia_ID])); } set { this[this.tableZamowienia.columnFilia_ID] = value; } }
            public string ZS_Trn_NumerPelny { get { return ((string)(this[this.tableZamowienia.columnZS_Trn_NumerPelny])); } set { this[this.tableZamowienia.columnZS_Trn_NumerPelny] = value; } }
            public int ZS_Trn_GIDNumer { get { return ((int)(this[this.tableZamowienia.columnZS_Trn_GIDNumer])); } set { this[this.tableZamowienia.columnZS_Trn_GIDNumer] = value; } }
            public string MMW_NumerPelny { get { return ((string)(this[this.tableZamowienia.columnMMW_NumerPelny])); } set { this[this.tableZamowienia.columnMMW_NumerPelny] = value; } }
            public int MMW_GIDNumer { get { return ((int)(this[this.tableZamowienia.columnMMW_GIDNumer])); } set { this[this.tableZamowienia.columnMMW_GIDNumer] = value; } }
            public int ZWR_Id { get { return ((int)(this[this.tableZamowienia.columnZWR_Id])); } set { this[this.tableZamowienia.columnZWR_Id] = value; } }
            public int PW_GIDNumer { get { return ((int)(this[this.tableZamowienia.columnPW_GIDNumer])); } set { this[this.tableZamowienia.columnPW_GIDNumer] = value; } }
            public string PW_NumerPelny { get { return ((string)(this[this.tableZamowienia.columnPW_NumerPelny])); } set { this[this.tableZamowienia.columnPW_NumerPelny] = value; } }
            public int PW_DST_GIDNumer { get { return ((int)(this[this.tableZamowienia.columnPW_DST_GIDNumer])); } set { this[this.tableZamowienia.columnPW_DST_GIDNumer] = value; } }
            public string PW_DST_Cecha { get { return ((string)(this[this.tableZamowienia.columnPW_DST_Cecha])); } set { this[this.tableZamowienia.columnPW_DST_Cecha] = value; } }
            public int PW_Mag_GIDNumer { get { return ((int)(this[this.tableZamowienia.columnPW_Mag_GIDNumer])); } set { this[this.tableZamowienia.columnPW_Mag_GIDNumer] = value; } }
            public int RW_GIDNumer { get { return ((int)(this[this.tableZamowienia.columnRW_GIDNumer])); } set { this[this.tableZamowienia.columnRW_GIDNumer] = value; } }
            public string RW_NumerPelny { get { return ((string)(this[this.tableZamowienia.columnRW_NumerPelny])); } set { this[this.tableZamowienia.columnRW_NumerPelny] = value; } }
            public string PC_PcNumerPelny { get { return ((string)(this[this.tableZamowienia.columnPC_PcNumerPelny])); } set { this[this.tableZamowienia.columnPC_PcNumerPelny] = value; } }
            public int PC_PcGIDNumer { get { return ((int)(this[this.tableZamowienia.columnPC_PcGIDNumer])); } set { this[this.tableZamowienia.columnPC_PcGIDNumer] = value; } }
            public int PC_PcStan { get { return ((int)(this[this.tableZamowienia.columnPC_PcStan])); } set { this[this.tableZamowienia.columnPC_PcStan] = value; } }
            public string PC_PcEAN { get { return ((string)(this[this.tableZamowienia.columnPC_PcEAN])); } set { this[this.tableZamowienia.columnPC_PcEAN] = value; } }
            public string PC_WysNumerPelny { get { return ((string)(this[this.tableZamowienia.columnPC_WysNumerPelny])); } set { this[this.tableZamowienia.columnPC_WysNumerPelny] = value; } }
            public int PC_WysGIDNumer { get { return ((int)(this[this.tableZamowienia.columnPC_WysGIDNumer])); } set { this[this.tableZamowienia.columnPC_WysGIDNumer] = value; } }
            public int PC_WysStan { get { return ((int)(this[this.tableZamowienia.columnPC_WysStan])); } set { this[this.tableZamowienia.columnPC_WysStan] = value; } }
            public string PC_WysEAN { get { return ((string)(this[this.tableZamowienia.columnPC_WysEAN])); } set { this[this.tableZamowienia.columnPC_WysEAN] = value; } }
            public string PC_WysList { get { return ((string)(this[this.tableZamowienia.columnPC_WysList])); } set { this[this.tableZamowienia.columnPC_WysList] = value; } }
            public string ZW_MAG_Z_Kod { get { return ((string)(this[this.tableZamowienia.columnZW_MAG_Z_Kod])); } set { this[this.tableZamowienia.columnZW_MAG_Z_Kod] = value; } }
            public int ZW_MAG_Z_GIDNumer { get { return ((int)(this[this.tableZamowienia.columnZW_MAG_Z_GIDNumer])); } set { this[this.tableZamowienia.columnZW_MAG_Z_GIDNumer] = value; } }
            public int ZW_MAG_D_GIDNumer { get { return ((int)(this[this.tableZamowienia.columnZW_MAG_D_GIDNumer])); } set { this[this.tableZamowienia.columnZW_MAG_D_GIDNumer] = value; } }
            public string ZW_MAG_D_Kod { get { return ((string)(this[this.tableZamowienia.columnZW_MAG_D_Kod])); } set { this[this.tableZamowienia.columnZW_MAG_D_Kod] = value; } }
            public string A_ZW_Folia { get { return ((string)(this[this.tableZamowienia.columnA_ZW_Folia])); } set { this[this.tableZamowienia.columnA_ZW_Folia] = value; } }
            public string A_ZW_Filc { get { return ((string)(this[this.tableZamowienia.columnA_ZW_Filc])); } set { this[this.tableZamowienia.columnA_ZW_Filc] = value; } }
            public int A_ZW_IloscKopii { get { return ((int)(this[this.tableZamowienia.columnA_ZW_IloscKopii])); } set { this[this.tableZamowienia.columnA_ZW_IloscKopii] = value; } }
            public decimal ZWR_ZamIlosc { get { return ((decimal)(this[this.tableZamowienia.columnZWR_ZamIlosc])); } set { this[this.tableZamowienia.columnZWR_ZamIlosc] = value; } }
            public decimal ZS_CenaPodstawowa { get { return ((decimal)(this[this.tableZamowienia.columnZS_CenaPodstawowa])); } set { this[this.tableZamowienia.columnZS_CenaPodstawowa] = value; } }
        }
    }
}
