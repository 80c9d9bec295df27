/*
 * Manages production orders held in this typed dataset and pairs each order with the raw materials
 * used for it. Order rows (ZW) are registered on the server through a stored procedure and copied
 * into pairing rows (ZWPary), together with packages (Paczki), foil and felt lengths and extra
 * materials; material rows (SurPary) are then attached to each pairing. Quantity edits flow
 * through ZmienSurParyIloscZW, ZmienSurParyIloscSur and ZmienSurParyIloscRW, which recompute the
 * order status and the material summary. The selection is kept in currentZWPara and
 * currentSurPara, and DodajZW and DodajSUR both set zapisane to false. Pairs reach CDN.ZWPary only
 * when trybParowanie is set, and settlement data only when trybRozliczanie is set and the pair
 * already has a database id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using polanski_lib;
using System.Collections;

namespace PulpitLogistyka
{
    /// <summary>
    /// klasa danych wykorzystywana w podstawie do zarządzania zleceniami na produkcję
    /// </summary>
    public partial class dsZW
    {
        /// <summary>
        /// Registers one order line on the server through CDN.DodajZWProukcja. It passes the
        /// session order type, the row's number, line, roof number, item, quantity, foil and felt
        /// text, the process id and type, and the warehouse; the literal 0 is the twelfth
        /// positional argument. Any nonzero result is stored in row.ZWRId as its absolute value, so
        /// -57 and 57 both give 57, while the signed value is returned. On an exception a message
        /// box is shown, 0 is returned and ZWRId is left unchanged.
        /// </summary>
        public
        int pobierzZWNaProdukcje(ZWRow row, int PrcGID, int PrcTyp)
        {
            XLSession.XS.polaczSQL();
            SqlCommand sqlC = new SqlCommand("exec [CDN].[DodajZWProukcja] @ZamTyp, @ZamNumer, @ZamLp , @ZamDach, @ZamTwr , @ZamTwrTyp,@ZamIlosc , @ZamFolia, @ZamFilc ,@PrcProd, @PrcProdTyp, 0, @ZwR_MagKOD ,@ZwR_MagNumer", XLSession.XS.conn);

            // DbType is not SqlDbType, so this call binds to the (name, value) constructor; the
            // parameter type is then inferred from the Value assigned on the next line.
            SqlParameter p0 = new SqlParameter("@ZamTyp", DbType.Int32);
            p0.Value = XLSession.ZWTyp;
            sqlC.Parameters.Add(p0);
            SqlParameter p1 = new SqlParameter("@ZamNumer", DbType.Int32);
            p1.Value = row.ZWNumer;
            sqlC.Parameters.Add(p1);
            SqlParameter p2 = new SqlParameter("@ZamDach", DbType.Int32);
            p2.Value = row.ZWNumerDachu;
            sqlC.Parameters.Add(p2);

            SqlParameter p3 = new SqlParameter("@ZamLp", DbType.Int32);
            p3.Value = row.ZWLp;
            sqlC.Parameters.Add(p3);

            SqlParameter p4 = new SqlParameter("@ZamTwr", DbType.Int32);
            p4.Value = row.TwrNumer;
            sqlC.Parameters.Add(p4);

            // Uses the (name, value) constructor, so the SQL type is inferred from the runtime
            // type of row.TwrTyp.
            SqlParameter p5 = new SqlParameter("@ZamTwrTyp", row.TwrTyp);
            sqlC.Parameters.Add(p5);

            SqlParameter p6 = new SqlParameter("@ZamIlosc", DbType.Decimal);
            p6.Value = row.ZWIlosc;
            sqlC.Parameters.Add(p6);
            // The foil and felt columns go to the procedure as raw text. DodajZW converts the same
            // text to booleans.
            SqlParameter p7 = new SqlParameter("@ZamFolia", row.ZWFolia);
            sqlC.Parameters.Add(p7);
            SqlParameter p8 = new SqlParameter("@ZamFilc",  row.ZWFilc);
            sqlC.Parameters.Add(p8);
            SqlParameter p9 = new SqlParameter("@PrcProd", DbType.Int32);
            p9.Value = PrcGID;
            sqlC.Parameters.Add(p9);
            SqlParameter p10 = new SqlParameter("@PrcProdTyp", DbType.Int32);
            p10.Value = PrcTyp;
            sqlC.Parameters.Add(p10);
            

            SqlParameter p11 = new SqlParameter("@ZwR_MagKOD",  row.MagKOD);
            sqlC.Parameters.Add(p11);

            SqlParameter p12 = new SqlParameter("@ZwR_MagNumer",SqlDbType.Int);
            p12.Value = row.MagNumer;
            sqlC.Parameters.Add(p12);


            int ret = 0;
            try
            {
                // A null scalar makes the cast throw inside the try, so it ends the same way as a
                // failed call, with ret still 0.
                ret = (int)sqlC.ExecuteScalar();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd podczas dodawania rozliczenia wyjątek "+ex.ToString());
           }
            // Zero means either failure or no id returned; in both cases the row's existing id is
            // kept.
            if (ret != 0)
            {
                row.ZWRId = Math.Abs(ret);
            }

            return ret;
        }

        /// <summary>
        /// Registers every ZW row with the same process. The per-row results are discarded, so
        /// failures surface only as message boxes.
        /// </summary>
        public
        void pobierzZWNaProdukcje(int PrcGID,int PrcTyp)
        {
            foreach (dsZW.ZWRow row in this.ZW.Rows)
            {
                pobierzZWNaProdukcje(row, PrcGID, PrcTyp);
            }
        }



        /// <summary>
        /// Recalculates material and stock quantities, but only after sprawdzParowanie passes.
        /// Otherwise it shows a message, changes nothing and returns false.
        /// </summary>
        public
        bool przeliczStany()
        {
            bool rtrn = true;
            
            if (!sprawdzParowanie())
            {
                MessageBox.Show("Najpierw musisz porawić ilości w parowaniu");
                rtrn = false;
            }
            

            if (rtrn)
            {
                // The order matters: the material summary is built first, and stock levels and the
                // adjustments below work on that summary before the unspecified-material fill and
                // the foil load.
                podsumujSurowiec();

                pobierzStanySurowcow();

                // The two adjustment steps run only when the Produkcja_DlaBrakowTworzPW setting is
                // false.
                if (!Properties.Settings.Default.Produkcja_DlaBrakowTworzPW)
                    dostosujIloscRWdlaBrakujacychSurowcow();

                uzupelnijSurNieokreslonym();

                pobierzFolie();
                if (!Properties.Settings.Default.Produkcja_DlaBrakowTworzPW)
                    dostosujIloscBrakujacychElementów();
            }
            return rtrn;
        }

        /// <summary>
        /// Totals all SurPary rows of this order: the assigned order quantity into a local, and the
        /// material and RW quantities into SumIlSur and SumRW. For units other than kg, the status
        /// compares the assigned total with the order quantity: 0 when equal, -1 when over, 1 when
        /// under. For example, an order of 10 with pairs of 4 and 4 gives 8 and status 1.
        /// </summary>
        public
        int sprawdzIloscZWPary(ZWParyRow row)
        {
            decimal ilsur = 0;
            row.SumIlSur = 0;
            row.SumRW = 0;
            SurParyRow[] rws = this.SurPary.Select("ZWId = " + row.ZWId) as SurParyRow[];
            foreach (SurParyRow rw in rws)
            {
                ilsur = ilsur + rw.ZWIlosc;
                row.SumIlSur += rw.SurIlosc;
                row.SumRW += rw.RWIlosc;
            }
            // The unit test is an exact, case-sensitive match on "kg". For kg orders the order
            // quantity follows the materials instead of being checked against them.
            if (row.TwrJM != "kg")
            {
                if (ilsur == row.ZWIlosc)
                    row.Status = 0;
                else if (ilsur > row.ZWIlosc)
                    row.Status = -1;
                else if (ilsur < row.ZWIlosc)
                    row.Status = 1;
            }
            else
            {
                row.Status = 0;
                // The kg order takes the assigned total as its new quantity, and its packages are
                // rebuilt.
                zmieńIloscZW(row, ilsur);
            }
            return row.Status;
        }

        /// <summary>
        /// Replaces the pairing's quantity, flags the change with ZmianaIlosc = 1, and rebuilds its
        /// packages. After UsunPaczki, one package for the whole quantity is added. Its number is
        /// "FM_" plus the full order number when the customer code starts with "PELLERA", and
        /// otherwise the full number, "_" and the customer code.
        /// </summary>
        public
        void zmieńIloscZW(ZWParyRow row, decimal ilosc)
        {
  
            row.ZWIlosc = ilosc;
            row.ZmianaIlosc = 1;

            this.UsunPaczki(row.ZWId);
            // A new package is added only if UsunPaczki left no package with this document id.
            if (Paczki.Select("DokId =" + row.ZWId).Length == 0)
            {
                PaczkiRow pRow = Paczki.NewPaczkiRow();
                pRow.Ilość = ilosc;
                if (row.KntKod.StartsWith("PELLERA"))
                    pRow.NrPaczki = "FM_" + row.ZWNumerPelny;
                else
                    pRow.NrPaczki = row.ZWNumerPelny + "_" + row.KntKod;
                pRow.DokId = row.ZWId;
                Paczki.AddPaczkiRow(pRow);
            }

        }

        /// <summary>
        /// Stores in the field magZ the single source warehouse shared by all pairings, or
        /// "&lt;nieokreślony&gt;" at the first mismatch, and returns true when one warehouse is
        /// shared. With no pairings, magZ stays empty and the result is true. Leading rows with an
        /// empty code are skipped, because magZ is re-seeded while it is still empty.
        /// </summary>
        public
        bool sprawdzMagZrodlowy()
        {
            magZ = string.Empty;
            foreach (ZWParyRow row in ZWPary)
            {
                if (string.IsNullOrEmpty(magZ))
                    magZ = row.MagKOD;
                if (magZ != row.MagKOD)
                {
                    magZ = "<nieokreślony>";
                    break;
                }
            }
            return magZ != "<nieokreślony>";
        }

        /// <summary>
        /// Acts only in settlement mode. Every pairing whose warehouse differs from newMag is
        /// switched, and magZ is then recomputed. In other modes nothing changes.
        /// </summary>
        public
        void zmienMagZdr(string newMag)
        {
            if (trybRozliczanie)
            {
                foreach (ZWParyRow row in ZWPary.Select("MagKOD <> '" + newMag + "'"))
                {
                    dsZW.ZmienMagazynZdrZWParyRow(newMag, row);
                }
                sprawdzMagZrodlowy();
            }
        }

        /// <summary>
        /// Changes the source warehouse on the server first and on the row second. If
        /// ZamMagZrodlowy throws, the row keeps its old code. Rows that already match are skipped.
        /// </summary>
        public static
        void ZmienMagazynZdrZWParyRow(string newMag, dsZW.ZWParyRow pozycjaRow)
        {
            if (pozycjaRow.MagKOD != newMag)
            {
                PulpitLogistyka.ZW.ZamMagZrodlowy(pozycjaRow.ZWNumer, pozycjaRow.ZWLp, newMag);
                pozycjaRow.MagKOD = newMag;
            }
        }

        /// <summary>
        /// Returns the pairing for zrow.ZWRId, creating it when none exists. A new pairing copies
        /// the order fields and turns the felt and foil text into flags that are true when the
        /// trimmed, upper-cased text starts with "TAK". It then computes foil lengths, adds a
        /// package and adds the extra materials. Found or new, the pairing becomes currentZWPara
        /// and zapisane is set to false.
        /// </summary>
        public
        ZWParyRow  DodajZW(dsZW.ZWRow zrow)
        {
            dsZW.ZWParyRow zwp = null;
            try
            {
                // An empty Select makes [0] throw. The empty catch turns that into "not found",
                // leaving zwp null.
                zwp = (dsZW.ZWParyRow)ZWPary.Select("ZWId = " + zrow.ZWRId)[0];
            }
            catch (Exception ex)
            {
            }

            if (zwp == null)
            {
                dsZW.ZWParyRow zwpRow = ZWPary.NewZWParyRow();
                zwpRow.ZWId = zrow.ZWRId;
                zwpRow.ZWNumer = zrow.ZWNumer;
                zwpRow.ZWLp = zrow.ZWLp;
                zwpRow.ZWNumerDachu = zrow.ZWNumerDachu;
                zwpRow.ZWNumerPelny = zrow.ZWNumerPelny;
                zwpRow.TwrNumer = zrow.TwrNumer;
                zwpRow.TwrKod = zrow.TwrKod;
                zwpRow.TwrNazwa = zrow.TwrNazwa;
                zwpRow.TwrJM = zrow.TwrJM;
                zwpRow.TwrKg = zrow.TwrKg;
                zwpRow.ZWIlosc = zrow.ZWIlosc;
                zwpRow.TwrWaga = zrow.TwrWaga;
                zwpRow.TwrTyp = zrow.TwrTyp;
                zwpRow.ZWEAN = zrow.ZWEAN;
                zwpRow.ZWMb = zrow.ZWMb;
                zwpRow.ZWFilc = zrow.ZWFilc.Trim().ToUpper().StartsWith("TAK");
                zwpRow.ZWFolia = zrow.ZWFolia.Trim().ToUpper().StartsWith("TAK");
                // Foil is forced for type "S" items whose code does not start with BL.DFIM., and
                // for any code starting with BL.PL. The text flag is ignored in those cases.
                if (((!zrow.TwrKod.StartsWith("BL.DFIM.")) && (zrow.TwrTyp.Equals("S"))) || (zrow.TwrKod.StartsWith("BL.PL.")))
                    zwpRow.ZWFolia = true;
                // Runs before the row is added to ZWPary. It relies only on the fields already
                // copied, including ZWId from above.
                policzMBFoli(zwpRow);
               
                zwpRow.TwrPrzelicznikPS = zrow.TwrPrzelicznikPS;
                zwpRow.MagKOD = zrow.MagKOD;
                zwpRow.MagNumer = zrow.MagNumer;
                zwpRow.ZSNumer = zrow.ZSNumer;
                zwpRow.ZSLp = zrow.ZSLp;
                zwpRow.FiliaId = zrow.FiliaId;
                zwpRow.KntNumer = zrow.KntNumer;
                zwpRow.KntKod = zrow.KntKod;
                ZWPary.AddZWParyRow(zwpRow);


                // Unlike zmieńIloscZW, the package number here is always the full order number,
                // "_" and the customer code.
                if (Paczki.Select("DokId =" + zwpRow.ZWId).Length == 0)
                {
                    PaczkiRow pRow = Paczki.NewPaczkiRow();
                    pRow.Ilość = zwpRow.ZWIlosc;
                    pRow.NrPaczki = zwpRow.ZWNumerPelny + "_" + zwpRow.KntKod;
                    pRow.DokId = zwpRow.ZWId;
                    Paczki.AddPaczkiRow(pRow);
                }
                // Runs after the pairing is added, so the extra elements are tied to its ZWId.
                policzDodatkowySurowiec(zwpRow);
                zwp = zwpRow;
            }
            currentZWPara = zwp;
            zapisane = false;
            return zwp;
        }

        /// <summary>
        /// Returns true when the item code starts with "BL.W". policzDodatkowySurowiec uses this to
        /// decide whether extra materials apply.
        /// </summary>
        public static bool czyWarstwowa(string kod)
        {
            return kod.StartsWith("BL.W");
        }


        /// <summary>
        /// Applies only to items whose code passes czyWarstwowa. The table is cleared and refilled
        /// from the configured query for this item, and only its first row is used. Two material
        /// elements are added, each with a per-metre factor multiplied by ZWMb; a factor of 0.5 and
        /// 12 m gives 6. The element summary is then rebuilt.
        /// </summary>
        private 
        void policzDodatkowySurowiec(dsZW.ZWParyRow para)
        {
            if (para != null)
            {
                if (czyWarstwowa(para.TwrKod))
                {
                    // Clearing first keeps rows loaded for an earlier item from being read as this
                    // item's data.
                    DodatkowySurowiec.Clear();
                    SqlDataAdapter da = new SqlDataAdapter(Properties.Settings.Default.Query_Rozliczanie_DodSurTwr + " where Twr_GIDNumer=" + para.TwrNumer, XLSession.XS.conn);
                    da.Fill(DodatkowySurowiec);
                    if (DodatkowySurowiec.Count > 0)
                    {
                        DodatkowySurowiecRow dsurRow = DodatkowySurowiec[0];
                        decimal ilosur = dsurRow.Sur2_PrzelicznikMb * para.ZWMb;
                        dodajElement(TypElementu.Surowiec, 0, dsurRow.Sur2_Kod, "", ilosur, para.ZWId);
                        ilosur = dsurRow.Sur3_PrzelicznikMb * para.ZWMb;
                        dodajElement(TypElementu.Surowiec, 0, dsurRow.Sur3_Kod, "", ilosur, para.ZWId);
                        podsumujElementy(true);
                    }
                }
            }

        }

        /// <summary>
        /// Derives foil and felt lengths from the order's running metres. Foil goes to RAL or MAT
        /// according to sprawdzKolor, and a colour that is neither gets no foil length. Codes
        /// containing ".OC." or ".AC." cancel foil entirely. Each positive length is then passed to
        /// UstawFolie with the pairing id.
        /// </summary>
        private
        void policzMBFoli(dsZW.ZWParyRow zRow)
        {
            
            
            if (zRow.ZWFilc || zRow.ZWFolia)
            {
                if (zRow.ZWFolia)
                {
                    KolrBlacha kb = sprawdzKolor(zRow.TwrKod);
                    if (kb == KolrBlacha.Ral)
                    {
                        zRow.FoliaRalMB = zRow.ZWMb;
                    }
                    else if (kb == KolrBlacha.Mat)
                        zRow.FoliaMatMB = zRow.ZWMb;

                    //Obce, Antykorozja nie ma folii ochronnej
                    if (zRow.TwrKod.Contains(".OC.") || zRow.TwrKod.Contains(".AC."))
                    {
                        zRow.ZWFolia = false;
                        zRow.FoliaMatMB = 0;
                        zRow.FoliaRalMB = 0;
                    }
                }
                if (zRow.ZWFilc)
                {
                    zRow.FilcMB = zRow.ZWMb;
                }

                if (zRow.FoliaMatMB > 0)
                {
                    UstawFolie(zRow.FoliaMatMB, Folia.MAT, zRow.ZWId);
                }
                if (zRow.FoliaRalMB > 0)
                {
                    UstawFolie(zRow.FoliaRalMB, Folia.RAL, zRow.ZWId);
                }
                if (zRow.FilcMB > 0)
                {
                    UstawFolie(zRow.FilcMB, Folia.FILC, zRow.ZWId);

                }

            }
        }

        /// <summary>
        /// Returns the pair for this order, material GID and SurDst, creating it when none exists.
        /// The first specified material of an order takes the full order quantity, with the item
        /// weight as norm and material quantity. Later materials, and any unspecified coil, start
        /// at zero; the later specified ones then receive the remaining quantity. The row is added
        /// only when the codes are compatible; otherwise a message is shown and null is returned.
        /// zapisane is set to false even when nothing is added.
        /// </summary>
        public
        SurParyRow DodajSUR(SurowceRow sRow, ZWParyRow zrow)
        {

            dsZW.SurParyRow par = null;
            if ((sRow != null) && (zrow != null))
            {
                try
                {
                    par = (dsZW.SurParyRow)SurPary.Select("ZWId = " + zrow.ZWId + " and SurGID =" + sRow.SurGID + " and SurDst = " + sRow.SurDst)[0];
                }
                catch (Exception ex)
                {
                }
                if (par == null)
                {
                

                    SurParyRow surPRow = SurPary.NewSurParyRow();
                    surPRow.SurGID = sRow.SurGID;
                    surPRow.SurDst = sRow.SurDst;
                    surPRow.SurCecha = sRow.SurCecha;
                    surPRow.SurJM = sRow.SurJM;
                    surPRow.SurEAN = sRow.SurEAN;
                    surPRow.SurNazwa = sRow.SurNazwa;
                    surPRow.SurTyp = sRow.SurTyp;
                    surPRow.SurKod = sRow.SurKod;
                    surPRow.ZWId = zrow.ZWId;

                    // The count runs before the new row is added, so it sees only pairs that
                    // already exist for the order.
                    if (SurPary.Select("ZWId = " + zrow.ZWId).Length > 0 || czyKragNieokreslony(surPRow))
                    {
                        surPRow.ZWIlosc = 0;
                        surPRow.ZWNorma = 0;
                        surPRow.SurIlosc = 0;
                        if (!czyKragNieokreslony(surPRow))
                            uzuplnijIlosZW(surPRow);
                    }
                    else
                    {
                        surPRow.ZWIlosc = zrow.ZWIlosc;
                        surPRow.ZWNorma = zrow.TwrWaga;
                        surPRow.SurIlosc = zrow.TwrWaga;
                    }
                    // Runs after the quantity fill. For codes not starting with "KR.", it
                    // overwrites the norm, the ratio and any material quantity set above with 1.
                    surPRow.NormaRalna = zrow.TwrKg;
                    if (!sRow.SurKod.StartsWith("KR."))
                    {
                        surPRow.ZWNorma = 1;
                        surPRow.SurIlosc = 1;
                        surPRow.NormaRalna = 1;
                    }

                    if (sprawdzZgodnoscKodow(zrow, surPRow))
                    {
                        SurPary.AddSurParyRow(surPRow);
                        par = surPRow;
                    }
                    else
                    {
                        MessageBox.Show("Nie dopuszczalna niezgodność surowca z wyrobem " + surPRow.Info);
                    }
                }
                // When both arguments are given, the selection is replaced even if the result is
                // null.
                currentSurPara = par;
               
            }
            zapisane = false;
            return par;
        }


        /// <summary>
        /// Compares the product and material codes attribute by attribute after parsing both with
        /// dsKregi.KodTable. Every difference is listed in surRow.Info, but a difference rejects
        /// the pair only when the Rozliczenie_StopienDozwolonejRozniceSurowcaIWyrobu setting is
        /// below that attribute's threshold. The thresholds run from 1 for zinc to 7 for width. For
        /// example, a setting of 3 tolerates differences in zinc, grade and mill but rejects
        /// colour, thickness, material or width.
        /// </summary>
        public bool sprawdzZgodnoscKodow(dsZW.ZWParyRow zwRow, dsZW.SurParyRow surRow)
        {
            bool rtrn = true;
            // Placeholder, default and waste materials skip the check. They are always accepted
            // and their Info is left unchanged.
            if (!(surRow.SurKod.Contains("NIEOKRESLONY") || surRow.SurNazwa.Contains("domyślny") || surRow.SurKod.Contains("ODPAD")))
            {
                Hashtable tZ = dsKregi.KodTable(zwRow.TwrKod);
                Hashtable tS = dsKregi.KodTable(surRow.SurKod);
                string opis = string.Empty;
                if (tZ["CYNK"].ToString() != tS["CYNK"].ToString())
                {
                    opis = "powłoką cynku ";
                      if (Properties.Settings.Default.Rozliczenie_StopienDozwolonejRozniceSurowcaIWyrobu < 1)
                      {
                        rtrn = false;
                      }
                }
                if (tZ["GATUNEK"].ToString() != tS["GATUNEK"].ToString())
                {
                    opis += " gatunkiem ";
                     if (Properties.Settings.Default.Rozliczenie_StopienDozwolonejRozniceSurowcaIWyrobu < 2)
                      {
                        rtrn = false;
                      }
                }
                

                if (tZ["HUTA"].ToString() != tS["HUTA"].ToString())
                {
                    opis +=" hutą ";
                     if (Properties.Settings.Default.Rozliczenie_StopienDozwolonejRozniceSurowcaIWyrobu < 3)
                      {
                        rtrn = false;
                      }
                }
                if (tZ["KOLOR"].ToString() != tS["KOLOR"].ToString())
                {
                    opis += " kolorem ";
                     if (Properties.Settings.Default.Rozliczenie_StopienDozwolonejRozniceSurowcaIWyrobu < 4)
                      {
                        rtrn = false;
                      }
                }
                if (tZ["GRUBOSC"].ToString() != tS["GRUBOSC"].ToString())
                {
                    opis += " grubością ";
                     if (Properties.Settings.Default.Rozliczenie_StopienDozwolonejRozniceSurowcaIWyrobu < 5)
                      {
                        rtrn = false;
                      }
                }

                if (tZ["MATERIAL"].ToString() != tS["MATERIAL"].ToString())
                {
                    opis += " materiałem ";
                     if (Properties.Settings.Default.Rozliczenie_StopienDozwolonejRozniceSurowcaIWyrobu < 6)
                      {
                        rtrn = false;
                      }
                }
                if (tZ["SZEROKOSC"].ToString() != tS["SZEROKOSC"].ToString())
                {
                    opis += " szerokością ";
                     if (Properties.Settings.Default.Rozliczenie_StopienDozwolonejRozniceSurowcaIWyrobu < 7)
                      {
                        rtrn = false;
                      }
                }
                opis = opis.Trim();
                if (opis.Length > 0)
                {
                    opis = "Wskazany surowiec z wyrobiem różni się :" + opis;
                }
                else
                 {
                     opis = "Surowiec całkowicie zgodny z wyrobem";
                 }
                surRow.Info = opis;
            }

            return rtrn;
        }

        /// <summary>
        /// Gives the pair the order quantity not yet covered. It subtracts the ZWIlosc of the
        /// order's pairs whose SurDst differs from this row's, and clamps the result at zero. For
        /// example, 10 − (6 + 5) = −1 becomes 0. The value is then applied through
        /// ZmienSurParyIloscZW.
        /// </summary>
        public
        void uzuplnijIlosZW(dsZW.SurParyRow sRow)
        {
            decimal ilosc = 0;
            decimal alreadySet = 0;
            dsZW.ZWParyRow zRow = null;
            try
            {
                zRow = (dsZW.ZWParyRow)ZWPary.Select("ZWId = " + sRow.ZWId)[0];
            }
            catch (Exception ex)
            {
            }
            foreach (dsZW.SurParyRow spRow in SurPary.Select("ZWId = " + sRow.ZWId + " and SurDst <> " + sRow.SurDst))
            {
                alreadySet += spRow.ZWIlosc;
            }
            ilosc = zRow.ZWIlosc - alreadySet;
            if (ilosc < 0)
                ilosc = 0;
            ZmienSurParyIloscZW(sRow, ilosc);
        }

        /// <summary>
        /// Sets the order quantity covered by a material pair; unspecified coils are ignored. The
        /// norm becomes quantity × TwrKg. For units other than kg, the material quantity becomes
        /// quantity × NormaRalna, or the norm when that ratio is zero; for example, 4 pieces at a
        /// ratio of 2.5 give 10. For kg orders the material quantity is left as it was.
        /// </summary>
        public
        void ZmienSurParyIloscZW(SurParyRow sRow, decimal nowaIlosc)
        {


            if (!czyKragNieokreslony(sRow))
            {

                dsZW.ZWParyRow zRow = null;
                try
                {
                    zRow = (dsZW.ZWParyRow)ZWPary.Select("ZWId = " + sRow.ZWId)[0];
                }
                catch (Exception ex)
                {
                }
                if (zRow != null)
                {
                    sRow.ZWIlosc = nowaIlosc;

                    sRow.ZWNorma = sRow.ZWIlosc * zRow.TwrKg;
                    if (zRow.TwrJM != "kg")
                    {
                        if (sRow.NormaRalna != 0)
                            sRow.SurIlosc = sRow.ZWIlosc * sRow.NormaRalna;
                        else
                            sRow.SurIlosc = sRow.ZWNorma;
                    }
                }

                // Refreshes the order's totals and status, then the overall material summary, so
                // edits show up in both.
                sprawdzIloscZWPary(zRow);
                podsumujSurowiec();
            }
        }

        /// <summary>
        /// Sets the material quantity and derives the ratio as material over order quantity, for
        /// example 12 / 4 = 3. The ratio is kept when the order quantity is zero, which avoids
        /// dividing by zero. Only the material summary is rebuilt here, not the order status.
        /// </summary>
        public
        void ZmienSurParyIloscSur(SurParyRow sRow, decimal nowaIlosc)
        {

            if (!czyKragNieokreslony(sRow))
            {

                dsZW.ZWParyRow zRow = null;
                try
                {
                    zRow = (dsZW.ZWParyRow)ZWPary.Select("ZWId = " + sRow.ZWId)[0];
                }
                catch (Exception ex)
                {
                }
                if (zRow != null)
                {
                    sRow.SurIlosc = nowaIlosc;
                   

                        if (sRow.ZWIlosc != 0)
                            sRow.NormaRalna = nowaIlosc / sRow.ZWIlosc;
                   
                }

                
                podsumujSurowiec();
            }
        }

        /// <summary>
        /// Stores the RW quantity with no unspecified-coil check and no parent lookup, then
        /// rebuilds the summary.
        /// </summary>
        public
        void ZmienSurParyIloscRW(SurParyRow sRow, decimal nowaIlosc)
        {
                sRow.RWIlosc = nowaIlosc;
           

            podsumujSurowiec();
        }


        /// <summary>
        /// Resolves a tree selection into the current pairing and material pair. GID is first tried
        /// as an order id. It is then resolved into a material filter through resolveSurGID and
        /// resolveSurParaToFilter and limited to ParentGID. A matching material pair also replaces
        /// the order with its own parent, and unmatched lookups leave null, which clears that part
        /// of the selection.
        /// </summary>
        public void setCurrentSelection(ulong GID, long ParentGID)
        {
            dsZW.ZWParyRow zRow = null;
            try
            {
                zRow = (dsZW.ZWParyRow)ZWPary.Select("ZWId = " + GID)[0];
            }
            catch (Exception ex)
            {
            }
            dsZW.SurParyRow sRow = null;
            try
            {
                
                sRow = (dsZW.SurParyRow)SurPary.Select(resolveSurParaToFilter(resolveSurGID(GID)) + " and ZWId =" + ParentGID)[0];
            }
            catch (Exception ex)
            {
            }
            if (sRow != null)
            {
                try
                {
                    zRow = (dsZW.ZWParyRow)ZWPary.Select("ZWId = " + sRow.ZWId)[0];
                }
                catch (Exception ex)
                {
                }
            }
            if (currentSurPara != sRow)
                currentSurPara = sRow;
            if (currentZWPara != zRow)
                currentZWPara = zRow;
        }

        /// <summary>
        /// The selection is cleared even when usunSur returns false and the row stays.
        /// </summary>
        public
        void usunCurrentSur()
        {
            usunSur(currentSurPara);
            currentSurPara = null;
        }

        public
        bool usunSur(dsZW.SurParyRow surRow)
        {
            return usunSur(surRow,false);
        }

        /// <summary>
        /// Removes a material pair. Null input returns true. A pair with ZwP_Id &gt; 0 is deleted
        /// from the database only when it has no RW number or UsuwajRozliczone is set. A settled
        /// pair that is not forced is still removed locally but kept in the database. If the
        /// database delete fails, the local row stays and false is returned.
        /// </summary>
        public
        bool usunSur(dsZW.SurParyRow surRow, bool UsuwajRozliczone)
        {
            bool rtrn = true;
            if (surRow != null)
            {
                if (surRow.ZwP_Id > 0)
                {
                    if ( (surRow.RWNumer == 0) ||  UsuwajRozliczone)
                        rtrn = usunParaSql(surRow.ZwP_Id);
                }
                if (rtrn)
                    SurPary.Rows.Remove(surRow);
            }
            return rtrn;
        }

        /// <summary>
        /// Deletes one CDN.ZWPary row by id and returns the result of wykonajPolecenieSQL.
        /// </summary>
        public
        static
        bool usunParaSql(int ZwP_ID)
        {
            return XLSession.XS.wykonajPolecenieSQL(" delete CDN.ZWPary where ZwP_ID = " + ZwP_ID);
        }

        /// <summary>
        /// Saves a pair through CDN.ZWParuj, but only in pairing mode; otherwise it returns false.
        /// It sends the order id, quantities, material identity, the current user's GID and the
        /// end-of-coil flag as 1 or 0. The scalar result becomes ZwP_Id, and a null result stores
        /// 0. An exception or a failed connection returns false and leaves the id unchanged.
        /// </summary>
        public
        bool dodajPareDoBazy(dsZW.SurParyRow surRow)
        {
            bool rtrn = false;
            if (trybParowanie)
            {
                XLSession.XS.polaczSQL();
                SqlCommand sqlC = new SqlCommand("exec [CDN].[ZWParuj] @ZWRId ,@ZWilosc ,@SurGID ,@SurDst , @SurCehca,@SurIlosc,@RWIlosc ,@OpeId , @KoniecKregu", XLSession.XS.conn);
                SqlParameter p0 = new SqlParameter("@ZWRId", SqlDbType.Int);
                p0.Value = surRow.ZWId;
                sqlC.Parameters.Add(p0);
                SqlParameter p1 = new SqlParameter("@ZWilosc", SqlDbType.Decimal);
                p1.Value = surRow.ZWIlosc;
                sqlC.Parameters.Add(p1);
                SqlParameter p2 = new SqlParameter("@SurGID", SqlDbType.Int);
                p2.Value = surRow.SurGID;
                sqlC.Parameters.Add(p2);
                SqlParameter p3 = new SqlParameter("@SurDst", SqlDbType.Int);
                p3.Value = surRow.SurDst;
                sqlC.Parameters.Add(p3);

                SqlParameter p4 = new SqlParameter("@SurCehca", surRow.SurCecha);
                sqlC.Parameters.Add(p4);

                SqlParameter p5 = new SqlParameter("@SurIlosc", SqlDbType.Decimal);
                p5.Value = surRow.SurIlosc;
                sqlC.Parameters.Add(p5);

                SqlParameter p6 = new SqlParameter("@RWIlosc", SqlDbType.Decimal);
                p6.Value = surRow.RWIlosc;
                sqlC.Parameters.Add(p6);

                SqlParameter p7 = new SqlParameter("@OpeId", SqlDbType.Int);
                p7.Value = XLSession.XS.uzytkownicy.currentUser.GID;
                sqlC.Parameters.Add(p7);
                
                SqlParameter p8 = new SqlParameter("@KoniecKregu", SqlDbType.Int);
                if (surRow.KoniecKregu)
                {
                    p8.Value = 1;
                }
                else
                {
                    p8.Value = 0;
                }
                sqlC.Parameters.Add(p8);

                // Success is assumed from here. Only an exception or a failed connection turns it
                // back to false.
                rtrn = true;
                int ret = 0;
                if (XLSession.XS.polaczSQL())
                {
                    try
                    {
                        object oret = sqlC.ExecuteScalar();
                        if (oret != null)
                            ret = (int)oret;
                    }
                    catch (Exception ex)
                    {
                        rtrn = false;
                    }
                    if (rtrn)
                        surRow.ZwP_Id = ret;
                }
                else
                {
                    rtrn = false;
                }
            }
            return rtrn;
        }


        /// <summary>
        /// Writes settlement data for an already saved pair. It stores the RW quantity, the RW
        /// number, line and sub-line, the operator and the timestamp. It acts only in settlement
        /// mode and when ZwP_Id &gt; 0, and otherwise returns false.
        /// </summary>
        public
        bool dodajRozliczenieDlaPary(dsZW.SurParyRow surRow)
        {
            bool rtrn = false;

            if (trybRozliczanie)
            {
                if (surRow.ZwP_Id > 0)
                {
                    XLSession.XS.polaczSQL();
                    rtrn = true;

                    SqlCommand sqlC = new SqlCommand("update CDN.ZWPary set  ZwP_RWIlosc = @RWIlosc , ZwP_RWNumer = @RWNumer, ZwP_RwLp = @RWLp, ZwP_RwSubLp = @RWSubLp, ZwP_Ope = @OpeId , ZwP_TS = CURRENT_TIMESTAMP where ZwP_ID = @ZwP_ID;", XLSession.XS.conn);
                    SqlParameter p0 = new SqlParameter("@ZwP_ID", SqlDbType.Int);
                    p0.Value = surRow.ZwP_Id;
                    sqlC.Parameters.Add(p0);
                    SqlParameter p6 = new SqlParameter("@RWIlosc", SqlDbType.Decimal);
                    p6.Value = surRow.RWIlosc;
                    sqlC.Parameters.Add(p6);
                    SqlParameter pn = new SqlParameter("@RWNumer", SqlDbType.Int);
                    pn.Value = surRow.RWNumer;
                    sqlC.Parameters.Add(pn);
                    SqlParameter pl = new SqlParameter("@RWLp", SqlDbType.Int);
                    pl.Value = surRow.RWLp;
                    sqlC.Parameters.Add(pl);
                    SqlParameter psl = new SqlParameter("@RWSubLp", SqlDbType.Int);
                    psl.Value = surRow.RWSubLp;
                    sqlC.Parameters.Add(psl);
                    SqlParameter p7 = new SqlParameter("@OpeId", SqlDbType.Int);
                    p7.Value = XLSession.XS.uzytkownicy.currentUser.GID;
                    sqlC.Parameters.Add(p7);

                    int ret = 0;
                    // The UPDATE returns no result set, so the return value depends only on the
                    // connection and on whether the command throws.
                    if (XLSession.XS.polaczSQL())
                    {
                        try
                        {
                            object oret = sqlC.ExecuteScalar();
                            if (oret != null)
                            {
                                ret =  (int)oret;
                            }
                        }
                        catch (Exception ex)
                        {
                            rtrn = false;
                        }
                    }
                    else
                    {
                        rtrn = false;
                    }
                }
            }
            return rtrn;
        }

    }
}
