namespace PulpitLogistyka {
    
    
    public partial class dsZW : global::System.Data.DataSet {

        public bool dodajRozliczenieDlaParyZW(ZWParyRow zRow, int RWNumer)
        {
            bool retVal = false;
            if (this.trybRozliczanie && RWNumer > 0)
            {
                retVal = true;
                polanski_lib.XLSession.XS.polaczSQL();
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("update CDN.ZWRozlicz " +
                    "set " +
                    " ZamIlosc = @ZamIlosc " +
                    ",RWTyp = 1616, RWNumer = @RWNumer" +
                    ", PWTYP = 1617," +
                    "PWNumer = @PWNumer, PWLp = @PWLp " +
                    ",OpeRozlicz = @OpeId , TSRozlicz = CURRENT_TIMESTAMP " +
                    ", ZwR_FilcMb = @FilcMb , ZwR_FoliaRalMb = @RalMb" +
                    ", ZwR_FoliaMatMb = @MatMb, " +
                    " ZwR_MagKOD = @ZwR_MagKOD, ZwR_MagNumer = @ZwR_MagNumer " +
                    ",  ZwR_IloscPalet = @ZwR_IloscPalet , ZwR_IloscPaletDoRozl = @ZwR_IloscPalet" +
                    ", ZwR_CzasMin = @ZwR_CzasMin, " +
                    " ZwR_KolkiIlosc = @ZW_KolkiIlosc , ZwR_KolkiDlugosc = @ZW_KolkiDlugosc" +
                    " , ZwR_Gwarancja = @Gwarancja where ZWR_Id = @ZWRId;", polanski_lib.XLSession.XS.conn);
                System.Data.SqlClient.SqlParameter Zwr_id = new System.Data.SqlClient.SqlParameter("@ZWRId", System.Data.SqlDbType.Int);
                Zwr_id.Value = zRow.ZWId;
                cmd.Parameters.Add(Zwr_id);
                System.Data.SqlClient.SqlParameter zamilosc = new System.Data.SqlClient.SqlParameter("@ZamIlosc", System.Data.SqlDbType.Decimal);
                zamilosc.Value = zRow.ZWIlosc;
                cmd.Parameters.Add(zamilosc);
                System.Data.SqlClient.SqlParameter RWNumer1 = new System.Data.SqlClient.SqlParameter("@RWNumer", System.Data.SqlDbType.Int);
                RWNumer1.Value = RWNumer;
                cmd.Parameters.Add(RWNumer1);
                System.Data.SqlClient.SqlParameter PWNumer = new System.Data.SqlClient.SqlParameter("@PWNumer", System.Data.SqlDbType.Int);
                PWNumer.Value = zRow.PWNumer;
                cmd.Parameters.Add(PWNumer);
                System.Data.SqlClient.SqlParameter PWLP = new System.Data.SqlClient.SqlParameter("@PWLp", System.Data.SqlDbType.Int);
                PWLP.Value = zRow.PWLp;
                cmd.Parameters.Add(PWLP);
                System.Data.SqlClient.SqlParameter OpeID = new System.Data.SqlClient.SqlParameter("@OpeId", System.Data.SqlDbType.Int);
                OpeID.Value = polanski_lib.XLSession.XS.uzytkownicy.currentUser.GID;
                cmd.Parameters.Add(OpeID);
                System.Data.SqlClient.SqlParameter FilcMb = new System.Data.SqlClient.SqlParameter("@FilcMb", System.Data.SqlDbType.Decimal);
                FilcMb.Value = zRow.FilcMB;
                cmd.Parameters.Add(FilcMb);
                System.Data.SqlClient.SqlParameter RalMb = new System.Data.SqlClient.SqlParameter("@RalMb", System.Data.SqlDbType.Decimal);
                RalMb.Value = zRow.FoliaRalMB;
                cmd.Parameters.Add(RalMb);
                System.Data.SqlClient.SqlParameter MatMb = new System.Data.SqlClient.SqlParameter("@MatMb", System.Data.SqlDbType.Decimal);
                MatMb.Value = zRow.FoliaMatMB;
                cmd.Parameters.Add(MatMb);
                System.Data.SqlClient.SqlParameter MagKOD = new System.Data.SqlClient.SqlParameter("@ZwR_MagKOD", zRow.MagKOD);
                cmd.Parameters.Add(MagKOD);
                System.Data.SqlClient.SqlParameter ZwR_MagNumer = new System.Data.SqlClient.SqlParameter("@ZwR_MagNumer", System.Data.SqlDbType.Int);
                ZwR_MagNumer.Value = zRow.MagNumer;
                cmd.Parameters.Add(ZwR_MagNumer);
                System.Data.SqlClient.SqlParameter PaletyIlosc = new System.Data.SqlClient.SqlParameter("@ZwR_IloscPalet", System.Data.SqlDbType.Int);
                PaletyIlosc.Value = zRow.ZwR_IloscPalet;
                cmd.Parameters.Add(PaletyIlosc);
                System.Data.SqlClient.SqlParameter CzasMin = new System.Data.SqlClient.SqlParameter("@ZwR_CzasMin", System.Data.SqlDbType.Int);
                CzasMin.Value = zRow.ZwR_CzasMin;
                cmd.Parameters.Add(CzasMin);
                System.Data.SqlClient.SqlParameter KolkiIlosc = new System.Data.SqlClient.SqlParameter("@ZW_KolkiIlosc", System.Data.SqlDbType.Int);
                KolkiIlosc.Value = zRow.ZwR_KolkiIlosc;
                cmd.Parameters.Add(KolkiIlosc);
                System.Data.SqlClient.SqlParameter KolkiDlugosc = new System.Data.SqlClient.SqlParameter("@ZW_KolkiDlugosc", System.Data.SqlDbType.Int);
                KolkiDlugosc.Value = zRow.ZwR_KolkiDlugosc;
                cmd.Parameters.Add(KolkiDlugosc);
                System.Data.SqlClient.SqlParameter Gwarancja = new System.Data.SqlClient.SqlParameter("@Gwarancja", zRow.Gwarancja);
                cmd.Parameters.Add(Gwarancja);

                if (polanski_lib.XLSession.XS.polaczSQL())
                {
                    try
                    {
                        cmd.ExecuteScalar();
                    }
                    catch (System.Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("Błąd podczas uzupełniania rozliczenia " + ex.ToString());
                        retVal = false;
                    }
                }
                else
                {
                    retVal = false;
                }
            }
            return retVal;
        }
        public bool dodajPareZWBaza(ZWParyRow zRow)
        {
            bool retVal = false;
            if (this.trybParowanie)
            {
                retVal = true;
                polanski_lib.XLSession.XS.polaczSQL();
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("update CDN.ZWRozlicz set " +
                    " ZamIlosc = @ZamIlosc " +
                    ", ZwR_FilcMb = @FilcMb " +
                    ", ZwR_FoliaRalMb = @RalMb" +
                    ", ZwR_FoliaMatMb = @MatMb , " +
                    "ZwR_MagKOD = @ZwR_MagKOD, ZwR_MagNumer = @ZwR_MagNumer " +
                    ", ZwR_IloscPalet = @ZwR_IloscPalet , ZwR_IloscPaletDoRozl = @ZwR_IloscPalet " +
                    ", ZwR_CzasMin = @ZwR_CzasMin " +
                    ", ZwR_KolkiIlosc = @ZW_KolkiIlosc , ZwR_KolkiDlugosc = @ZW_KolkiDlugosc " +
                    ", ZwR_Gwarancja = @Gwarancja where ZWR_Id = @ZWRId;", polanski_lib.XLSession.XS.conn);
                System.Data.SqlClient.SqlParameter Zwr_id = new System.Data.SqlClient.SqlParameter("@ZWRId", System.Data.SqlDbType.Int);
                Zwr_id.Value = zRow.ZWId;
                cmd.Parameters.Add(Zwr_id);
                System.Data.SqlClient.SqlParameter zamilosc = new System.Data.SqlClient.SqlParameter("@ZamIlosc", System.Data.SqlDbType.Int);
                zamilosc.Value = zRow.ZWIlosc;
                cmd.Parameters.Add(zamilosc);
                System.Data.SqlClient.SqlParameter FilcMb = new System.Data.SqlClient.SqlParameter("@FilcMb", System.Data.SqlDbType.Decimal);
                FilcMb.Value = zRow.FilcMB;
                cmd.Parameters.Add(FilcMb);
                System.Data.SqlClient.SqlParameter RalMb = new System.Data.SqlClient.SqlParameter("@RalMb", System.Data.SqlDbType.Decimal);
                RalMb.Value = zRow.FoliaRalMB;
                cmd.Parameters.Add(RalMb);
                System.Data.SqlClient.SqlParameter MatMb = new System.Data.SqlClient.SqlParameter("@MatMb", System.Data.SqlDbType.Decimal);
                MatMb.Value = zRow.FoliaMatMB;
                cmd.Parameters.Add(MatMb);

                System.Data.SqlClient.SqlParameter MagKOD = new System.Data.SqlClient.SqlParameter("@ZwR_MagKOD", zRow.MagKOD);
                cmd.Parameters.Add(MagKOD);
                System.Data.SqlClient.SqlParameter ZwR_MagNumer = new System.Data.SqlClient.SqlParameter("@ZwR_MagNumer", System.Data.SqlDbType.Int);
                ZwR_MagNumer.Value = zRow.MagNumer;
                cmd.Parameters.Add(ZwR_MagNumer);
                System.Data.SqlClient.SqlParameter PaletyIlosc = new System.Data.SqlClient.SqlParameter("@ZwR_IloscPalet", System.Data.SqlDbType.Int);
                PaletyIlosc.Value = zRow.ZwR_IloscPalet;
                cmd.Parameters.Add(PaletyIlosc);
                System.Data.SqlClient.SqlParameter CzasMin = new System.Data.SqlClient.SqlParameter("@ZwR_CzasMin", System.Data.SqlDbType.Int);
                CzasMin.Value = zRow.ZwR_CzasMin;
                cmd.Parameters.Add(CzasMin);
                System.Data.SqlClient.SqlParameter KolkiIlosc = new System.Data.SqlClient.SqlParameter("@ZW_KolkiIlosc", System.Data.SqlDbType.Int);
                KolkiIlosc.Value = zRow.ZwR_KolkiIlosc;
                cmd.Parameters.Add(KolkiIlosc);
                System.Data.SqlClient.SqlParameter KolkiDlugosc = new System.Data.SqlClient.SqlParameter("@ZW_KolkiDlugosc", System.Data.SqlDbType.Int);
                KolkiDlugosc.Value = zRow.ZwR_KolkiDlugosc;
                cmd.Parameters.Add(KolkiDlugosc);
                System.Data.SqlClient.SqlParameter Gwarancja = new System.Data.SqlClient.SqlParameter("@Gwarancja", zRow.Gwarancja);
                cmd.Parameters.Add(Gwarancja);
                if (polanski_lib.XLSession.XS.polaczSQL())
                {
                    try
                    {
                        cmd.ExecuteScalar();
                    }
                    catch (System.Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("Błąd podczas uzupełniania parowania " +
                            ex.ToString());
                        retVal = false;
                    }

                }
                else
                {
                    retVal = false;
                }
            }
            return retVal;
        }

