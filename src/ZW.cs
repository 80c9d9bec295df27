/*
 * Represents internal (ZW) and sales (ZS) orders as tree nodes whose children are ZWPozycja lines.
 * Both are built from rows of the static dataset ListaZamowien, which odswiezListeZamowien fills
 * with a query from queryBuilder. Static helpers take a Hashtable of selected orders keyed by node
 * Name and either filter it, run settlement dialogs, or group orders into sale documents (FS,
 * tworzFS) and transfer documents (MM). Dodaj adds each line to such a document, and
 * uzupelnijBraki covers shortages from deliveries. Other members change warehouses, close,
 * reserve, print and colour orders through stored procedures and cdn_api calls. The list must be
 * refreshed before nodes are built or rows are looked up by order number.
 */
namespace PulpitLogistyka
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using polanski_lib;
    using PulpitLogistyka.Properties;
    using System.Data.SqlClient;
    using cdn_api;
    using System.Text.RegularExpressions;

    /// <summary>
    /// One order as a TreeNode whose Nodes collection holds only ZWPozycja objects. MagD, MagZ,
    /// getIloscKopii and przeliczKolor cast Nodes[0] or FirstNode to ZWPozycja, so any other node
    /// type added here breaks them. The same class serves both order kinds, and isZS decides which
    /// set of numbers, warehouses and line positions is used.
    /// </summary>
    public class ZW : TreeNode
    {
        /// <summary>
        /// Shared by every node and static helper. It is replaced as a whole by
        /// odswiezListeZamowien. DodajDoPaczki, UsunZPaczki and rezerwujZasoby(int, int) select
        /// rows from it by ZW_GIDNumer. The data constructor takes its dataset as a parameter
        /// instead and does not read this field.
        /// </summary>
        public static dsZWPanel ListaZamowien = new dsZWPanel();
        public int ZWGIDNumer;
        public int ZSGID;
        public int KntGID;
        public int FiliaGID;
        public int ZWStan;
        public Paczka paczka;
        public string ZWPelny;
        public string ZS;
        public string Kontrahent;
        public string Miasto_Knt;
        public string Filia;
        /// <summary>
        /// Sum of the Waga of the child lines. It is kept up to date only by dodajPozycje and
        /// usunPozycje. Lines removed with Nodes.Remove, as in SprawdzCzyWydrukowane,
        /// SprawdzCzyArchiwalne and ZostawOkresloneTypy, leave it unchanged.
        /// </summary>
        public decimal waga;
        /// <summary>
        /// Package number of the order, or 0 when it has none. DodajDoPaczki sets it and
        /// UsunZPaczki clears it. KolorTekst reads it to choose the text colour.
        /// </summary>
        public int PCGID;
        public string seria;
        public string waluta;
        public int ZWR_Id;
        /// <summary>
        /// KntStatus and KntExpoKraj come from the customer row. ileZlom counts scrap lines only
        /// when both equal 1. tworzFS reads KntExpoKraj to pick the document type and, for values 2
        /// and 3, the WDT- or EXP- series.
        /// </summary>
        public int KntStatus;
        public int KntExpoKraj;
        public static string TytulListy = string.Empty;
        /// <summary>
        /// Ids of the two session connections, with 0 meaning not created yet. getIdPolaczenia and
        /// getIdPolaczenia2 create them lazily, once per process. The list load, closing and
        /// reservation lookups go through the first. Dimension, delivery and reverse-VAT queries go
        /// through the second.
        /// </summary>
        public static int idPolaczenia = 0;
        public static int idPolaczenia2 = 0;
        public static XLSession XS = XLSession.XS;
        /// <summary>
        /// Default codes returned by domyslnyKrag. The W variants are chosen when the product code
        /// contains the ".W." group, and the S variants otherwise.
        /// </summary>
        public static string Def1000PO = "KR.W.PO";
        public static string Def1250PO = "KR.S.PO";
        public static string Def1000OC = "KR.W.OC";
        public static string Def1250OC = "KR.S.OC";
        public static string Def1000AC = "KR.W.AC";
        public static string Def1250AC = "KR.S.AC";
        public static string Def1000AL = "KR.W.AL";
        public static string Def1250AL = "KR.S.AL";
        public static string Def1000CA = "KR.W.CA";
        public static string Def1250CA = "KR.S.CA";
        public static string Def1250HP = "KR.S.HP";
        public static string Def1000HP = "KR.W.HP";
        public static string Def1000HD = "KR.W.HD";
        public static string Def1250HD = "KR.S.HD";
        /// <summary>
        /// Chooses which lines Dodaj adds to a document. wszytsko adds every line,
        /// TylkoOdwroconyVat only lines with a nonzero Zlom, and TylkoVat only lines with Zlom 0.
        /// FS uses the two narrow values to split one customer into separate documents.
        /// </summary>
        public enum SprzedazRodzaj
        {
            wszytsko =0,
            TylkoOdwroconyVat =1,
            TylkoVat =2
        }
        /// <summary>
        /// True when the node stands for the sales order. It then selects the ZS number, series,
        /// row filter, warehouse, line positions and order GID instead of the ZW ones, in the
        /// constructor, in Dodaj and in the warehouse and reservation methods.
        /// </summary>
        public bool isZS = false;
        /// <summary>
        /// Start values only. The data constructor ends with przeliczKolor, which recomputes both
        /// colours from the lines.
        /// </summary>
        public Color TloKolor = Settings.Default.Kolor_ZW_Tlo_Dostepne;
        public Color TekstKolor = Settings.Default.Kolor_ZWTekstPotwier;
        /// <summary>
        /// Set at the end of every odswiezListeZamowien call, including one whose Fill failed.
        /// </summary>
        public static DateTime ostatnieOdswiezenie;

        /// <summary>
        /// The data constructor chains to this one, so nodes built from rows get image 2 but keep
        /// Name unset until it is assigned. The string constructors below do not chain here and
        /// name every node "ZW".
        /// </summary>
        public ZW()
            : base()
        {
            this.ImageIndex = 2;
        }

        public ZW(string s)
            : base(s)
        {
            this.Name = "ZW";
        }

        public ZW(string s, TreeNode[] child)
            : base(s, child)
        {
            this.Name = "ZW";
        }

        public ZW(string s, int i1, int i2)
            : base(s, i1, i2)
        {
            this.Name = "ZW";
        }

        public ZW(string s, int i1, int i2, TreeNode[] a)
            : base(s, i1, i2, a)
        {
            this.Name = "ZW";
        }

        public ZW(dsZWPanel ds, dsZWPanel.ZamowieniaRow r)
            : this(ds, r, false)
        {
        }
        /// <summary>
        /// Builds the order from the header row r, then adds one child line for each row of the
        /// Zamowienia table in ds that belongs to the same order. Header values such as
        /// A_ZW_IloscKopii and ZS_Trn_GIDNumer are copied from r into every line. Each line also
        /// keeps its own row in ZamRow, which Dodaj and the warehouse alignment read later.
        /// </summary>
        public ZW(dsZWPanel ds, dsZWPanel.ZamowieniaRow r,bool isZS):this()
        {
            DataTable j = ds.Tables["Zamowienia"];
            this.isZS = isZS;
            this.ZWPelny = r.ZW_NumerPelny;
            this.ZWGIDNumer = r.ZW_GIDNumer;
            this.ZS = r.ZS_NumerPelny;
            this.ZSGID = r.ZS_GIDNumer;
            // Name is the key under which static helpers store and remove the order in their
            // Hashtables, so a ZS-mode node is keyed by its ZS number and a ZW-mode node by its ZW
            // number.
            if (!isZS)
            { this.Name = this.ZWPelny;
            }
            else
            {
                this.Name = this.ZS;
            }
           

            if (!isZS)
            { 
                this.seria = r.ZW_Seria; 
            }
            else 
            {
                this.seria = r.ZS_Seria;
            }
            this.KntGID = r.Knt_GIDNumer;
            this.FiliaGID = r.Filia_ID;

            this.ZWStan = r.ZW_Stan;
            this.Miasto_Knt = r.Knt_Miasto;
            this.Kontrahent = r.Knt_Kod;
            this.Filia = r.FIlia_Nazwa;
            this.waluta = r.ZS_Waluta;
            // Example: Name "ZW-12/24" with customer code "ABC" gives the label "ZW-12/24-ABC".
            Text = Name + "-" + Kontrahent;
            ZWR_Id = r.ZWR_Id;
            KntExpoKraj = r.Knt_ExpoKraj;
            KntStatus = r.Knt_Status;
            PCGID = r.PC_PcGIDNumer;

            string select = string.Empty;

            // The number is concatenated into a DataTable filter. ZW mode takes every row of the
            // same ZW, for example "ZW_GIDNumer = 1234". ZS mode takes only rows with Znaczenia =
            // 1 and the same ZS number, so each sales-order line is taken from one row.
            if (!isZS)
            {
                select += "ZW_GIDNumer = " + ZWGIDNumer;
            }
            else
            {
                select += "Znaczenia = 1 AND  ZS_GIDNumer = " + this.ZSGID;
            }
            foreach (dsZWPanel.ZamowieniaRow zamRow in j.Select(select))
            {
                // The product code becomes the node text, and TwrKod is copied from that text.
                ZWPozycja zp = new ZWPozycja(zamRow.Twr_Kod);
                zp.ZamRow = zamRow;
                zp.TwrKod = zp.Text;
                zp.Dostepnosc = zamRow.Dostepnosc;
                zp.JM = zamRow.Twr_Jm;
                zp.Ilosc = zamRow.Ilosc;

                zp.ZS_IloscPozostala = zamRow.ZS_IloscPozostala;
                zp.ZS_IloscZam = zamRow.ZS_IloscZam;

                zp.ZW_IloscPozostala = zamRow.ZW_IloscPozostala;
                zp.ZW_IloscZam = zamRow.ZW_IloscZam;

                zp.ZWR_IloscZam = zamRow.ZWR_ZamIlosc;

                // IloscZam follows the order kind, so a ZS-mode line carries the sales-order
                // quantity and a ZW-mode line the internal one.
                if (!isZS)
                { zp.IloscZam = zp.ZW_IloscZam; }
                else
                {
                    zp.IloscZam = zp.ZS_IloscZam;
                }

                zp.TWRGID = zamRow.ZW_TwrNumer;
                zp.Typ = zamRow.Twr_Typ;
                zp.Waga = zamRow.ZW_Waga;
                zp.Cena = zamRow.ZS_Cena;
                // A zero base price falls back to the sales price. Example: base 0 and price 12.50
                // gives CenaPodstawowa 12.50. Dodaj sends this value as the position's CenaP.
                if (zamRow.ZS_CenaPodstawowa != decimal.Zero)
                {
                    zp.CenaPodstawowa = zamRow.ZS_CenaPodstawowa;
                }
                else
                {
                    zp.CenaPodstawowa = zamRow.ZS_Cena;
                }
                zp.Waluta = zamRow.ZS_Waluta;
                zp.RWGIDNumer = zamRow.RW_GIDNumer;
                zp.PWGIDNumer = zamRow.PW_GIDNumer;
                // These typed-row properties throw when the column holds DBNull. The empty catch
                // leaves the line's value at its default, so lines without RW, PW or circle code
                // still load.
                try
                {
                    zp.NumerRW = zamRow.RW_NumerPelny;
                }
                catch (Exception ex) { }

                try
                {
                    zp.NumerPW = zamRow.PW_NumerPelny;
                }
                catch (Exception ex) { }
                try
                {
                    zp.KrKod = zamRow.Twr_KrKod;
                }
                catch (Exception ex) { }
                // A nonzero reservation number marks an existing reservation. The two ...RezZasob
                // flags, one for each order kind, decide in Dodaj whether a delivery lookup is
                // skipped.
                zp.ZWRez = zamRow.ZW_RezGIDNumer != 0;
                zp.ZWRezZasob = zamRow.ZW_RezDstNumer != 0;
                zp.ZSRez = zamRow.ZS_RezGIDNumer != 0;
                zp.ZSRezZasob = zamRow.ZS_RezDstNumer != 0;
                zp.DstCecha = zamRow.PW_DST_Cecha;
                zp.DstGid = zamRow.PW_DST_GIDNumer;
                zp.Kg = zamRow.ZW_Kg;
                zp.PrzelicznikPS = zamRow.Twr_PrzelicznikPS;


                zp.IloscKopi = r.A_ZW_IloscKopii;
                zp.ZWMag = zamRow.ZW_MAG_Z_Kod;
                zp.ZWMAGGIDNumer = zamRow.ZW_MAG_Z_GIDNumer;
                zp.ZSMag = zamRow.ZS_MAG_Kod;
                zp.ZSMAGGIDNumer = zamRow.ZS_MagNumer;


                // In ZW mode source and target come from the internal order. In ZS mode both are
                // set to the sales-order warehouse. MagD, MagZ and MagDGIDNumer read these values
                // from the first line, and MM groups orders by them.
                if (!isZS)
                {
                    zp.MagZ = zamRow.ZW_MAG_Z_Kod;
                    zp.MagD = zamRow.ZW_MAG_D_Kod;
                    zp.MAGZGIDNumer = zamRow.ZW_MAG_Z_GIDNumer;
                    zp.MAGDGIDNumer = zamRow.ZW_MAG_D_GIDNumer;
                }
                else
                {
                    zp.MagZ = zamRow.ZS_MAG_Kod;
                    zp.MagD = zamRow.ZS_MAG_Kod;
                    zp.MAGZGIDNumer = zamRow.ZS_MagNumer;
                    zp.MAGDGIDNumer = zamRow.ZS_MagNumer;
                }
                zp.MMWGIDNumer = zamRow.MMW_GIDNumer;
                try { zp.NumerMMW = zamRow.MMW_NumerPelny; }
                catch (Exception x) { };

                // The document number comes from the header row, so every line gets the same
                // value. A nonzero DOKGIDNumer() makes tworzFS skip the order.
                zp.DOKGIDNumer = r.ZS_Trn_GIDNumer;
                try { zp.NumerDOK = r.ZS_Trn_NumerPelny; }
                catch (Exception x) { };

                zp.PozycjaZs = zamRow.ZS_Lp;
                zp.PozycjaZw = zamRow.ZW_Lp;

                // PozycjaLp and nrDachu follow the order kind. nrDachu is passed to
                // dsWymiary.getWymiary below to load the line's dimensions.
                if (!isZS)
                { 
                    zp.PozycjaLp = zamRow.ZW_Lp;
                    zp.nrDachu = zamRow.ZW_NumerDachu; 
                }
                else
                {
                    zp.PozycjaLp = zamRow.ZS_Lp;
                    zp.nrDachu = zamRow.ZS_NumerDachu;
                }

                // Foil rule, traced. An attribute containing "TAK" (case-insensitive after trim)
                // gives true. Otherwise, when the attribute is empty or the type is "P", type S, P
                // or O gives true unless the code contains ".OC." or ".AC.". Every other case
                // gives false. Example: type "P", attribute "NIE", code "X.PO.Y" gives true, while
                // type "S" with attribute "NIE" gives false. Folia() later requires every line to
                // be true.
                if (zamRow.A_ZW_Folia.Trim().ToUpper().Contains("TAK"))
                {
                    zp.folia = true;
                }
                else
                    if ((zamRow.A_ZW_Folia.Length == 0) || 
                    (zamRow.Twr_Typ.Equals("P")))
                    {
                        if (zamRow.Twr_Typ.Equals("S")
                            && !zamRow.Twr_Kod.Contains(".OC.") 
                            && !zamRow.Twr_Kod.Contains(".AC."))
                        {
                            zp.folia = true;
                        }
                        else
                            if ((zamRow.Twr_Typ.Equals("P") 
                                || zamRow.Twr_Typ.Equals("O")) 
                                && 
                                !(zamRow.Twr_Kod.Contains(".OC.")
                                || zamRow.Twr_Kod.Contains(".AC.")))
                            {
                                zp.folia = true;
                            }
                            else
                                zp.folia = false;
                    } else
                {
                    zp.folia = false;
                }

                // Felt is set only by an attribute containing "TAK". Filc() requires it on every
                // line before Dodaj writes the Filc attribute.
                if (zamRow.A_ZW_Filc.ToUpper().Contains("TAK"))
                {
                    zp.filc = true;
                }
                else
                {
                    zp.filc = false;
                }

                if (zamRow.Twr_Archiwalny>0)
                {
                    zp.TwrArchiwalny = true;
                }
                else
                {
                    zp.TwrArchiwalny = false;
                }
                zp.MB = zamRow.ZW_MB;

                zp.ZWRId = zamRow.ZWR_Id;



                // Only lines whose type contains B or P get dimension rows, read on the second
                // connection by order number and roof number. Dodaj sends lines with a non-null
                // wymiary through its dimension path, one document row per dimension row. All
                // other lines go through the single-position path.
                if (zp.Typ.Contains("B") || zp.Typ.Contains("P"))
                 {
                    if (!isZS)
                    {
                     zp.wymiary = dsWymiary.getWymiary(this.ZWGIDNumer, zp.nrDachu, XS.connList[ZW.getIdPolaczenia2()]);
                    }
                    else
                    {
                        zp.wymiary = dsWymiary.getWymiary(this.ZSGID, zp.nrDachu, XS.connList[ZW.getIdPolaczenia2()]);
                    }
                 }

                zp.Zlom = zamRow.Twr_Zlom;
                // Goes through dodajPozycje so that the order weight includes this line.
                this.dodajPozycje(zp);
            }
            // Runs after all lines are added, because the colour depends on the first line's PW
            // and on every line's Dostepnosc.
            this.przeliczKolor();
        }


        /// <summary>
        /// Writes the package and shipment data into every row of the shared list with this ZW
        /// number, so nodes built again from the list show the package. The selection uses
        /// ZWGIDNumer even for a ZS-mode node. Colours are not recomputed here.
        /// </summary>
        public void DodajDoPaczki(Paczka pc ,Wysylka wys)
        {
            foreach (dsZWPanel.ZamowieniaRow r in ListaZamowien.Zamowienia.Select("ZW_GIDNumer = " + this.ZWGIDNumer))
            {
                r.PC_PcGIDNumer = pc.GIDNumer;
                r.PC_PcStan = pc.PCstan;
                r.PC_PcNumerPelny = pc.NumerPelny;
                r.PC_PcEAN = pc.EAN;
                r.PC_WysNumerPelny = wys.NumerPelny;
                r.PC_WysGIDNumer = wys.GIDNumer;
                r.PC_WysStan = wys.stan;
                r.PC_WysList = wys.List;
                r.PC_WysEAN = wys.EAN;
            }
            PCGID = pc.GIDNumer;
            paczka = pc;
        }

        /// <summary>
        /// The copy count is the value returned by zwiekszAtrybut plus one. It is written to every
        /// line before przeliczKolor, because the text colour reads it back from the first line.
        /// The print timestamp and a "wydrukowane" status attribute are then set on the order in
        /// the ERP.
        /// </summary>
        public void ZwiekszIloscKopii()
        {

            int iloscKopii = (int)XS.zwiekszAtrybut("IloscKopii", XLSession.ZWTyp, this.ZWGIDNumer, 0, decimal.One);
            iloscKopii += 1;
            setIloscKopii(iloscKopii);
            this.przeliczKolor();
            XLSession.XS.ustawAtrybutTS("TSWydruk", XLSession.ZWTyp, this.ZWGIDNumer);
            XLSession.XS.ustawAtrybut("wydrukowane", "StatusProdukcja", XLSession.ZWTyp, this.ZWGIDNumer);
        }

        /// <summary>
        /// Reverses DodajDoPaczki. It clears the package and shipment columns of every matching row
        /// to 0 or an empty string and drops the package reference.
        /// </summary>
        public void UsunZPaczki()
        {
            foreach (dsZWPanel.ZamowieniaRow r in ListaZamowien.Zamowienia.Select("ZW_GIDNumer = " + this.ZWGIDNumer))
            {
                r.PC_PcGIDNumer = 0;
                r.PC_PcStan = 0;
                r.PC_PcNumerPelny = "";
                r.PC_PcEAN = "";
                r.PC_WysNumerPelny = "";
                r.PC_WysGIDNumer = 0;
                r.PC_WysStan = 0;
                r.PC_WysList = "";
                r.PC_WysEAN = "";
            }
            PCGID = 0;
            paczka = null;
        }

        /// <summary>
        /// The id is shared by all ZW objects. The connection is created on the first call and
        /// reused afterwards, because 0 is the only value that triggers creation.
        /// </summary>
        public static int getIdPolaczenia()
        {
            if (idPolaczenia == 0)
            {
                idPolaczenia = XS.createConnection();
            }
            return idPolaczenia;
        }

        public static int getIdPolaczenia2()
        {
            if (idPolaczenia2 == 0)
            {
                idPolaczenia2 = XS.createConnection();
            }
            return idPolaczenia2;
        }

        /// <summary>
        /// Builds the list caption from the same flags the query uses and also stores it in the
        /// static TytulListy. Example: aktualne true, pokazujZrealizowane false, wewnetrzne true,
        /// obrobkiplaskie false, wszystkieDaty true and rok 0 give "Lista  aktualnych  Zamówień
        /// wewnętrznych".
        /// </summary>
        public static string createTytulListy(int centrum, bool wewnetrzne, bool aktualne, bool dostepnosc, bool stanMag, bool wszystkieDaty, int dniWstecz, int dniwPrzod, bool obrobkiplaskie, bool pokazujZrealizowane,int rok)
        {
            TytulListy = "Lista ";
            if (aktualne)
            {
                TytulListy += " aktualnych ";
                if (pokazujZrealizowane)
                {
                    TytulListy += "(także zrealizowanych)";
                }
            }
            else
            {
                TytulListy += " aktualnych i archiwalnych ";
            }

            if (wewnetrzne)
            {
                TytulListy += " Zamówień wewnętrznych";
            }
            else
            {
                TytulListy += " Zamówień sprzedaży";
            }
            // The operator & on two bools evaluates both sides and gives the same result as &&.
            if (obrobkiplaskie & aktualne)
            {
                TytulListy += "(z uwzględnieniem nierozliczonych zam na płaską/obróbki)";
            }
            // The dates are computed from today at call time and printed in the current culture's
            // short date format. They span dniWstecz days back and dniwPrzod days ahead.
            if (!wszystkieDaty)
            {
                DateTime data = DateTime.Today.AddDays(-dniWstecz);
                DateTime now = DateTime.Today.AddDays(dniwPrzod);
                TytulListy = TytulListy + " za okres od " + data.ToShortDateString() + " do " + now.ToShortDateString();
            }

            if (rok > 0)
            {
                TytulListy += " w roku " + rok;
            }

            return TytulListy;
        }

        /// <summary>
        /// Builds the SELECT text for odswiezListeZamowien. It starts with two computed columns,
        /// takes every column of a view chosen by wewnetrzne and Program.nowy, adds status, date
        /// and year filters, and sorts by customer and sales-order number. All values are
        /// concatenated into the text as numbers.
        /// </summary>
        public static string queryBuilder(int centrum, bool wewnetrzne, bool aktualne, bool dostepnosc, bool stanMag, bool wszystkieDaty, int dniWstecz, int dniwPrzod, bool obrobkiplaskie, bool pokazujZrealizowane, int rok, int miesiac)
        {
            string select = "select ";
            // The Dostepnosc column is computed only for current orders with the availability
            // option. Otherwise it is the literal '0', so the column exists either way. ZWPozycja
            // reads it, and przeliczKolor treats negative values as a shortage.
            if (dostepnosc & aktualne)
            {
                select = select + "CDN.SPR_DOST_CENTR(Twr_Kod) as Dostepnosc, ";
            }
            else
            {
                select = select + " '0' as Dostepnosc, ";
            }
            // The stock column uses the internal order's source warehouse for ZW and the
            // sales-order warehouse for ZS. It is also replaced by '0' when the option is off or
            // archive orders are included.
            if (stanMag & aktualne)
            {
                if (wewnetrzne)
                {
                    select = select + "CDN.STanMagazynu(Twr_Kod, ZW_MAG_Z_Kod ,1) StanMAG, ";
                }
                else
                {
                    select = select + " CDN.STanMagazynu(Twr_Kod, ZS_MAG_Kod ,1) StanMAG, ";
                }
            }
            else
            {
                select = select + " '0' as StanMAG, ";
            }
            select = select + " * ";
            if (wewnetrzne)
            {
                if (Program.nowy)
                {
                    select = select + " from CDN.ZWPanelNowy2 ";
                }
                else
                {
                    select = select + " from CDN.ZWPanel2 ";
                }

            }
            else
            {
                if (Program.nowy)
                {
                    select = select + " from CDN.ZSPanel ";
                }
                else
                {
                    select = select + " from CDN.ZSPanelNowy ";
                }
            }

            if (aktualne)
            {
                if (wewnetrzne)
                {
                    // With a positive NumerCentrali, rows of the central branch whose series'
                    // third letter matches the first letter of the source warehouse need both
                    // orders open with a remaining quantity. Rows where the letters differ need
                    // only the sales order open and ZW_Stan other than 51. Rows of other branches
                    // need both orders open and a source warehouse starting with the first letter
                    // of Produkcja_PWSeria.
                    if (Settings.Default.NumerCentrali > 0)
                    {
                        select = select + " where ((Filia_ID = " + Settings.Default.NumerCentrali +
                            " AND  ((SUBSTRING(ZW_Seria, 3, 1) = SUBSTRING(ZW_MAG_Z_KOD, 1, 1)  and ZS_Stan in (3, 5) and ISNUll(ZS_IloscPozostala,0)>0 and ZW_Stan in (3, 5) and ISNUll(ZW_IloscPozostala,0)>0) " +
                            " OR  (SUBSTRING(ZW_Seria, 3, 1) <> SUBSTRING(ZW_MAG_Z_KOD, 1, 1)  AND ZS_Stan in (3, 5) and ISNUll(ZS_IloscPozostala,0)>0 and ZW_Stan <> 51) ))" +
                            " OR  (Filia_ID <> " + Settings.Default.NumerCentrali + " AND  ( ZS_Stan in (3, 5) and ISNUll(ZS_IloscPozostala,0)>0 and ZW_Stan in (3, 5) and ISNUll(ZW_IloscPozostala,0)>0 and SUBSTRING(ZW_MAG_Z_KOD,1,1) = '" + Settings.Default.Produkcja_PWSeria.Substring(0, 1) + "' ) ) " +
                            " ";

                    }
                    else
                    {
                        // With NumerCentrali of 0 or less, the branch number is its negation.
                        // Example: -3 gives Filia_ID = 3. The status filter is dropped when
                        // completed orders are shown.
                        select = select + " where ( ( (ISNUll(ZS_IloscPozostala,0)>0  and Filia_ID = " + (-1 * Settings.Default.NumerCentrali);
                        if (!pokazujZrealizowane)
                        {
                            select += " and ZS_Stan in (3,5) ";
                        }
                        select += " ))";
                    }
                    // This OR joins the branch filter as an alternative inside the outer
                    // parentheses. Lines without a PW and of type S or O are therefore listed
                    // whatever their status or branch.
                    if (obrobkiplaskie)
                    {
                        select += " OR (ISNULL(PWGID,0) =0 and ( TwrTyp LIKE 'S' OR TwrTyp LIKE 'O'))  ";
                    }
                    select += ")";
                }
                else
                {
                    // Sales orders are limited to the given centre and to an open remaining
                    // quantity.
                    select = select + " where (ISNUll(ZS_IloscPozostala,0)>0  and Filia_ID  = " + centrum;
                    if (!pokazujZrealizowane)
                    {
                        select += " and ZS_Stan in (3,5)";
                    }
                    select += ")";
                }
            }
            // The date filter is added only when at least one of the day counts is positive. With
            // both at zero nothing is filtered, even when wszystkieDaty is false. Example:
            // dniWstecz 7 and dniwPrzod 3 keep realization dates from 7 days before to 3 days
            // after today.
            if (!wszystkieDaty)
            {
                if ((dniwPrzod > 0) || (dniWstecz > 0))
                {
                    DateTime data = DateTime.Today.AddDays(-dniWstecz);
                    DateTime now = DateTime.Today.AddDays(dniwPrzod);
                    // A where clause already exists exactly when aktualne is true, so the
                    // condition is joined with "where" or "and" on that basis.
                    if (!aktualne)
                    {
                        select += " where ";
                    }
                    else
                    {
                        select += " and ";
                    }
                    if (wewnetrzne)
                    {
                        select += "DATEDIFF(DAY, CURRENT_TIMESTAMP,ZW_Realizacja ) <= " + dniwPrzod + " AND DATEDIFF(DAY,ZW_Realizacja,CURRENT_TIMESTAMP ) <= " + dniWstecz;
                    }
                    else
                    {
                        select += "DATEDIFF(DAY, CURRENT_TIMESTAMP,ZS_Realizacja ) <= " + dniwPrzod + " AND DATEDIFF(DAY,ZS_Realizacja,CURRENT_TIMESTAMP ) <= " + dniWstecz;
                    }
                }
            }
            // Here the existing clause is detected by searching the text for "where" rather than
            // by the flags, because the date filter may or may not have added one.
            if (rok > 0)
            {
                if (!select.Contains("where"))
                {
                    select += " where ";
                }
                else
                {
                    select += " and " ;
                }
                if (wewnetrzne)
                {
                    select = select + " ZW_Rok = " + rok;
                }
                else
                {
                    select = select + " ZS_Rok = " + rok;
                }
            }
            select += " ORDER BY Knt_Kod, ZS_NumerPelny ";
            return select;
        }

        /// <summary>
        /// Fills a new dataset and only then swaps it into ListaZamowien. If Fill throws, the error
        /// is logged and shown, and the partly filled or empty set still replaces the list. Cached
        /// dimensions and pallet data are reset with it.
        /// </summary>
        public static void odswiezListeZamowien(int centrum, bool wewnetrzne, bool aktualne, bool dostepnosc, bool stanMag, bool wszystkieDaty, int dniWstecz, int dniwPrzod, bool obrobkiplaskie, bool pokazujZrealizowane,int rok, int miesiac)
        {
            // The SQL connection is opened before the adapter is built. The command timeout is
            // 3000 seconds, since availability and stock columns are computed per row.
            XS.polaczSQL(getIdPolaczenia());
            SqlDataAdapter adapter = new SqlDataAdapter(queryBuilder(centrum, wewnetrzne, aktualne, dostepnosc, stanMag, wszystkieDaty, dniWstecz, dniwPrzod, obrobkiplaskie,pokazujZrealizowane, rok, miesiac), XS.connList[getIdPolaczenia()]);
            adapter.SelectCommand.CommandTimeout = 3000;
            dsZWPanel tempListaZamowien = new dsZWPanel();
            XLSession.XS.kopiujQueryDoSchowka(adapter);
            try
            {
                adapter.Fill(tempListaZamowien.Zamowienia);
            }
            catch (Exception ee)
            {
                XS.dodajLoga("Błąd podczas wypełniania tabeli tempListaZamowien: "+ee.Message);
                MessageBox.Show("Błąd podczas wczytywania listy zamówień: " + ee.Message);
            }
            XS.dodajLoga("Wypełniłem tymczasową baze tempListaZamowien" + tempListaZamowien.Zamowienia.Count);
            dsWymiary.d = new Hashtable();
            dsRozliczPalety.palety.Clear();
            dsRozliczPalety.zamkniecia.Clear();
            // Only the reference is swapped. Nodes built earlier keep the ZamRow rows of the
            // previous dataset, while DodajDoPaczki, UsunZPaczki and rezerwujZasoby work on the
            // new one from now on.
            ListaZamowien = tempListaZamowien;
            ZW.ostatnieOdswiezenie = DateTime.Now;
            XS.dodajLoga("ListaZamowien = tempListaZamowien");
        }

        /// <summary>
        /// Adding and removing through these two methods keeps waga equal to the sum of the child
        /// weights.
        /// </summary>
        public void dodajPozycje(ZWPozycja zp)
        {
            this.Nodes.Add(zp);
            this.waga += zp.Waga;
        }

        public void usunPozycje(ZWPozycja zp)
        {
            this.Nodes.Remove(zp);
            this.waga -= zp.Waga;
        }

        /// <summary>
        /// Taken from the first line only, or an empty string when the order has no lines. MM uses
        /// it as the grouping key for the target warehouse.
        /// </summary>
        public string MagD()
        {
            string text = string.Empty;
            if (this.Nodes.Count > 0)
            {
                text = ((ZWPozycja)this.Nodes[0]).MagD;
            }
            return text;
        }

        /// <summary>
        /// Same rule as MagD, returning the warehouse number, or 0 when the order has no lines.
        /// </summary>
        public int MagDGIDNumer()
        {
            int n = 0;
            if (this.Nodes.Count > 0)
            {
                n = ((ZWPozycja)this.Nodes[0]).MAGDGIDNumer;
            }
            return n;
        }

        /// <summary>
        /// Source warehouse of the first line, which MM uses as the inner grouping key.
        /// </summary>
        public string MagZ()
        {
            string text = string.Empty;
            if (this.Nodes.Count > 0)
            {
                text = ((ZWPozycja)this.Nodes[0]).MagZ;
            }
            return text;
        }

        /// <summary>
        /// Counts lines with a nonzero Zlom only for a customer with KntExpoKraj 1, KntStatus 1 and
        /// currency "PLN". Every other order returns 0. Example: five lines, two of them scrap, in
        /// PLN for such a customer give 2. The same order in EUR gives 0.
        /// </summary>
        public int ileZlom()
        {
            int n = 0;
            if (KntExpoKraj!=1)
            {
                return 0;
            }
            if (KntStatus != 1)
            {
                return 0;
            }
            if(!waluta.Equals("PLN"))
            {
                return 0;
            }
            foreach (ZWPozycja x in this.Nodes)
            {
                if (x.Zlom != 0)
                {
                    n = n + 1;
                }
            }
            return n;
        }

        /// <summary>
        /// Zwraca liczbę pozycji bez złomu
        /// </summary>
        public int nieZlom()
        {
            // Example: five lines with ileZlom 2 give 3. When ileZlom is 0 for a non-PLN order,
            // every line counts here.
            return this.Nodes.Count - ileZlom();
        }

        /// <summary>
        /// True when any line has both its RW and its PW, i.e. the order has been settled.
        /// </summary>
        public bool czyRozliczone()
        {
            bool result = false;
            foreach (ZWPozycja zp in this.Nodes)
            {
                if (zp.RWGIDNumer != 0 && zp.PWGIDNumer != 0)
                    result = true;
            }
            return result;
        }

        /// <summary>
        /// Asks about every line that is not of type "T" and has no printed copies. On "Yes" the
        /// line is removed from its order, and an order left without lines is removed from lista by
        /// Name. The method stops as soon as lista is empty. Both loops walk copies because they
        /// remove while iterating.
        /// </summary>
        public static void SprawdzCzyWydrukowane(Hashtable lista)
        {
            foreach (ZW z in new ArrayList(lista.Values))
            {
                foreach (ZWPozycja zp in new ArrayList(z.Nodes))
                {
                    if ((!zp.Typ.Equals("T")) && (zp.IloscKopi == 0))
                    {
                        if (MessageBox.Show(" Zamówienie " + z.ZWPelny + "-" + zp.TwrKod + " nie zostało wydrukowane(przkazane na produkcję) czy wyjąć je z zaznaczonych zamówień?", "Czy usunąc ZW z zaznaczonych", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            z.Nodes.Remove(zp);

                            if (z.Nodes.Count == 0)
                            {
                                lista.Remove(z.Name);
                                if (lista.Count == 0)
                                {
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same procedure as SprawdzCzyWydrukowane, applied to lines whose product is archival and
        /// without a type exception.
        /// </summary>
        public static void SprawdzCzyArchiwalne(Hashtable lista)
        {
            foreach (ZW z in new ArrayList(lista.Values))
            {
                foreach (ZWPozycja zp in new ArrayList(z.Nodes))
                {
                    if (zp.TwrArchiwalny)
                    {
                        if (MessageBox.Show(" Zamówienie " + z.ZWPelny + "-" + zp.TwrKod + " jest na towar, który ma status 'ARCHIWALNY' kontunuowanie czynności najprawdopodobniej zakończy się błędem. Czy wyjąć to zamówienie z zaznaczonych zamówień?", "Czy usunąc ZW z zaznaczonych", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            z.Nodes.Remove(zp);

                            if (z.Nodes.Count == 0)
                            {
                                lista.Remove(z.Name);
                                if (lista.Count == 0)
                                {
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// The clone is shallow, so the returned copy holds the same ZW objects and sees their
        /// removed positions. The loops walk copies (new ArrayList), because nodes and keys are
        /// removed while iterating.
        /// </summary>
        public static Hashtable ZostawOkresloneTypy(Hashtable lista,string Typ)
        {
            // Typ lists the allowed type letters as one string. Example: "BS" keeps lines of type
            // B and S and drops P and O. The clone is taken before any removal, so the returned
            // table still holds orders that lose all their lines and are removed from lista.
            Hashtable kopia = (Hashtable)lista.Clone();
            foreach (ZW z in new ArrayList(lista.Values))
            {
                
                foreach (ZWPozycja zp in new ArrayList(z.Nodes))
                {
                    if (zp != null)
                    {
                        if (!Typ.Contains(zp.Typ))
                        {

                            z.Nodes.Remove(zp);

                            if (z.Nodes.Count == 0)
                            {
                                lista.Remove(z.Name);
                            }
                            // Checked after every removal, so the method returns the clone as soon
                            // as lista becomes empty, without visiting the remaining orders.
                            if (lista.Count == 0)
                            {
                                return kopia;
                            }
                        }
                    }
                }
                // Also removes orders that had no lines to begin with, because the inner loop
                // never runs for them.
                if (z.Nodes.Count == 0)
                {
                    lista.Remove(z.Name);
                }
            }
            return kopia;
        }
        /// <summary>
        /// Checks fetched data first. It then opens one settlement dialog per type, in the order B,
        /// S, P, O, and shows only those the form reports as active. The operator | evaluates both
        /// sides, so the result is true if any dialog settled something.
        /// </summary>
        public static bool Rozlicz(Hashtable zw)
        {
            SprawdzZamForm.sprawdzPobrane(zw, true, true, false);
            bool result = false;
            
            RozliczForm rf = new RozliczForm(zw, "B");
            if (rf.active)
            {
                rf.ShowDialog();
                result = rf.rozliczone | result;
            }
            rf = new RozliczForm(zw, "S");
            if (rf.active)
            {
                rf.ShowDialog();
                result = rf.rozliczone | result;
            }
            rf = new RozliczForm(zw, "P");
            if (rf.active)
            {
                rf.ShowDialog();
                result = rf.rozliczone | result;
            }
            rf = new RozliczForm(zw, "O");

            if (rf.active)
            {
                rf.ShowDialog();
                result = rf.rozliczone | result;
            }
            return result;
        }

        /// <summary>
        /// Adds the lines of one order to the open document dokumentID. Each line first gets its
        /// source warehouse rechecked and aligned with its PW, then passes the vat filter. Lines
        /// with dimensions go through the dimension path, where length-based delivery lookup and
        /// shortage filling apply. Other lines go through a retry loop that can swap the product.
        /// Each added line then gets its order, felt and foil attributes, a quantity check and
        /// optional pallets. The returned result is the value left after the last line.
        /// </summary>
        public static int Dodaj(ZW zw, int dokumentID, XLDokumentNagInfo_20171 DOK,SprzedazRodzaj vat)
        {
            int result = 0;
            XLDokumentElemInfo_20171 MMWE;
            XLDokumentSubElemInfo_20171 MMSE = null;
            TabekaBrakow TB = null;
            int zwgid = 0;
            // The order number written into every position follows the order kind.
            if (zw.isZS)
            {
                zwgid = zw.ZSGID;
            }
            else
            {
                zwgid = zw.ZWGIDNumer;
            }
            decimal BrakujacaIlosc = 0;
            int zamLp = 0;
            // Collects the order positions that got no delivery or failed to add. It is recreated
            // for every line.
            List<int> llistazleceń = null;
            bool rezerwacja=false;

            foreach (ZWPozycja zp in zw.Nodes)
            {
                dsSprMag sm = new dsSprMag();
                // The source warehouse is replaced by the result of the stock check before
                // anything is added. uzgodnijMagazynDostawyIZam may also change the warehouse in
                // the ERP to match the line's PW.
                zp.MagZ = sm.sprawdzStanDla(zp.ZamRow, zw.isZS);
                uzgodnijMagazynDostawyIZam(zp.ZamRow);

                // Operator && binds before ||, so the test reads: all lines, or scrap lines in
                // reverse-VAT mode, or non-scrap lines in VAT mode. Example: a line with Zlom 3 is
                // skipped in TylkoVat mode.
                if ((vat == SprzedazRodzaj.wszytsko) ||((zp.Zlom!=0)&& (vat == SprzedazRodzaj.TylkoOdwroconyVat) || ((zp.Zlom==0) && vat ==SprzedazRodzaj.TylkoVat)))
                {
                    string kodtowaru = zp.TwrKod;

                    // The shortage tables, the failed-position list and the counters start fresh
                    // for each line.
                    TB = new TabekaBrakow();
                    llistazleceń = new List<int>();
                    BrakujacaIlosc = 0;
                    result = 0;

                    // A line with a resource reservation skips the delivery lookup below and keeps
                    // its quantity as it is.
                    if (!zw.isZS)
                    {
                        if (zp.ZWRezZasob)
                        {
                            rezerwacja = true;
                        }
                        else
                        {
                            rezerwacja = false;
                        }
                    }
                    else
                    {
                        if (zp.ZSRezZasob)
                        {
                            rezerwacja = true;
                        }
                        else
                        {
                            rezerwacja = false;
                        }
                    }
                    // Dimension path. The first dimension row that is added successfully becomes
                    // the document position. Every later row becomes a sub-position pointing at
                    // that position through MMWE's GIDTyp, GIDNumer and GIDLp.
                    if (zp.wymiary != null)
                    {
                        MMWE = new XLDokumentElemInfo_20171();
                        MMWE.Wersja = XLSession.ApiWersja;
                        // onlyone stays true until a position is added. After a failed add the
                        // next dimension row tries again to create the position.
                        bool onlyone = true;
                        decimal IloscZam = zp.Ilosc;

                        // The settled quantity (ZWR_IloscZam) differs from the order quantity.
                        // Confirming uses the settled one; declining skips this line. Lines with
                        // no settled quantity (0) skip the prompt.
                        if (zp.ZWR_IloscZam != decimal.Zero && zp.Ilosc != zp.ZWR_IloscZam)
                        {
                            if (MessageBox.Show("Podczas rozliczenia zmieniono ilość zamówienia, czy kontunować?", "Zmiana ilości zamówienia", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                IloscZam = zp.ZWR_IloscZam;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        foreach (dsWymiary.WymiaryRow r in zp.wymiary.Wymiary.Rows)
                        {
                            if (onlyone)
                            {
                                MMWE.TowarKod = kodtowaru;
                                MMWE.Agreguj = 0;
                                MMWE.IloscReq = 1;
                                MMWE.MagReq = 1;
                                MMWE.Magazyn = zp.MagZ;
                                // With length-based settlement, the row's length becomes the
                                // attribute. Otherwise a line bound to a delivery is pointed at
                                // that delivery, and rezerwacja is set so that no lookup is made.
                                if (Settings.Default.Rozliczanie_PWwgDlugosci)
                                {
                                    MMWE.Cecha = r.długość.ToString();
                                    MMWE.CechaReq = 1;
                                }else
                                    if (zp.DstGid != 0)
                                    {
                                        MMWE.DstFirma = XLSession.XS.getGIDFirma();
                                        MMWE.DstTyp = XLSession.DSTAPITyp;
                                        MMWE.DstNumer = zp.DstGid;
                                        MMWE.Cecha = zp.DstCecha;
                                        rezerwacja = true;
                                    }
                                MMWE.CenaP = zp.CenaPodstawowa.ToString();
                                MMWE.Cena = zp.Cena.ToString();
                                MMWE.ZamFirma = XLSession.XS.getGIDFirma();
                                MMWE.ZamTyp = XLSession.ZWTyp;
                                MMWE.ZamNumer = zwgid;

                                // The m2 text has '.' replaced by ',' before TryParse with the
                                // current culture. A failed parse leaves 0. Each row is capped at
                                // what is still to be placed. Example: order 10 with rows of 4, 4
                                // and 4 gives 4, 4 and then 2, with 0 left.
                                decimal cala = 0;
                                decimal.TryParse( r.m2.ToString().Replace(".",",") , out cala);
                                if (cala > IloscZam)
                                {
                                    cala = IloscZam;
                                    MMWE.IloscReq = 0;
                                }
                                IloscZam = IloscZam - cala;
                                // The order position comes from the dimension row's GIDLp. A
                                // failed parse leaves 0.
                                int.TryParse(r["GIDLp"].ToString(), out zamLp);
                                MMWE.ZamLp = zamLp;

                                decimal il = cala;
                                // In length mode without a reservation, the deliveries of this PW,
                                // length, product and warehouse are read largest first. The top
                                // one caps the quantity. Example: cala 4 with a delivery of 3
                                // gives il 3 and a shortage of 1. With no delivery, il becomes 0
                                // and the whole cala is short.
                                if ((!rezerwacja) && Settings.Default.Rozliczanie_PWwgDlugosci)
                                {
                                    XLSession.XS.polaczSQL(getIdPolaczenia2());
                                    SqlDataAdapter adapter = new SqlDataAdapter("select * from CDN.DostawyView where DstTwrGID = @TwrGID and DstCecha = @TwrCecha and DstPWGID = @PWGID and DstMag = @MagGID ORDER BY DstIlosc DESC", XS.connList[getIdPolaczenia2()]);

                                    SqlParameter PWGID = new SqlParameter("@PWGID", SqlDbType.Int);
                                    PWGID.Value = zp.PWGIDNumer;
                                    adapter.SelectCommand.Parameters.Add(PWGID);

                                    SqlParameter TwrCecha = new SqlParameter("@TwrCecha", SqlDbType.Int);
                                    TwrCecha.Value = r["długość"].ToString();
                                    adapter.SelectCommand.Parameters.Add(TwrCecha);

                                    SqlParameter TwrGID = new SqlParameter("@TwrGID", SqlDbType.Int);
                                    TwrGID.Value = zp.TWRGID;
                                    adapter.SelectCommand.Parameters.Add(TwrGID);

                                    SqlParameter MagGID = new SqlParameter("@MagGID", SqlDbType.Int);
                                    MagGID.Value = zp.MAGZGIDNumer;
                                    adapter.SelectCommand.Parameters.Add(MagGID);

                                    TB.Dostawy.Clear();
                                    XLSession.XS.kopiujQueryDoSchowka(adapter);
                                    adapter.Fill(TB, "Dostawy");
                                    il = 0;
                                    if (TB.Dostawy.Rows.Count > 0)
                                    {
                                        TabekaBrakow.DostawyRow td = (TabekaBrakow.DostawyRow)TB.Dostawy.Rows[0];
                                        il = td.DstIlosc;
                                        if (il > cala)
                                        {
                                            il = cala;
                                        }
                                        MMWE.DstFirma = XLSession.XS.getGIDFirma();
                                        MMWE.DstTyp = XLSession.DSTAPITyp;
                                        MMWE.DstNumer = td.DstGID;
                                    }
                                    else
                                    {
                                        llistazleceń.Add(zamLp);
                                    }
                                }
                                // Without the lookup, il is still equal to cala, so the whole
                                // capped quantity is requested.
                                MMWE.Ilosc = il.ToString();
                                // Reverse-VAT marks are set only when the header's ExpoNorm is
                                // already 20, which tworzFS decides. Scrap lines in a header
                                // without that value get no marks.
                                if (vat == SprzedazRodzaj.TylkoOdwroconyVat ||(zp.Zlom>0))
                                {
                                    if (DOK.ExpoNorm == 20)
                                    {
                                        DOK.ExpoNorm = 20;
                                        MMWE.Zlom = zp.Zlom;
                                        MMWE.FlagaVAT = 2;
                                        MMWE.StawkaPod = 0;
                                        MMWE.Vat = "E";
                                    }
                                }
                                // A failed add records the position and sets il to 0, so the whole
                                // cala becomes a shortage in length mode. onlyone stays true, so
                                // the next row tries to create the position.
                                result = global::cdn_api.cdn_api.XLDodajPozycje(dokumentID, MMWE);
                                if (result != 0)
                                {
                                    llistazleceń.Add(zamLp);
                                    il = 0;
                                }
                                else
                                {
                                    onlyone = false;
                                }


                                // Shortage rows are kept only in length mode, because only there
                                // does il differ from cala. Example: cala 4 and il 3 give a row
                                // with 1 missing.
                                BrakujacaIlosc = cala - il;
                                // Reset so that a per-row result does not decide the method's
                                // return value.
                                result = 0;
                                if (BrakujacaIlosc > decimal.Zero && Settings.Default.Rozliczanie_PWwgDlugosci)
                                {
                                    TabekaBrakow.BrakiRow brak = TB.Braki.NewBrakiRow();

                                    brak.Cecha = r["długość"].ToString();
                                    brak.IloscZamowiona = cala;
                                    brak.IloscBrakujaca = BrakujacaIlosc;
                                    brak.PWGID = zp.PWGIDNumer;
                                    brak.PWNumer = zp.NumerPW;
                                    brak.Nazwa = zp.TwrKod;
                                    brak.TwrGID = zp.TWRGID;
                                    brak.ZamLp = zamLp;
                                    TB.Braki.AddBrakiRow(brak);
                                }
                            }
                            else
                                if (!( IloscZam <= decimal.Zero))
                                {
                                    MMSE = new XLDokumentSubElemInfo_20171();
                                    MMSE.Wersja = XLSession.ApiWersja;
                                    MMSE.EleFirma = XLSession.XS.getGIDFirma();
                                    MMSE.EleTyp = MMWE.GIDTyp;
                                    MMSE.EleNumer = MMWE.GIDNumer;
                                    MMSE.EleLp = MMWE.GIDLp;

                                    MMSE.Wersja = XLSession.ApiWersja;
                                    MMSE.IloscReq = 1;
                                    if (Settings.Default.Rozliczanie_PWwgDlugosci)
                                    {
                                        MMSE.Cecha = r["długość"].ToString();
                                        MMSE.CechaReq = 1;
                                    }
                                    // A bound delivery overrides the length attribute set just
                                    // above.
                                    if (zp.DstGid != 0)
                                    {
                                        MMSE.DstFirma = XLSession.XS.getGIDFirma();
                                        MMSE.DstTyp = XLSession.DSTAPITyp;
                                        MMSE.DstNumer = zp.DstGid;
                                        MMSE.Cecha = zp.DstCecha;
                                        rezerwacja = true;
                                    }

                                    MMSE.ZamFirma = XLSession.XS.getGIDFirma();
                                    MMSE.ZamTyp = XLSession.ZWTyp;
                                    MMSE.ZamNumer = zwgid;
                               
                                    decimal cala = 0;
                                    decimal.TryParse(r["m2"].ToString().Replace(".", ","), out cala);
                                    if (cala > IloscZam)
                                    {
                                        cala = IloscZam;
                                        MMWE.IloscReq = 1;
                                    }
                                    IloscZam = IloscZam - cala;
                                    decimal il = cala;

                                    int.TryParse(r["GIDLp"].ToString(), out zamLp);
                                    MMSE.ZamLp = zamLp;

                                    if ((!rezerwacja) && Settings.Default.Rozliczanie_PWwgDlugosci)
                                    {
                                        SqlDataAdapter adapter = new SqlDataAdapter("select * from CDN.DostawyView where DstTwrGID = @TwrGID and DstCecha = @TwrCecha and DstPWGID = @PWGID and DstMag = @MagGID ORDER BY DstIlosc DESC", XS.connList[getIdPolaczenia2()]);

                                        SqlParameter PWGID = new SqlParameter("@PWGID", SqlDbType.Int);
                                        PWGID.Value = zp.PWGIDNumer;
                                        adapter.SelectCommand.Parameters.Add(PWGID);

                                        SqlParameter TwrCecha = new SqlParameter("@TwrCecha", SqlDbType.Int);
                                        TwrCecha.Value = r["długość"].ToString();
                                        adapter.SelectCommand.Parameters.Add(TwrCecha);

                                        SqlParameter TwrGID = new SqlParameter("@TwrGID", SqlDbType.Int);
                                        TwrGID.Value = zp.TWRGID;
                                        adapter.SelectCommand.Parameters.Add(TwrGID);

                                        SqlParameter MagGID = new SqlParameter("@MagGID", SqlDbType.Int);
                                        MagGID.Value = zp.MAGZGIDNumer;
                                        adapter.SelectCommand.Parameters.Add(MagGID);
                                        XLSession.XS.kopiujQueryDoSchowka(adapter);

                                        TB.Dostawy.Clear();
                                        adapter.Fill(TB, "Dostawy");
                                        il = 0;
                                        if (TB.Dostawy.Rows.Count > 0)
                                        {
                                            TabekaBrakow.DostawyRow td = (TabekaBrakow.DostawyRow)TB.Dostawy.Rows[0];
                                            il = td.DstIlosc;
                                            if (il > cala)
                                            {
                                                il = cala;
                                            }
                                            MMSE.DstFirma = XLSession.XS.getGIDFirma();
                                            MMSE.DstTyp = XLSession.DSTAPITyp;
                                            MMSE.DstNumer = td.DstGID;
                                        }
                                        else
                                        {
                                            llistazleceń.Add(zamLp);
                                        }
                                    }
                                    // il is either the full capped row quantity or the part
                                    // covered by the chosen delivery.
                                    MMSE.Ilosc = il.ToString();
                                    result = global::cdn_api.cdn_api.XLDodajSubPozycje(dokumentID, MMSE);
                                    if (result != 0)
                                    {
                                        // The message shows the head position's quantity and
                                        // attribute, not the sub-position's.
                                        MessageBox.Show("Wystąpił błąd, podczas Dodawania Pozycji dokumentu. Kod" + zp.TwrKod + "/ Ilosc" + MMWE.Ilosc + "/ Cecha" + MMWE.Cecha + "/Dostawa" + zp.NumerPW + " " + XLSession.wyswietlblad(result, XLSession.BF_DodajPozycje));
                                        llistazleceń.Add(zamLp);
                                        il = 0;
                                    }

                                    BrakujacaIlosc = cala - il;
                                    result = 0;
                                    if (BrakujacaIlosc > decimal.Zero && Settings.Default.Rozliczanie_PWwgDlugosci)
                                    {
                                        TabekaBrakow.BrakiRow brak = TB.Braki.NewBrakiRow();
                                        brak.Cecha = r["długość"].ToString();
                                        brak.IloscZamowiona = cala;
                                        brak.IloscBrakujaca = BrakujacaIlosc;
                                        brak.PWGID = zp.PWGIDNumer;
                                        brak.PWNumer = zp.NumerPW;
                                        brak.Nazwa = zp.TwrKod;
                                        brak.TwrGID = zp.TWRGID;
                                        brak.ZamLp = zamLp;
                                        TB.Braki.AddBrakiRow(brak);
                                    }
                                }

                        }
                        // Whatever the dimension rows did not cover becomes one extra sub-position
                        // without a length. Example: order 10 with rows of 4 and 4 gives 2 more.
                        if (IloscZam > decimal.Zero)
                        {
                            MMSE = new XLDokumentSubElemInfo_20171();
                            MMSE.Wersja = XLSession.ApiWersja;

                            MMSE.EleFirma = XLSession.XS.getGIDFirma();
                            MMSE.EleTyp = MMWE.GIDTyp;
                            MMSE.EleNumer = MMWE.GIDNumer;
                            MMSE.EleLp = MMWE.GIDLp;

                            MMSE.Wersja = XLSession.ApiWersja;
                            MMSE.IloscReq = 1;

                            if (zp.DstGid != 0)
                            {
                                MMSE.DstFirma = XLSession.XS.getGIDFirma();
                                MMSE.DstTyp = XLSession.DSTAPITyp;
                                MMSE.DstNumer = zp.DstGid;
                                MMSE.Cecha = zp.DstCecha;
                                rezerwacja = true;
                            }

                            MMWE.IloscReq = 1;
                            MMSE.Ilosc = IloscZam.ToString();
                            
                            result = global::cdn_api.cdn_api.XLDodajSubPozycje(dokumentID, MMSE);
                            if (result != 0)
                            {

                                MessageBox.Show("Wystąpił błąd, podczas Dodawania dodatkowej ilosci. Kod" + zp.TwrKod+ "/ Ilosc" + MMWE.Ilosc+ "/ Cecha" + MMWE.Cecha+ "/Dostawa" + zp.NumerPW+ " " + XLSession.wyswietlblad(result, XLSession.BF_DodajPozycje));

                            }

                        }
                        // Shortages are filled in two automatic passes, each limited to the same
                        // PW or to completed deliveries. The first pass also requires a matching
                        // length; the second takes any length. onlyone is passed through both, so
                        // a position is created by whichever add succeeds first.
                        if (TB.Braki.Rows.Count > 0)
                        {
                            onlyone = uzupelnijBraki(dokumentID, zp, zwgid, onlyone, ref MMWE, TB, true, true);
                            onlyone = uzupelnijBraki(dokumentID, zp, zwgid, onlyone, ref MMWE, TB, true, false);
                            // The amount shown to the user is the total still missing after the
                            // automatic passes, which write the unfilled rest back to each shortage
                            // row. Example: 12 missing, 9 taken gives 3. Compute returns DBNull for
                            // an empty table, which is why the type is checked before casting.
                            decimal braki = decimal.Zero;
                            Object braki2 = TB.Braki.Compute("sum(IloscBrakujaca)", "");
                            if (braki2.GetType() == typeof(decimal))
                            {
                              braki = (decimal)braki2;
                            }
                            // Shortage rows are never deleted, only lowered to 0, so this dialog
                            // opens whenever the line produced any shortage rows, even if all of
                            // them were filled.
                            ZamianaDostawForm pf=null;

                            if (TB.Braki.Rows.Count > 0)
                            {
                                pf = new ZamianaDostawForm(TB, zp.TwrKod, braki, true);
                            pf.ShowDialog();
                            }
                            // The second dialog shows the total still missing after the
                            // unrestricted pass. Its onlyone result is not kept.
                            if ((pf != null) && (pf.wynik))
                            {
                                // Brakującą resztę uzupełnia się z dowolnej dostawy.
                                uzupelnijBraki(dokumentID, zp, zwgid, onlyone, ref MMWE, TB, false, false);

                                braki2 = TB.Braki.Compute("sum(IloscBrakujaca)", "");
                                if (braki2.GetType() == typeof(decimal))
                                {
                                    braki = (decimal)braki2;
                                }
                                pf = new ZamianaDostawForm(TB, zp.TwrKod, braki, false);
                                pf.ShowDialog();
                            }
                        }
                    }
                    else
                    {
                        // Single-position path. result starts at 17 so that the loop runs at least
                        // once. The loop repeats while adding returns 17, asking for a replacement
                        // product each time.
                        MMWE = new XLDokumentElemInfo_20171();
                        MMWE.Wersja = XLSession.ApiWersja;

                        int IloscPozycji = 0;
                        string nowytowar = string.Empty;
                        bool pierwszy = true;
                        bool pominiete = false;
                        result = 17;

                        while (result == 17)
                        {
                            // After the first attempt a "T" line gives up. Other lines ask
                            // ZamienTowar for a replacement product and pass it the warehouse,
                            // quantity, PW and both order positions.
                            if (!pierwszy)
                            {
                                
                                if (zp.Typ.Equals("T"))
                                {
                                    break;
                                }
                                else
                                {
                                    // zmienGdzie tells ZamienTowar which order to change: 3 for a ZW
                                    // with an open quantity, 2 for a ZW without one, 1 for a ZS.
                                    int zmienGdzie = 0;
                                    if (!zw.isZS)
                                    {
                                        if (zp.ZW_IloscPozostala>decimal.Zero)
                                        {
                                            zmienGdzie = 3;
                                        }
                                        else
                                        {
                                            zmienGdzie = 2;
                                        }
                                    }
                                    else
                                    {
                                        zmienGdzie = 1;
                                    }
                                    if (IloscPozycji == 0)
                                    {
                                        nowytowar = ZamianaTowaru.ZamienTowar(nowytowar, zp.MagZ, zp.Ilosc, zp.PWGIDNumer, zp.TWRGID, zw.ZWGIDNumer, zp.PozycjaZw, zw.ZSGID, zp.PozycjaZs,zmienGdzie);
                                    }
                                }
                            }
                            else
                            {
                                nowytowar = zp.TwrKod;
                            }
                            // An empty code, as when the replacement dialog is closed without a
                            // choice, ends the loop.
                            if (string.IsNullOrEmpty(nowytowar))
                            {
                                break;
                            }

                            if (IloscPozycji == 0)
                            {
                                MMWE.TowarKod = nowytowar;
                                if (vat == SprzedazRodzaj.TylkoOdwroconyVat)
                                {
                                    DOK.ExpoNorm = 20;
                                    MMWE.Zlom = zp.Zlom;
                                    MMWE.FlagaVAT = 2;
                                    MMWE.StawkaPod = 0;
                                    MMWE.Vat = "E";
                                }
                                // Quantity split, traced with zp.Ilosc 10. A confirmed changed
                                // quantity of 8 gives a position of 8 and nothing more. A quantity
                                // of 12 gives a position of 10 and a sub-position of 2. Without a
                                // changed quantity the position is 10 and nothing is left.
                                decimal doDodania = zp.Ilosc;


                                

                                // "T" lines are never asked. Declining sets pominiete, which skips
                                // the attributes, the quantity check and the pallets for this
                                // line.
                                if (!zp.Typ.Equals("T")&&zp.ZWR_IloscZam != decimal.Zero && zp.ZWR_IloscZam != zp.Ilosc)
                                {
                                    if (MessageBox.Show("Podczas rozliczania została zmieniona ilość zamówienia. Czy kontynuować", "Zmieniono ilość", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        doDodania = zp.ZWR_IloscZam;
                                    }
                                    else
                                    {
                                        pominiete = true;
                                        break;
                                    }
                                }
                                if (doDodania < zp.Ilosc)
                                {
                                    MMWE.Ilosc = doDodania.ToString();
                                    doDodania = 0;
                                }
                                else
                                {
                                    MMWE.Ilosc = zp.Ilosc.ToString();
                                    doDodania -= zp.Ilosc;
                                }
                                MMWE.IloscReq = 1;
                                MMWE.MagReq = 1;
                                MMWE.Magazyn = zp.MagZ;
                                if (zp.DstGid != 0)
                                {
                                    MMWE.DstFirma = XLSession.XS.getGIDFirma();
                                    MMWE.DstTyp = XLSession.DSTAPITyp;
                                    MMWE.DstNumer = zp.DstGid;
                                    MMWE.Cecha = zp.DstCecha;
                                }
                                MMWE.CenaP = zp.CenaPodstawowa.ToString();
                                MMWE.Cena = zp.Cena.ToString();
                                MMWE.ZamFirma = XLSession.XS.getGIDFirma();
                                MMWE.ZamTyp = XLSession.ZWTyp;
                                MMWE.ZamNumer = zwgid;
                                if (zw.isZS)
                                {
                                    MMWE.ZamLp = zp.PozycjaZs;
                                }
                                else
                                {
                                    MMWE.ZamLp = zp.PozycjaZw;
                                }

                                // Code 17 gets exactly one immediate retry. If it persists, the
                                // while loop runs again and asks for a replacement product.
                                result = global::cdn_api.cdn_api.XLDodajPozycje(dokumentID, MMWE);
                                if (result == 17)
                                { 
                                    result = global::cdn_api.cdn_api.XLDodajPozycje(dokumentID, MMWE);
                                }
                                // The surplus over zp.Ilosc is added as a sub-position under the
                                // position just created.
                                if (doDodania > decimal.Zero)
                                {
                                    MMSE = new XLDokumentSubElemInfo_20171();
                                    MMSE.Wersja = XLSession.ApiWersja;
                                    MMSE.EleFirma = XLSession.XS.getGIDFirma();
                                    MMSE.EleTyp = MMWE.GIDTyp;
                                    MMSE.EleNumer = MMWE.GIDNumer;
                                    MMSE.EleLp = MMWE.GIDLp;

                                    MMSE.Wersja = XLSession.ApiWersja;
                                    MMSE.IloscReq = 1;

                                    if (zp.DstGid != 0)
                                    {
                                        MMSE.DstFirma = XLSession.XS.getGIDFirma();
                                        MMSE.DstTyp = XLSession.DSTAPITyp;
                                        MMSE.DstNumer = zp.DstGid;
                                        MMSE.Cecha = zp.DstCecha;
                                        rezerwacja = true;
                                    }

                                    MMWE.IloscReq = 1;
                                    MMSE.Ilosc = doDodania.ToString();

                                    result = global::cdn_api.cdn_api.XLDodajSubPozycje(dokumentID, MMSE);
                                    if (result != 0)
                                    {

                                        MessageBox.Show("Wystąpił błąd, podczas Dodawania dodatkowej ilosci. Kod" + zp.TwrKod + "/ Ilosc" + MMWE.Ilosc + "/ Cecha" + MMWE.Cecha + "/Dostawa" + zp.NumerPW + " " + XLSession.wyswietlblad(result, XLSession.BF_DodajPozycje));

                                    }

                                }
                            }
                            else
                            {

                                MMSE = new XLDokumentSubElemInfo_20171();
                                MMSE.Wersja = XLSession.ApiWersja;

                                MMSE.EleFirma = XLSession.XS.getGIDFirma();
                                MMSE.EleTyp = MMWE.GIDTyp;
                                MMSE.EleNumer = MMWE.GIDNumer;
                                MMSE.EleLp = MMWE.GIDLp;

                                MMSE.Wersja = XLSession.ApiWersja;
                                MMSE.Ilosc = zp.Ilosc.ToString(); ;
                                MMSE.IloscReq = 1;
                                MMSE.Magazyn = zp.MagZ;
                                MMSE.ZamFirma = XLSession.XS.getGIDFirma();
                                MMSE.ZamTyp = XLSession.ZWTyp;
                                MMSE.ZamNumer = zwgid;
                                if (zw.isZS)
                                {
                                    MMSE.ZamLp = zp.PozycjaZs;
                                }
                                else
                                {
                                    MMSE.ZamLp = zp.PozycjaZw;
                                }

                                result = global::cdn_api.cdn_api.XLDodajSubPozycje(dokumentID, MMSE);
                                if (result == 17)
                                { 
                                    result = global::cdn_api.cdn_api.XLDodajSubPozycje(dokumentID, MMSE);
                                }
                            }

                            pierwszy = false;


                        }
                        if (pominiete)
                        {
                            continue;
                        }
                        // Errors are shown unless the code is 17 on a non-"T" line, which is the
                        // case left after the replacement loop ends without a product. Any nonzero
                        // code on a "T" line is reported.
                        if (result != 0 && ((result != 17)||(zp.Typ.Equals("T"))))
                        {
                            MessageBox.Show("Wystąpił błąd, podczas Dodawania Pozycji dokumentu PW " + zp.TwrKod + "/" + MMWE.Ilosc + "/" + MMWE.Cecha + "/" + XLSession.wyswietlblad(result, XLSession.BF_DodajPozycje));
                            result = 0;
                        }
                        IloscPozycji++;
                    }
                    // The order number is written as attribute "ZW" on the last position in MMWE.
                    // uzupelnijBraki may have replaced that position through its ref parameter.
                    // AtrNumer uses the ZW number even in ZS mode. Errors are ignored by resetting
                    // result.
                    XLAtrybutInfo_20171 atrybut = new XLAtrybutInfo_20171();
                    atrybut.Wersja = XLSession.ApiWersja;

                    atrybut.Klasa = "ZW";
                    atrybut.GIDNumer = MMWE.GIDNumer;
                    atrybut.GIDTyp = MMWE.GIDTyp;
                    atrybut.GIDLp = MMWE.GIDLp;
                    atrybut.AtrFirma = XLSession.XS.getGIDFirma();
                    atrybut.AtrLp = 0;
                     atrybut.AtrNumer = zw.ZWGIDNumer;
                    atrybut.AtrTyp = XLSession.ZWTyp;
                    atrybut.Wartosc = zw.ZWPelny;
                    result = global::cdn_api.cdn_api.XLDodajAtrybut(XLSession.XS.sesja, atrybut);
                    if (result != 0)
                    {
                        result = 0;
                    }
                    // Filc() requires every line of the order to carry felt. Only B and S lines
                    // get the attribute.
                    if (zw.Filc())
                    {
                        if (zp.Typ.Equals("B") || (zp.Typ.Equals("S")))
                        {
                            XLAtrybutInfo_20171 atrybutFilc = new XLAtrybutInfo_20171();
                            atrybutFilc.Wersja = XLSession.ApiWersja;

                            atrybutFilc.Klasa = "Filc";
                            atrybutFilc.GIDNumer = MMWE.GIDNumer;
                            atrybutFilc.GIDTyp = MMWE.GIDTyp;
                            atrybutFilc.GIDLp = MMWE.GIDLp;
                            atrybutFilc.GIDFirma = XLSession.XS.getGIDFirma();
                            atrybutFilc.Wartosc = "Tak";

                            result = global::cdn_api.cdn_api.XLDodajAtrybut(XLSession.XS.sesja, atrybutFilc);
                            if (result != 0)
                            {
                                result = 0;
                            }
                        }
                    }
                    // Operator && binds before ||, so the test reads: a B line when all lines are
                    // foiled, or an S line when not all are. Example: a B line in a fully foiled
                    // order gets "Tak", and an S line in a partly foiled order gets "Nie".
                    if (zw.Folia() && (zp.Typ.Equals("B")) || (!zw.Folia() && (zp.Typ.Equals("S"))))
                    {
                        XLAtrybutInfo_20171 atrybutFolia = new XLAtrybutInfo_20171();
                        atrybutFolia.Wersja = XLSession.ApiWersja;

                        atrybutFolia.Klasa = "foliować";
                        atrybutFolia.GIDNumer = MMWE.GIDNumer;
                        atrybutFolia.GIDTyp = MMWE.GIDTyp;
                        atrybutFolia.GIDLp = MMWE.GIDLp;
                        if (zp.Typ.Equals("B"))
                        {
                            atrybutFolia.Wartosc = "Tak";
                        }
                        else
                        {
                            atrybutFolia.Wartosc = "Nie";
                        }
                        result = global::cdn_api.cdn_api.XLDodajAtrybut(XLSession.XS.sesja, atrybutFolia);
                        if (result != 0)
                        {
                            result = 0;
                        }
                    }
                    // Reads back the quantity stored on the last position and compares it with the
                    // line's quantity. A failed parse counts as 0 and also triggers the message.
                    string iloscDodana = XLSession.XS.getSqlSingleValue( "select TrE_Ilosc Ilosc from CDN.TraElem where TrE_GIDNumer = " + MMWE.GIDNumer + " and TrE_GIDTyp = " + MMWE.GIDTyp + "  and TrE_GIDLp = " + MMWE.GIDLp);
                    decimal dodanaIlosc = decimal.Zero;
                    decimal.TryParse(iloscDodana, out dodanaIlosc);
                    if (zp.Ilosc != dodanaIlosc)
                    {
                        MessageBox.Show("Dodana do dokumentu ilość : " + dodanaIlosc+ "(poz. "+MMWE.GIDLp+") "+ zp.TwrKod + "" +
                            "różni się od ilości : " + zp.Ilosc + " na zamówieniu(" + zw.Name + " poz " + zp.PozycjaLp + ")");
                    }
                    // With automatic pallets on, the pallet positions of the line's settlement are
                    // added to the same document, together with the scrap flag and the header's
                    // ExpoNorm.
                    if (Settings.Default.Fakturowanie_DodajPalety)
                    {
                        dsZW palety = new dsZW();
                        palety.pobierzPaletyDlaZW(zp.ZWRId, dokumentID, zp.Zlom, DOK.ExpoNorm);
                    }
                }
            }
            // The last assigned value, usually 0 because results are reset after each step.
            return result;
        }

        /// <summary>
        /// Fills the open shortage rows of TB from deliveries of the product in the source
        /// warehouse. With zrealizowane, only the line's PW or deliveries whose realization does
        /// not start with "Nie" are taken. With cecha, a delivery must have the same length as the
        /// shortage. Usage of each delivery is tracked in TB.PobraneDostawy across calls. pierwszy
        /// tells whether the position still has to be created; it is returned so the caller can
        /// continue with sub-positions.
        /// </summary>
        private static bool uzupelnijBraki(int dokumentID, ZWPozycja product, int NumerZam, bool pierwszy, ref XLDokumentElemInfo_20171 MMWE, TabekaBrakow TB ,bool zrealizowane,bool cecha)
        {
            int result = 0;
            int tmpZwPoz = 0;
            decimal brakuje = 0;
              XLDokumentSubElemInfo_20171 MMSE = null;
            
                // There is no ORDER BY, so deliveries are used in the order the view returns them.
                string query = " select * from CDN.DostawyView where DstTwrGID = @TwrGID and DstMag = @MagGID ";
                if (zrealizowane)
                {
                    query += " and (DstPWGID = @PWGID OR DstRealizacja NOT LIKE 'Nie%')";
                }
                SqlDataAdapter adapter = new SqlDataAdapter(query, XS.connList[getIdPolaczenia2()]);

                SqlParameter TwrGID = new SqlParameter("@TwrGID", SqlDbType.Int);
                TwrGID.Value = product.TWRGID;

                SqlParameter MagGID = new SqlParameter("@MagGID", SqlDbType.Int);
                MagGID.Value = product.MAGZGIDNumer;

                adapter.SelectCommand.Parameters.Add(TwrGID);
                adapter.SelectCommand.Parameters.Add(MagGID);

                if (zrealizowane)
                {
                    SqlParameter PWGID = new SqlParameter("@PWGID", SqlDbType.Int);
                    PWGID.Value = product.PWGIDNumer;
                    adapter.SelectCommand.Parameters.Add(PWGID);
                }
                // Deliveries are reloaded for each pass, because the two flags change the query.
                TB.Dostawy.Clear();
                XLSession.XS.kopiujQueryDoSchowka(adapter);
                adapter.Fill(TB, "Dostawy");
                int poz = 0;
                decimal doPobrania = decimal.Zero;
                bool pierwsza = true;
                // Only rows still missing a quantity are visited. Rows filled by an earlier pass
                // have 0 and are skipped.
                foreach (TabekaBrakow.BrakiRow brak in TB.Braki.Select("IloscBrakujaca>0"))
                {
                    brakuje = decimal.Zero;
                    result = 0;
                    tmpZwPoz = 0;
                    pierwsza = false;
                    TabekaBrakow.DostawyRow[] sel;
                    // With cecha the candidates are restricted to deliveries whose DstCecha equals
                    // the shortage's length, given as a quoted string in the filter.
                    if (!cecha)
                    {
                        sel = (TabekaBrakow.DostawyRow[])TB.Dostawy.Select();

                    }
                    else
                    {
                        string qu = "DstCecha = '" + brak.Cecha + "'";
                         sel = (TabekaBrakow.DostawyRow[])TB.Dostawy.Select(qu);
                   
                    }
                        brakuje = brak.IloscBrakujaca;
                    poz = 0;
                    while ((poz < sel.Length) && (brakuje > decimal.Zero))
                    {
                        TabekaBrakow.DostawyRow dostawa = sel[poz];
                        // An existing usage record means part of this delivery was already taken
                        // in this or an earlier pass.
                        TabekaBrakow.PobraneDostawyRow[] pd = (TabekaBrakow.PobraneDostawyRow[])TB.PobraneDostawy.Select("DstGID = " + dostawa.DstGID);
                        TabekaBrakow.PobraneDostawyRow pdr;
                        if (pd.Length > 0)
                        {
                            pdr = pd[0];
                            pierwsza = false;
                        }
                        else
                        {
                            pierwsza = true;
                            pdr = TB.PobraneDostawy.NewPobraneDostawyRow();
                        }
                        if (pierwsza)
                        {
                            doPobrania = dostawa.DstIlosc;
                        }
                        else
                        {
                            // For a delivery already used, only the unused remainder is available.
                            // Example: delivery 10, taken 7, gives doPobrania 3.
                            doPobrania = (pdr.IloscDostawa - pdr.IloscPobrana);
                        }
                        // Take no more than the shortage still open. Example: remainder 3 with 2
                        // missing gives doPobrania 2, and brakuje falls to 0.
                        if (doPobrania > brakuje)
                            doPobrania = brakuje;
                        if (doPobrania > decimal.Zero)
                        {
                            // The first successful take creates a new position and replaces the
                            // caller's MMWE through ref. Every later take becomes a sub-position
                            // of that position.
                            if (pierwszy)
                            {
                                MMWE = new XLDokumentElemInfo_20171();
                                MMWE.Wersja = XLSession.ApiWersja;
                                MMWE.TowarKod = product.TwrKod;
                                MMWE.Agreguj = 0;
                                MMWE.IloscReq = 1;
                                MMWE.MagReq = 1;
                                MMWE.Magazyn = product.MagZ;
                                MMWE.Cecha = dostawa.DstCecha.ToString();
                                MMWE.CechaReq =  1;
                                MMWE.CenaP = product.CenaPodstawowa.ToString();
                                MMWE.Cena = product.Cena.ToString();
                                tmpZwPoz = brak.ZamLp;
                                MMWE.ZamFirma = XLSession.XS.getGIDFirma();
                                MMWE.ZamTyp = XLSession.ZWTyp;
                                MMWE.ZamNumer = NumerZam;
                                MMWE.ZamLp = tmpZwPoz;

                                MMWE.Ilosc = doPobrania.ToString();
                                MMWE.DstFirma = XLSession.XS.getGIDFirma();
                                MMWE.DstTyp = XLSession.DSTAPITyp;
                                MMWE.DstNumer = dostawa.DstGID;
                                result = global::cdn_api.cdn_api.XLDodajPozycje(dokumentID, MMWE);
                                // On failure pierwszy stays true, so the next delivery tries to
                                // create the position again. The shortage is not reduced.
                                if (result != 0)
                                {
                                    MessageBox.Show("Wystąpił błąd, podczas Dodawania subpozycji dokumentu " + XLSession.wyswietlblad(result, XLSession.BF_DodajSubPozycje));
                                     tmpZwPoz = 0;
                                }
                                else
                                {
                                    pierwszy = false;
                                }
                            }
                            else
                            {
                                MMSE = new XLDokumentSubElemInfo_20171();
                                MMSE.Wersja = XLSession.ApiWersja;
                                MMSE.EleFirma = XLSession.XS.getGIDFirma();
                                MMSE.EleTyp = MMWE.GIDTyp;
                                MMSE.EleNumer = MMWE.GIDNumer;
                                MMSE.EleLp = MMWE.GIDLp;

                                MMSE.Wersja = XLSession.ApiWersja;
                                MMSE.Ilosc = doPobrania.ToString();
                                MMSE.IloscReq = 1;
                                MMSE.Cecha = dostawa.DstCecha.ToString();
                                MMSE.CechaReq = 1;

                                MMSE.DstFirma = XLSession.XS.getGIDFirma();
                                MMSE.DstTyp = XLSession.DSTAPITyp;
                                MMSE.DstNumer = dostawa.DstGID;
                                tmpZwPoz = brak.ZamLp;
                                MMSE.ZamFirma = XLSession.XS.getGIDFirma();
                                MMSE.ZamTyp = XLSession.ZWTyp;
                                MMSE.ZamNumer = NumerZam;
                                MMSE.ZamLp = tmpZwPoz;

                                result = global::cdn_api.cdn_api.XLDodajSubPozycje(dokumentID, MMSE);

                                if (result != 0)
                                {
                                    MessageBox.Show("Wystąpił błąd, podczas Dodawania subpozycji" + XLSession.wyswietlblad(result, XLSession.BF_DodajSubPozycje));
                                }
                            }
                            // Usage is recorded only after a successful add. Example: a first take
                            // of 7 from a delivery of 10 stores taken 7, and a later pass sees 3
                            // available.
                            if (result == 0)
                            {
                                brakuje -= doPobrania;
                                if (!pierwsza)
                                {
                                    pdr.IloscPobrana = pdr.IloscPobrana + doPobrania;
                                }
                                else
                                {
                                    pdr.DstGID = dostawa.DstGID;
                                    pdr.IloscPobrana = doPobrania;
                                    pdr.IloscDostawa = dostawa.DstIlosc;
                                    pdr.DstCecha = dostawa.DstCecha;
                                    pdr.PW = dostawa.DstPW;
                                    pdr.PWGID = dostawa.DstPWGID;
                                    pdr.ZS = dostawa.DstZS;
                                    pdr.ZSGID = dostawa.DstZSGID;
                                    pdr.ZW = dostawa.DstZW;
                                    pdr.ZWGID = dostawa.DstZWGID;
                                    pdr.Filia = dostawa.DstFilia;
                                    pdr.Kontrahent = dostawa.DstKnt;
                                    pdr.Realizacja = dostawa.DstRealizacja;
                                    TB.PobraneDostawy.Rows.Add(pdr);
                                }
                            }
                        }
                        poz++;
                    }
                    // The unfilled rest is written back, so the caller's sum and the next pass see
                    // it.
                    brak.IloscBrakujaca = brakuje;
                }
                return pierwszy;
        }

        /// <summary>
        /// Groups the selected orders of the current centre by customer code plus currency.
        /// Example: "ABC" and "PLN" give the key "ABCPLN". Each group gets one or two documents
        /// from tworzFS. The method returns true when at least one document was closed.
        /// </summary>
        public static bool FS(Hashtable ZS,bool paragon)
        {
            SprawdzZamForm.sprawdzPobrane(ZS, true, true, true);
            int licz = 0;
            Hashtable SegregujKontrahentow = new Hashtable();
            foreach (ZW z in ZS.Values)
            {
                // Orders of other branches are left out here. MM selects exactly those.
                if (z.FiliaGID == XS.struktura.currentCentrum.GIDNumer)
                {
                    if (!SegregujKontrahentow.ContainsKey(z.Kontrahent + z.waluta))
                    {
                        SegregujKontrahentow.Add(z.Kontrahent + z.waluta, new Hashtable());
                    }
                    ((Hashtable)SegregujKontrahentow[z.Kontrahent + z.waluta]).Add(z.Name, z);
                }
            }
            foreach (string Kontrahent in SegregujKontrahentow.Keys)
            {
                int ilePozycji = 0;
                int ileZlomu = 0;
                // Lines are counted only with separate reverse-charge documents enabled, and scrap
                // only for invoices. Otherwise ileZlom stays 0 and the group gets one document
                // with every line.
                if (Settings.Default.Fakturowanie_OsobneDokumentyNaOdwrotneObciazenie)
                {
                    foreach (ZW z in ((Hashtable)SegregujKontrahentow[Kontrahent]).Values)
                    {
                        ilePozycji += z.Nodes.Count;
                        if (!paragon)
                        {
                            ileZlomu += z.ileZlom();
                        }
                    }
                }
                // Example: five lines, two of them scrap, give one reverse-VAT document and one
                // VAT document. Five lines that are all scrap give only the reverse-VAT document.
                if (ileZlomu > 0)
                {
                    tworzFS(paragon, ref licz, (Hashtable)SegregujKontrahentow[Kontrahent], SprzedazRodzaj.TylkoOdwroconyVat);
                }
                if ((ileZlomu < ilePozycji) && (ileZlomu != 0))
                {
                    tworzFS(paragon, ref licz, (Hashtable)SegregujKontrahentow[Kontrahent], SprzedazRodzaj.TylkoVat);
                }
                if (ileZlomu == 0 )
                {
                    tworzFS(paragon, ref licz, (Hashtable)SegregujKontrahentow[Kontrahent],SprzedazRodzaj.wszytsko);
                }
            }
            if (licz > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Creates one document for a group of orders of the same customer and currency. It sets
        /// type, series and flags on the header, adds the lines of every order that has no document
        /// yet, and closes the document. It then offers the WM view or printout and the pallet
        /// window. The header is returned whether or not creation succeeded.
        /// </summary>
        private static XLDokumentNagInfo_20171 tworzFS(bool paragon,  ref int licz,Hashtable kontrahenci,SprzedazRodzaj vat)
        {
            // Starts with the centre's series, but each order in turn overwrites it, so the series
            // of the last order enumerated is used.
            string Seria = XS.struktura.currentCentrum.Seria;

            // Sales-order numbers without duplicates, passed on to ZaliczkoweForm to pick the
            // documents to link.
            List<int> linkiZS = new List<int>();
            ZW pierwsze =null;
            string zamowienia = "";
            foreach (ZW z in kontrahenci.Values)
            {
                // The description starts with a comma. Example: ",ZW1[ZS1],ZW2[ZS2]".
                zamowienia = zamowienia + "," + z.ZWPelny+"["+z.ZS+"]";
                Seria = z.seria;
                if (pierwsze == null)
                {
                    pierwsze = z;
                }
                if (linkiZS.IndexOf(z.ZSGID) < 0)
                {
                    linkiZS.Add(z.ZSGID);
                }
            }
            // pierwsze is the first order enumerated. The group is never empty here, because FS only
            // creates groups together with an entry.
            string kntsymbol = pierwsze.Kontrahent;
            string waluta = pierwsze.waluta;
            XLDokumentNagInfo_20171 DOK = new XLDokumentNagInfo_20171();
            DOK.Wersja = XLSession.ApiWersja;
            DOK.Seria = Seria;
            DOK.Waluta = waluta;
            int zwiazane = 0;
            // Receipts get one document type. Invoices get one of two types and the matching link
            // code, depending on whether the first order's customer has KntExpoKraj 1 and pays in
            // PLN. KntExpoKraj 2 and 3 also set the WDT- or EXP- series with the first letter of
            // NazwaCentrali.
            if (paragon)
            {
                DOK.Typ = 2034;
            }
            else
            {
                DOK.Typ = 2033;
                zwiazane = 1824;
                if ((pierwsze.KntExpoKraj != 1) || (!waluta.Equals("PLN")))
                {
                    DOK.Typ = 2037;
                    zwiazane = 1828;
                }
                if (pierwsze.KntExpoKraj == 2)
                {
                    DOK.Seria = "WDT-" + Settings.Default.NazwaCentrali.Substring(0, 1);
                }else
                    if (pierwsze.KntExpoKraj == 3)
                    {
                        DOK.Seria = "EXP-" + Settings.Default.NazwaCentrali.Substring(0, 1);
                    }
            }


            if (Settings.Default.FsOtiwerajPoZapisie)
            {
                DOK.Tryb = 2;
            }else
            {
                DOK.Tryb = 1;
            }
            
            // Invoices always carry the customer code. Receipts carry it only when
            // ParagonNaKontrahenta is set.
            if (!paragon || Settings.Default.ParagonNaKontrahenta)
            {
                DOK.Akronim = kntsymbol;
            }
            DOK.Zwiazane = ZaliczkoweForm.pobierzFakturyZaliczkowe(zwiazane, linkiZS);
            DOK.ZamTyp = XLSession.ZWTyp;
            DOK.ZamFirma = XLSession.XS.getGIDFirma();
            
            DOK.Opis = zamowienia;
            DOK.KarNumer = XLSession.XS.struktura.currentCentrum.BankID;

            // Compared case-insensitively, so the current centre name only has to begin with
            // NazwaCentrali for the source warehouse to become "<WSZ>".
            if (XS.struktura.currentCentrum.Nazwa.ToUpper().StartsWith(Settings.Default.NazwaCentrali.ToUpper()))
            {
                DOK.MagazynZ = "<WSZ>";
            }

            if (vat == SprzedazRodzaj.TylkoOdwroconyVat)
            {
                DOK.ExpoNorm = 20;
            }
            // In the all-lines mode, scrap is counted again with ileZlom regardless of the
            // settings FS checked. A group with scrap therefore still gets ExpoNorm 20, and Dodaj
            // then marks its scrap lines as reverse VAT.
            if (vat == SprzedazRodzaj.wszytsko)
            {
                int ilezlom = 0;
                foreach (ZW z in kontrahenci.Values)
                {
                    ilezlom += z.ileZlom();
                }
                if (ilezlom > 0)
                {
                    DOK.ExpoNorm = 20;
                }
            }
            // dokid is passed by ref and then used as the document handle for adding positions and
            // closing.
            int dokid = 111;
            int result = global::cdn_api.cdn_api.XLNowyDokument(XLSession.XS.sesja, ref dokid, DOK);
            // On failure the header is returned without positions, and licz is not increased.
            if (result > 0)
            {
                MessageBox.Show("Wystąpił błąd, podczas Dodawania dokumentu FS " + XLSession.wyswietlblad(result, XLSession.BF_NowyDokument));
                result = 0;
                return DOK;
            }
            // Without automatic pallet positions, pallet stock is loaded before the lines are
            // added, and the window opens after closing.
            WPForm PM = new WPForm();
            if (!Settings.Default.Fakturowanie_DodajPalety)
            {
                PM.dsRozliczPalety1.trybWydaniePalet = true;
                PM.dsRozliczPalety1.TypWydania = dsRozliczPalety.Typ.WydanieAutomat;
                PM.dsRozliczPalety1.PobierzStanPalet();
            }
            // Orders that already have a document are skipped, so a repeated call does not add
            // their lines twice.
            foreach (ZW z in kontrahenci.Values)
            {
                if (z.DOKGIDNumer() == 0)
                    Dodaj(z, dokid, DOK, vat);
            }
            XLZamkniecieDokumentuInfo_20171 zamkniecie = new XLZamkniecieDokumentuInfo_20171();
            zamkniecie.Wersja = XLSession.ApiWersja;
            zamkniecie.Tryb = 1;
            // The reverse-VAT procedure runs on the second connection before closing. An error is
            // only shown, and the document is still closed.
            if (vat == SprzedazRodzaj.TylkoOdwroconyVat)
            {
                SqlCommand command = new SqlCommand("exec CDN.OdwroconyVat2 " + DOK.GIDNumer, XS.connList[getIdPolaczenia2()]);

                try
                {
                    command.ExecuteScalar();
                }
                catch (Exception f)
                {
                    MessageBox.Show("Błąd wykonania sql " + f);
                }
            }

            // A successful close counts the document and then optionally opens it, shows the WM
            // view, or offers to print WM.
            result = global::cdn_api.cdn_api.XLZamknijDokument(dokid, zamkniecie);
            if (result > 0)
            {
                MessageBox.Show("Wystąpił błąd, podczas Zamykania dokumentu FS " + XLSession.wyswietlblad(result, XLSession.BF_ZamknijDokument));
                result = 0;
            }
            else
            {
                
                    licz = licz + 1;

                    if (Settings.Default.FsOtiwerajPoZapisie)
                    {
                        XLSession.wybierzZkontrolki(DOK.GIDTyp, DOK.GIDNumer);
                    }

                    if (Settings.Default.Fakturowanie_PokazWM)
                    {
                        WMForm.PokazWM(DOK.GIDNumer, DOK.GIDTyp);
                    }
                    else
                    {
                        if ((Settings.Default.Wydruk_WM_XL != "")
                            && (MessageBox.Show("Czy drukować WM zbiorcze", "Czy drukować WM?", MessageBoxButtons.YesNo) == DialogResult.Yes))
                        {
                            XLSession.XS.drukujXL(Settings.Default.Wydruk_WM_XL, "TrN_GIDTyp=" + DOK.GIDTyp + " AND TrN_GIDNumer= " + DOK.GIDNumer + " ", false);
                        }
                } 
            }
            if (!Settings.Default.Fakturowanie_DodajPalety)
            {
                PM.aktualizujOkno();
                PM.ShowDialog();
            }
            return DOK;
        }

    
        /// <summary>
        /// Zamyka zamówienia
        /// </summary>
        /// <param name="ZW"></param>
        public static void Zamknij(Hashtable ZW)
        {
            // Closes every order in turn. Errors from an order's SQL call stop the loop.
            foreach (ZW z in ZW.Values)
            {
                z.Zamknij();
            }
        }

        public static bool ZamienMagazynZrodlowy(Hashtable ZW,string nowyMag)
        {
            bool result = true;
            foreach (ZW z in ZW.Values)
            {
                // The instance call comes first, so every order is processed even after an earlier
                // failure. The result is true only if all of them succeeded.
                result = z.ZamMagZrodlowy(nowyMag) && result;
            }
            return result;
        }

        public static void DrukujKarty(Hashtable ZW)
        {
            foreach (ZW z in ZW.Values)
            {
                z.DrukujKarteProdukcji();
            }
        }

        public static void DrukujEtykiety(Hashtable ZW)
        {
            foreach (ZW z in ZW.Values)
            {
                z.DrukujEtykieteWyrobu();
            }
        }

        /// <summary>
        /// For each order the production card is printed first and then the label, so the copy
        /// count rises before the label.
        /// </summary>
        public static void DrukujKomplet(Hashtable ZW)
        {
            foreach (ZW z in ZW.Values)
            {
                z.DrukujKarteProdukcji();
                z.DrukujEtykieteWyrobu();
            }
        }

        /// <summary>
        /// Takes the selected orders of other branches and groups them by target warehouse and then
        /// by source warehouse, both taken from the first line. One document is created for each
        /// pair, lines are added to it for orders without a linked MM, and it is closed. Pallets
        /// are settled for all passed orders at the end, even when no document was created.
        /// </summary>
        public static bool MM(Hashtable ZW)
        {
            SprawdzZamForm.sprawdzPobrane(ZW, true, true, true);
            int licz = 0;
            Hashtable MMSegreguj = new Hashtable();
            foreach (ZW z in ZW.Values)
            {
                Hashtable zam = null;
                if (z.FiliaGID != XS.struktura.currentCentrum.GIDNumer)
                {
                    if (!MMSegreguj.ContainsKey(z.MagD()))
                    {
                        MMSegreguj.Add(z.MagD(), new Hashtable());
                    }
                    zam = (Hashtable)MMSegreguj[z.MagD()];
                    if (!zam.ContainsKey(z.MagZ()))
                    {
                        zam.Add(z.MagZ(), new Hashtable());
                    }
                    ((Hashtable)zam[z.MagZ()]).Add(z.Name, z);
                }
            }

            foreach (string Magazyn in MMSegreguj.Keys)
            {
                foreach (string magz in ((Hashtable)MMSegreguj[Magazyn]).Keys )
                {
                    string zamowienia = "";
                    foreach (ZW z in ((Hashtable)((Hashtable)MMSegreguj[Magazyn])[magz]).Values)
                    {
                        zamowienia = zamowienia + "," + z.ZWPelny + "[" + z.ZS + "]";
                    }
                    XLDokumentNagInfo_20171 DOK = new XLDokumentNagInfo_20171();
                    DOK.Wersja = XLSession.ApiWersja;
                    DOK.Typ = 1603;
                    DOK.Tryb = 1;
                    DOK.MagazynD = Magazyn;
                    DOK.MagazynZ = magz;
                    DOK.ZamTyp = XLSession.ZWTyp;
                    DOK.ZamFirma = XLSession.XS.getGIDFirma();
                    DOK.Opis = zamowienia;
                    int dokid = 9;
                    // A document that fails to open is skipped, and the loop goes on with the next
                    // warehouse pair.
                    int result = global::cdn_api.cdn_api.XLNowyDokument(XLSession.XS.sesja, ref dokid, DOK);
                    if (result > 0)
                    {
                        MessageBox.Show("Wystąpił błąd, podczas Dodawania dokumentu PW " + XLSession.wyswietlblad(result, XLSession.BF_NowyDokument));
                        result = 0;
                        continue;
                    }
                    foreach (ZW z in ((Hashtable)((Hashtable)MMSegreguj[Magazyn])[magz]).Values)
                    {
                        if (z.MMWGIDNumer() == 0)
                        Dodaj(z, dokid, DOK, SprzedazRodzaj.wszytsko);
                    }
                    XLZamkniecieDokumentuInfo_20171 zamkniecie = new XLZamkniecieDokumentuInfo_20171();
                    zamkniecie.Wersja = XLSession.ApiWersja;
                    result = global::cdn_api.cdn_api.XLZamknijDokument(dokid, zamkniecie);
                    if (result > 0)
                    {
                        MessageBox.Show("Wystąpił błąd, podczas Zamykania dokumentu PW " + XLSession.wyswietlblad(result, XLSession.BF_ZamknijDokument));
                        result = 0;
                    }
                    else
                    {
                        // Only closings whose Tryb is not -1 are counted towards the returned
                        // result.
                        if (zamkniecie.Tryb != -1)
                        {
                            licz = licz + 1;
                        }

                        WMForm.PokazWM(DOK.GIDNumer, DOK.GIDTyp);
                    }
                }
            }
            bool result2 = true;
            if (licz <= 0)
            {
                result2 = false;
            }
            PaletyForm.rozliczZnaczone(ZW, true);
            return result2;
        }

        /// <summary>
        /// Asks before printing again when copies already exist. Every print raises the copy count
        /// through ZwiekszIloscKopii, which also changes the text colour.
        /// </summary>
        public void DrukujKarteProdukcji()
        {

            if (this.getIloscKopii() > 0)
            {
                if (MessageBox.Show("Dla zamówienia " + this.ZWPelny + " wydrukowano już " + this.getIloscKopii() + " kopi kart produkcyjnych. Czy chcesz wydrukować kolejną ?", "Wydruk Karty produkcyjnej", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
            }
            XLSession.XS.drukujXL(Settings.Default.Wydruk_Zlecenie, "(ZaN_GIDTyp=960 AND ZaN_GIDNumer=" + this.ZWGIDNumer + ")", false);
            this.ZwiekszIloscKopii();
        }

        /// <summary>
        /// Prints the label with the same order filter as the production card, without changing the
        /// copy count.
        /// </summary>
        public void DrukujEtykieteWyrobu()
        {
            XLSession.XS.drukujXL(Settings.Default.Wydruk_Etykieta, "(ZaN_GIDTyp=960 AND ZaN_GIDNumer=" + this.ZWGIDNumer + ")", false);
        }

        /// <summary>
        /// Background: the settled colour when the first line has a PW. Otherwise the available
        /// colour, replaced by the shortage colour when any line has negative Dostepnosc. The text
        /// colour comes from KolorTekst with the package and the copy count.
        /// </summary>
        public void przeliczKolor()
        {
            if ((this.Nodes.Count > 0) && ((ZWPozycja)this.Nodes[0]).PWGIDNumer!=0)
            {
                this.TloKolor = Settings.Default.Kolor_ZW_Tlo_Rozliczone;
            }
            else
            {
                this.TloKolor = Settings.Default.Kolor_ZW_Tlo_Dostepne;
                foreach (ZWPozycja zp in this.Nodes)
                {
                    if (zp.Dostepnosc < decimal.Zero)
                    {
                        this.TloKolor = Settings.Default.Kolor_ZW_Tlo_Brak_Surowca;
                    }
                }
            }
            this.TekstKolor = KolorTekst(this.PCGID, this.getIloscKopii());
            this.ForeColor = this.TekstKolor;
            this.BackColor = this.TloKolor;
        }

        /// <summary>
        /// Zamyka zamówienie produkcyjne lub sprzedaży
        /// </summary>
        public void Zamknij()
        {
            // A ZW is first passed to ZamykanieZamowienForm.ZamknikDok and then closed by the
            // stored procedure. A ZS goes straight to the procedure. Exceptions from ExecuteScalar
            // reach the caller.
            int zamGID;
            if (isZS)
            {
                zamGID = ZSGID;
            }
            else
            {
                ZamykanieZamowienForm.ZamknikDok(this, dsRozliczPalety.LINK_ZAMKNIECIE_TYP);

                zamGID = ZWGIDNumer;
            }
            SqlCommand command = new SqlCommand("exec CDN.ZamknijZam " + zamGID, XS.connList[getIdPolaczenia()]);
            command.ExecuteScalar();
        }

        /// <summary>
        /// Ustawia rezerwacje dla pozycji zamówienia
        /// </summary>
        public bool UstawRez(int typ)
        {
            // Reserves every line through XLSession.UstawRezerwacje. The & operator does not
            // short-circuit, so every line is attempted, and the result is true only if all
            // succeeded.
            int zamGID;
            if (!isZS)
            {
                zamGID = ZWGIDNumer;
            }
            else
            {
                zamGID = ZSGID;
            }

            int ZwLp;
            bool rez = true;
            foreach (ZWPozycja zp in this.Nodes)
            {
                if (!isZS)
                {
                    ZwLp = zp.PozycjaZw;
                } else
                {
                    ZwLp = zp.PozycjaZs;
                }
                rez = XLSession.UstawRezerwacje(zamGID, ZwLp, typ) & rez;
            }
            return rez;
        }

        /// <summary>
        /// Zamienia magazyn znajdujący się w zamówieniu na nowy
        /// </summary>
        public bool ZamMagZrodlowy(string nowyMag)
        {
            // Changes the source warehouse of every line of the order, using the ZW or ZS
            // positions.
            int zamGID;
            if (!isZS)
            {
                zamGID = ZWGIDNumer;
            }
            else
            {
                zamGID = ZSGID;
            }

            int ZwLp;
            bool rez = true;
            foreach (ZWPozycja zp in this.Nodes)
            {
                if (!isZS)
                {
                    ZwLp = zp.PozycjaZw;
                }
                else
                {
                    ZwLp = zp.PozycjaZs;
                }
                // rez accumulates: after the first failure it stays false, but each line whose
                // SQL call succeeds takes the new warehouse in the node.
                bool zmieniony = ZamMagZrodlowy(zamGID, ZwLp, nowyMag);
                rez = zmieniony & rez;
                if (zmieniony)
                {
                    zp.MagZ = nowyMag;

                }
                // For a ZW of the branch whose number equals NumerCentrali, with a remaining ZW
                // quantity, the linked sales-order line is switched to the same warehouse as well.
                if (!isZS)
                {
                    if (this.FiliaGID == Settings.Default.NumerCentrali)
                    {
                        if (zp.ZW_IloscPozostala > decimal.Zero)
                        {
                            rez = ZamMagZrodlowy(this.ZSGID, zp.PozycjaZs, nowyMag) && rez;
                        }
                    }
                }
            }
            return rez;
        }

        /// <summary>
        /// The code is embedded in the command with single quotes doubled, and null is treated as
        /// an empty string.
        /// </summary>
        public static bool ZamMagZrodlowy(int ZWGID, int lp, string nowyMag)
        {
            return XS.wykonajPolecenieSQL("exec [CDN].[ZW_ZM_MAG] " + ZWGID + " , " + lp + " , '" + (nowyMag ?? string.Empty).Replace("'", "''") + "'");
        }

        /// <summary>
        /// The numeric variant calls the second procedure and returns false for warehouse 0 without
        /// calling SQL.
        /// </summary>
        public static bool ZamMagZrodlowy(int ZWGID, int lp, int nowyMag)
        {
            if (nowyMag != 0)
            {
                return XS.wykonajPolecenieSQL("exec [CDN].[ZW_ZM_MAG2] " + ZWGID + " , " + lp + " , " + nowyMag);
            }
            return false;
        }

        //usuwanie Rozliczenia

        public static void usunRozliczenie(ZW z)
        {

            // Only ZW-mode orders have their settlement removed, line by line, through their PW
            // and RW numbers.
            foreach (ZWPozycja zp in z.Nodes)
            {
                if (!z.isZS)
                {
                    RozliczDS.usunRozliczenie(zp.PWGIDNumer, zp.RWGIDNumer);
                }
            }
        }

        /// <summary>
        /// The command is run only when polaczSQL reports a connection. An error is shown, not
        /// thrown.
        /// </summary>
        public static void UsunLinki(int ZamNumer)
        {
            SqlCommand cmd = new SqlCommand("exec CDN.ZW_UsunPowiazania " + ZamNumer + ";",XS.conn);
            if (XS.polaczSQL())
            {
                try
                {
                    cmd.ExecuteScalar();
                }
                catch (Exception er)
                {
                    MessageBox.Show("Pojawił się błąd" + er.ToString());
                }
            }
        }

        /// <summary>
        /// Same pattern as UsunLinki, with the procedure that removes the order's attributes.
        /// </summary>
        public static void UsunAtrybuty(int ZamNumer)
        {
            SqlCommand cmd = new SqlCommand("exec CDN.ZW_UsunAtrybuty " + ZamNumer + ";", XS.conn);
            if (XS.polaczSQL())
            {
                try
                {
                    cmd.ExecuteScalar();
                }
                catch (Exception er)
                {
                    MessageBox.Show("Pojawił się błąd" + er.ToString());
                }
            }
        }

        /// <summary>
        /// Stores the pallet time in minutes on one settlement row. The result is the one reported
        /// by wykonajPolecenieSQL.
        /// </summary>
        public static bool ustawCzasPalety(int ZwrId, int CzasMin)
        {
            return XS.wykonajPolecenieSQL("update CDN.ZWRozlicz set ZwR_CzasMin = " + CzasMin + " where ZWR_Id = " + ZwrId);
        }

        public static bool naprawZS_SPR_MAG(int ZSGID)
        {
            return XS.wykonajPolecenieSQL("exec [CDN].[ZS_SPR_MAG] " + ZSGID+" ; ");
        }

        /// <summary>
        /// Only sales-order nodes run the procedure. A ZW-mode node returns false without calling
        /// SQL.
        /// </summary>
        public bool ZS_SPR_MAG()
        {
            bool ret = false;
            if (isZS)
            {
               ret= ZW.naprawZS_SPR_MAG(this.ZSGID);
            }
            return ret;
        }
        /// <summary>
        /// Zamienia towar w zamówieniu produkcyjnym lub sprzedaży
        /// </summary>
        public static bool ZamTwr(int ZWGID,int ZWLp, string nowyTwr)
        {
            // The product code is quoted with single quotes doubled, and the current user's number
            // is passed as the last argument.
            return XS.wykonajPolecenieSQL("exec [CDN].[ZW_ZM_TWR] " +ZWGID+" , "+ZWLp+" , '"+(nowyTwr ?? string.Empty).Replace("'", "''")+"',"+XS.uzytkownicy.currentUser.GID);
        }

        /// <summary>
        /// Every line gets the same count, because getIloscKopii reads only the first line.
        /// </summary>
        public void setIloscKopii(int value)
        {
            foreach (ZWPozycja zp in this.Nodes)
            {
                zp.IloscKopi = value;
            }
        }

        /// <summary>
        /// Returns 0 for an order without lines, which KolorTekst treats as not printed.
        /// </summary>
        public int getIloscKopii()
        {
            if (this.FirstNode != null)
            {
                return ((ZWPozycja)this.FirstNode).IloscKopi;
            }
            return 0;
        }

        /// <summary>
        /// Reads available stock of a circle code in a warehouse with a parameterized call on the
        /// second connection. A NULL result gives DBNull, whose text is empty, so the parse fails
        /// and 0 is returned.
        /// </summary>
        public static decimal iloscDostepna(string KrKod, string Mag)
        {
            decimal DostepnaIlosc = decimal.Zero;
            XS.polaczSQL(getIdPolaczenia2());
            SqlCommand command = new SqlCommand("select CDN.Stan_Kod_Mag_BC(@Kod, @Mag );", XS.connList[getIdPolaczenia2()]);
            SqlParameter parametr = new SqlParameter("@Kod", SqlDbType.NVarChar);
            parametr.Value = KrKod;
            command.Parameters.Add(parametr);
            SqlParameter mag = new SqlParameter("@Mag", SqlDbType.NVarChar);
            mag.Value = Mag;
            command.Parameters.Add(mag);
            decimal.TryParse(command.ExecuteScalar().ToString(), out DostepnaIlosc);
            return DostepnaIlosc;
        }

        /// <summary>
        /// Chooses a default code by testing substrings in a fixed order. Example: "X.W.PO.SABCD"
        /// matches the regex on "SABCD" and gives KR.W.HD. "X.PO.GTERR.Y" gives KR.S.CA. The ".W."
        /// variant is always tested before the general one, which would also match it. Codes with
        /// none of the groups, such as "X.CA.Y", fall through to "KR.".
        /// </summary>
        public static string domyslnyKrag(string kod)
        {

            // Case-insensitive. The pattern matches a whole word of five characters whose first
            // character is S, H or a comma, because the comma is part of the class.
            Regex regex = new Regex(@"\b[S,H]\w{4}\b",RegexOptions.IgnoreCase);
            if (kod.Contains(".W.PO."))
            {
                if (kod.Contains(".GANTI.")
                   || kod.Contains(".GTERR.")
                   || kod.Contains(".GPALI.")
                   || kod.Contains(".GZDAB.")
                   )
                {
                    return Def1000CA;
                }
                else
                    if (regex.Match(kod).Success)
                    {
                        return Def1000HD;
                    }
                    else
                        return Def1000PO;
            }
            else
            {
                if (kod.Contains(".PO."))
                {
                    if (kod.Contains(".GANTI.")
                        || kod.Contains(".GTERR.")
                        || kod.Contains(".GPALI.")
                        || kod.Contains(".GZDAB.")
                        )
                    {
                        return Def1250CA;
                    }
                    else
                        if (regex.Match(kod).Success)
                        {
                            return Def1250HD;
                        }
                        else
                            return Def1250PO;
                }
                else
                {
                    if (kod.Contains(".W.AC."))
                    {
                        return Def1000AC;
                    }
                    else
                    {
                        if (kod.Contains(".AC."))
                        {
                            return Def1250AC;
                        }
                        else
                        {
                            if (kod.Contains(".W.OC."))
                            {
                                return Def1000OC;
                            }
                            else
                            {
                                if (kod.Contains(".OC."))
                                {
                                    return Def1250OC;
                                }
                                else
                                {
                                    if (kod.Contains(".W.AL."))
                                    {
                                        return Def1000AL;
                                    }
                                    else
                                    {
                                        if (kod.Contains(".AL."))
                                        {
                                            return Def1250AL;
                                        }
                                        else
                                        {
                                            if (kod.Contains(".W.CA."))
                                            {
                                                return Def1000CA;
                                            }
                                            else
                                            {
                                                if (kod.Contains(".S.CA."))
                                                {
                                                    return Def1250CA;
                                                }
                                                else
                                                {
                                                    if (kod.Contains(".W.HD."))
                                                    {
                                                        return Def1000HD;
                                                    }
                                                    else
                                                    {
                                                        if (kod.Contains(".HD."))
                                                        {
                                                            return Def1250HD;
                                                        }
                                                        else
                                                        {
                                                            return "KR.";
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// The static form of przeliczKolor's background rule for a single line: a PW gives the
        /// settled colour, negative availability the shortage colour, and anything else the
        /// available colour.
        /// </summary>
        public static Color KolorTla(int PWGid, decimal dostepnosc)
        {
            if (PWGid != 0)
            {
                return Settings.Default.Kolor_ZW_Tlo_Rozliczone;
            }
            if (dostepnosc < decimal.Zero)
            {
                return Settings.Default.Kolor_ZW_Tlo_Brak_Surowca;
            }
            return Settings.Default.Kolor_ZW_Tlo_Dostepne;
        }

        /// <summary>
        /// The rules are tried in a fixed priority. Example: package 5 with 2 copies gives
        /// ZaplWydr, copies without a package give Wydr, and a package without copies gives Zapl.
        /// </summary>
        public static Color KolorTekst(int PCGID, int IloscKopi)
        {

            if (PCGID != 0 && IloscKopi > 0)
            {
                return Settings.Default.Kolor_ZWTekstZaplWydr;
            }
            if (IloscKopi > 0)
            {
                return Settings.Default.Kolor_ZWTekstWydr;
            }
            if (PCGID != 0)
            {
                return Settings.Default.Kolor_ZWTekstZapl;
            }
            return Settings.Default.Kolor_ZWTekstPotwier;

        }

        /// <summary>
        /// Zwraca numer zamówienia MM powiązanego z ZW
        /// </summary>
        public int MMWGIDNumer()
        {
            // Returns the first nonzero MM number among the lines, or 0. MM skips orders for which
            // this is nonzero.
            int gid = 0;
            foreach (ZWPozycja zp in this.Nodes)
            {
                gid = zp.MMWGIDNumer;
                if (gid != 0)
                {
                    break;
                }
            }
            return gid;
        }

        public int DOKGIDNumer()
        {
            // Same rule for the sale document. tworzFS adds only orders for which this is 0.
            int gid = 0;
            foreach (ZWPozycja zp in this.Nodes)
            {
                gid = zp.DOKGIDNumer;
                if (gid != 0)
                {
                    break;
                }
            }
            return gid;
        }

        /// <summary>
        /// Sprawdza czy wszystkie pozycje do wysyłki są ufoliowane
        /// </summary>
        public bool Folia()
        {
            // An order without lines counts as foiled, since the loop never sets the result to
            // false.
            bool fol = true;
            foreach (ZWPozycja pos in this.Nodes)
            {
                fol = fol && pos.folia;
            }
            return fol;
        }

        /// <summary>
        /// Like Folia: true only when every line has felt, and true for an order without lines.
        /// </summary>
        public bool Filc()
        {
            bool filc = true;
            foreach (ZWPozycja pos in this.Nodes)
            {
                filc = filc && pos.filc;
            }
            return filc;
        }


        /// <summary>
        /// The date and number are passed as parameters. polaczSQL runs first, and false is
        /// returned when it fails, when no row changes, or on SqlException.
        /// </summary>
        public static bool ZmienDateRealizacji(int ZamGid, DateTime nowadata)
        {
            SqlCommand cmd = new SqlCommand("update CDN.ZamNag set ZaN_DataRealizacji = @Data where ZaN_GIDNumer = @ZamGid", XS.conn);
            cmd.Parameters.AddWithValue("@Data", nowadata);
            cmd.Parameters.AddWithValue("@ZamGid", ZamGid);
            try
            {
                return XS.polaczSQL() && cmd.ExecuteNonQuery() > 0;
            }
            catch (SqlException)
            {
                return false;
            }
        }

        /// <summary>
        /// Przekazuje zamówienie do rezerwacji.
        /// </summary>
        public void rezerwuj()
        {
            // Reserves each line by its ZW number and position, also for a ZS-mode node.
            foreach (ZWPozycja zp in this.Nodes)
            {
                rezerwujZasoby(this.ZWGIDNumer, zp.PozycjaZw);
            }
        }

        /// <summary>
        /// The shared list is refreshed first, with the view settings, current orders only and the
        /// current year, because rezerwujZasoby looks rows up there. Each entry is an int[] holding
        /// the order number and the position.
        /// </summary>
        public static void rezerwujPoPodukcji(ArrayList zw)
        {


            odswiezListeZamowien(XLSession.XS.struktura.currentCentrum.GIDNumer, Settings.Default._WidokZamWewnetrzne, true, Settings.Default._WidokZamLiczDostepnosc, Settings.Default._WidokZamLiczStan, Settings.Default._WidokZamWszystkie, Settings.Default._WidokWysDniWstecz, Settings.Default._WidokZamDniWprzod, false, Settings.Default._PokazujZamowieniaZrealizowane, DateTime.Now.Year, 0);

            foreach (int[] intArray in zw)
            {
                rezerwujZasoby(intArray[0], intArray[1]);
            }


        }

        /// <summary>
        /// Aligns the source warehouse of every line of the passed orders with the warehouse of its
        /// PW.
        /// </summary>
        public static void uzgodnijMagazyny(Hashtable a)
        {
            foreach (ZW z in a.Values)
            {
                foreach (ZWPozycja zp in z.Nodes)
                {

                    uzgodnijMagazynDostawyIZam(zp.ZamRow);
                }
            }
        }

        /// <summary>
        /// Nothing happens when the PW has no warehouse. A branch counts as central when Filia_ID
        /// equals the absolute value of NumerCentrali. The order's warehouse, ZS for central and ZW
        /// source otherwise, is compared with the PW's. When they differ, B and P lines are changed
        /// per dimension row and other lines per order line.
        /// </summary>
        public static void uzgodnijMagazynDostawyIZam(dsZWPanel.ZamowieniaRow zwRow)
        {
            if (zwRow.PW_Mag_GIDNumer == 0)
                return;

            bool centrala = true;
            if (zwRow.Filia_ID != Math.Abs(Settings.Default.NumerCentrali))
            { centrala = false; }

            // Operator && binds before ||, so the test reads: (central and ZS differs) or (not
            // central and ZW source differs).
            if (centrala &&(zwRow.ZS_MagNumer != zwRow.PW_Mag_GIDNumer) 
                || (!centrala && (zwRow.ZW_MAG_Z_GIDNumer != zwRow.PW_Mag_GIDNumer)))
            {
                if ((zwRow.Twr_Typ == "B") || (zwRow.Twr_Typ == "P"))
                {
                    dsWymiary wymiary;
                    if (centrala)
                     {
                         wymiary = new dsWymiary(XS.conn, zwRow.ZS_GIDNumer, XLSession.ZWTyp, zwRow.ZS_NumerDachu);
                     }
                     else
                     {
                         wymiary = new dsWymiary(XS.conn, zwRow.ZW_GIDNumer, XLSession.ZWTyp, zwRow.ZW_NumerDachu);
                     }

                    if (wymiary != null)
                    {
                        if (wymiary.Wymiary.Count > 0)
                        {
                            foreach (dsWymiary.WymiaryRow w in wymiary.Wymiary)
                            {
                                if (centrala)
                                {
                                    ZW.ZamMagZrodlowy(zwRow.ZS_GIDNumer, w.GIDLp, zwRow.PW_Mag_GIDNumer);
                                }
                                else
                                {
                                    ZW.ZamMagZrodlowy(zwRow.ZW_GIDNumer, w.GIDLp, zwRow.PW_Mag_GIDNumer);
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (centrala)
                    {
                        ZW.ZamMagZrodlowy(zwRow.ZS_GIDNumer, zwRow.ZS_Lp, zwRow.PW_Mag_GIDNumer);
                    }
                    else
                    {
                        ZW.ZamMagZrodlowy(zwRow.ZW_GIDNumer, zwRow.ZW_Lp, zwRow.PW_Mag_GIDNumer);
                    }
                }
            }
        }

        /// <summary>
        /// Runs only when the row has no PW delivery. The user picks a delivery for the larger of
        /// the two product numbers. The order line is moved to the delivery's warehouse and
        /// reserved for RezerwacjaRecznaIleDni days. Returns true when a delivery was chosen, and
        /// false otherwise.
        /// </summary>
        public static bool recznieRezerwujZasob(dsZWPanel.ZamowieniaRow zwRow,bool asZs=true)
        {
            if (zwRow.PW_DST_GIDNumer == 0)
            {

                dsDostawy.DostawyRow dostawa = WybierzDostaweForm.WybierzDostawe(Math.Max(zwRow.ZS_TwrNumer, zwRow.ZW_TwrNumer), Settings.Default.MagFIltr);
                if (dostawa != null)
                {
                    if (asZs)
                    {
                        ZW.ZamMagZrodlowy(zwRow.ZS_GIDNumer, zwRow.ZS_Lp, dostawa.MagId);
                    }
                    else
                    {
                        ZW.ZamMagZrodlowy(zwRow.ZW_GIDNumer, zwRow.ZW_Lp, dostawa.MagId);
                    }

                    if (asZs )
                    {
                    ZW.rezerwujZasoby(zwRow.ZS_RezGIDNumer, zwRow.ZS_RezGIDTyp, dostawa.DstId, dostawa.MagId, Settings.Default.RezerwacjaRecznaIleDni,false);     
                    }
                    else
                    {
                        ZW.rezerwujZasoby(zwRow.ZW_RezGIDNumer, zwRow.ZW_RezGIDTyp, dostawa.DstId, dostawa.MagId, Settings.Default.RezerwacjaRecznaIleDni, false);     
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Handles every matching row of the shared list. When the user reserves manually, the
        /// method returns at once and skips any further rows. Otherwise it aligns the warehouse and
        /// attaches the PW delivery, to each dimension reservation for B and P lines or to the line
        /// reservation.
        /// </summary>
        public static void rezerwujZasoby(int ZWid, int ZwLp)
        {

            foreach (dsZWPanel.ZamowieniaRow zwRow in ListaZamowien.Zamowienia.Select("ZW_GIDNumer=" + ZWid + " and ZW_Lp=" + ZwLp))
            {
                bool centrala = true;
                if (zwRow.Filia_ID != Math.Abs(Settings.Default.NumerCentrali))
                { centrala = false; }

                if (ZW.recznieRezerwujZasob(zwRow, centrala))
                {
                    return;
                }
                ZW.uzgodnijMagazynDostawyIZam(zwRow);
                if ((zwRow.Twr_Typ == "B") || (zwRow.Twr_Typ =="P"))
                {
                    dsWymiary wymiary;
                    if (centrala)
                    {
                        wymiary = new dsWymiary(XS.conn, zwRow.ZS_GIDNumer, XLSession.ZWTyp, zwRow.ZS_NumerDachu);
                    }
                    else
                    {
                        wymiary = new dsWymiary(XS.conn, zwRow.ZW_GIDNumer, XLSession.ZWTyp, zwRow.ZW_NumerDachu);
                    }
                    if (wymiary != null)
                    {
                        if (wymiary.Wymiary.Count > 0)
                        {
                            foreach (dsWymiary.WymiaryRow r in wymiary.Wymiary)
                            {
                                if (centrala)
                                {
                                    ZW.rezerwujZasoby(r.RezNumer, r.RezTyp, zwRow.PW_DST_GIDNumer, zwRow.PW_Mag_GIDNumer);
                                }
                                else
                                {
                                    ZW.rezerwujZasoby(r.RezNumer, r.RezTyp, zwRow.PW_DST_GIDNumer, zwRow.PW_Mag_GIDNumer);
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (centrala)
                    {
                        ZW.rezerwujZasoby(zwRow.ZS_RezGIDNumer, zwRow.ZS_RezGIDTyp, zwRow.PW_DST_GIDNumer, zwRow.PW_Mag_GIDNumer);        
                    }
                    else
                    {
                        ZW.rezerwujZasoby(zwRow.ZW_RezGIDNumer, zwRow.ZW_RezGIDTyp, zwRow.PW_DST_GIDNumer, zwRow.PW_Mag_GIDNumer);        
                    }
                }
            }


        }

        /// <summary>
        /// With isZW, the reservation number and type are first looked up by source number and
        /// position, with RezTyp carrying the position. A failed lookup shows a message and keeps
        /// the values given. Returns false when either number is 0 or when attaching the delivery
        /// fails.
        /// </summary>
        public static bool rezerwujZasoby(int RezGid, int RezTyp, int DstGid, int MagId, int ileDni = 0, bool isZW = false)
        {
            if (isZW)
            {
                SqlDataAdapter adapter = new SqlDataAdapter("select Rez_GIDNumer Numer, Rez_GIDTyp Typ from CDN.Rezerwacje where Rez_ZRDNumer = @RezGID and Rez_ZRDLp = @Lp",XS.connList[getIdPolaczenia()]);

                SqlParameter RezGIDA = new SqlParameter("@RezGID", SqlDbType.Int);
                RezGIDA.Value = RezGid;
                adapter.SelectCommand.Parameters.Add(RezGIDA);

                SqlParameter LpA = new SqlParameter("@Lp", SqlDbType.Int);
                LpA.Value = RezTyp;
                adapter.SelectCommand.Parameters.Add(LpA);

                dsDostawy dane = new dsDostawy();
                try
                {
                    adapter.Fill(dane.IDs);
                }catch(Exception er)
                {
                    MessageBox.Show("Problem z ustaleniem nr Rezerwacji rezerwacji");

                }
                if (dane.IDs.Count > 0)
                {
                    RezGid = dane.IDs[0].Numer;
                    RezTyp = dane.IDs[0].Typ;
                
                }
            }
            if ((RezGid != 0) && (DstGid != 0)) 
           { 
                // The reservation type and both dates are set before the delivery is attached: the
                // dates to today plus ileDni (ERP day numbers count from 1800-12-28), or to a fixed
                // far date without ileDni. An update error is shown, but attaching still goes ahead.
                SqlCommand com = new SqlCommand("update CDN.Rezerwacje set Rez_Typ = 1 , Rez_DataWaznosci = @Data, Rez_DataRezerwacji = @Data where Rez_GIDNumer = @RezGID" ,XS.connList[getIdPolaczenia()]);
                SqlParameter RezGIDA = new SqlParameter("@RezGID", SqlDbType.Int);
                RezGIDA.Value = RezGid;
                com.Parameters.Add(RezGIDA);
                SqlParameter Data = new SqlParameter("@Data", SqlDbType.Int);
                Data.Value = ileDni > 0 ? (DateTime.Today.AddDays(ileDni) - new DateTime(1800, 12, 28)).Days : 93890;
                com.Parameters.Add(Data);
                try
                {
                    com.ExecuteScalar();
                }
                catch (Exception er)
                {
                    MessageBox.Show("Problem z aktualizacją rezerwacji");
                }

                XLRezDstInfo_20171 RezInfo = new XLRezDstInfo_20171();
                RezInfo.Wersja =XLSession.ApiWersja;

                RezInfo.GIDTyp = RezTyp;
                RezInfo.GIDFirma = XS.getGIDFirma();
                RezInfo.GIDNumer = RezGid;
                RezInfo.DstFirma = XS.getGIDFirma();
                RezInfo.DstTyp = XLSession.DSTAPITyp;
                RezInfo.DstNumer = DstGid;
                RezInfo.MagNumer = MagId;

                int RezId = 0;
                if (global::cdn_api.cdn_api.XlDodajZasobDoRezerwacji(XS.sesja, ref RezId, RezInfo) != 0)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

    }
}
