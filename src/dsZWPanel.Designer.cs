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
