using System.Windows.Forms;
using cdn_api;
using polanski_lib;

namespace PulpitLogistyka
{
    public partial class dsZW
    {
        /// <summary>
        /// Dodaje do otwartego dokumentu dokumentID palety pozycji ZW (ZWRozlicz ZWRId), które zostały do rozliczenia
        /// (towar dsRozliczPalety.TowarPaleta; przy ExpoNorm 20 i złomie z odwrotnym obciążeniem), zapisuje rozliczenie
        /// z tym dokumentem i zmniejsza palety do rozliczenia.
        /// </summary>
        public void pobierzPaletyDlaZW(int ZWRId, int dokumentID, int zlom, int expoNorm)
        {
            if (ZWRId == 0 || (int)(dsRozliczPalety.palety[ZWRId] ?? 1) == 0)
            {
                return;
            }
            dsRozliczPalety rp = new dsRozliczPalety();
            rp.TypWydania = dsRozliczPalety.Typ.Dokument;
            rp.Wczytaj("r.ZWR_Id = @p0", null, ZWRId);
            foreach (dsRozliczPalety.PaletyRow r in rp.Palety)
            {
                XLDokumentElemInfo_20171 el = new XLDokumentElemInfo_20171();
                el.Wersja = XLSession.ApiWersja;
                el.TowarKod = dsRozliczPalety.TowarPaleta;
                el.Ilosc = r.Ilosc.ToString();
                if (expoNorm == 20 && zlom != 0)
                {
                    el.Zlom = zlom;
                    el.FlagaVAT = 2;
                    el.StawkaPod = 0;
                    el.Vat = "E";
                }
                int result = global::cdn_api.cdn_api.XLDodajPozycje(dokumentID, el);
                if (result != 0)
                {
                    MessageBox.Show("Wystąpił błąd, podczas Dodawania palet " + r.ZW + " " + XLSession.wyswietlblad(result, XLSession.BF_DodajPozycje));
                    continue;
                }
                r.TrnTyp = el.GIDTyp;
                r.TrnNumer = el.GIDNumer;
                rp.Zapisz(r);
            }
        }
    }
}