        public decimal mbJm(ZWParyRow zRow)
        {
            return zRow.ZWMb / zRow.ZWIlosc;

        }
        public void setWyrIlosc(decimal nowawartosc)
        {

        }
        public void usunZW(dsZW.ZWParyRow ZwRow)
        {
            if (this.trybParowanie && ZwRow != null)
            {
                foreach (SurParyRow sRow in SurPary.Select("ZWId = " + ZwRow.ZWId))
                {
                    this.usunSur(sRow);
                }
                ElementyRow[] eRows = (ElementyRow[])Elementy.Select("ZRE_DokId =" + ZwRow.ZWId);
                for (int i = eRows.Length - 1; i >= 0; i--)
                {
                    Elementy.Rows.Remove(eRows[i]);
                }
                //usunąc jeszcze paczki
                this.UsunPaczki(ZwRow.ZWId);

                ZWPary.Rows.Remove(ZwRow);
                podsumujElementy(true);
            }

        }
        private void UsunPaczki(int ZWId)
        {
            PaczkiRow[] pRows = (PaczkiRow[])Paczki.Select("DokId =" + ZWId);
            for (int i = pRows.Length - 1; i >= 0; i--)
            {
                Paczki.Rows.Remove(pRows[i]);
            }
        }
        public void usunCurrentZW()
        {
            if (this.trybParowanie)
            {
                this.usunZW(currentZWPara);
                currentZWPara = null;
            }
        }

        public void SprawdźPaczki()
        {
            foreach (PaczkiRow pRow in this.Paczki)
            {
                if (pRow.DokId == 0 && currentZWPara != null)
                {
                    pRow.DokId = currentZWPara.ZWId;
                }
            }
        }

        public void UzupelnijStany()
        {
        }
        
    }
}
#pragma warning restore 1591
