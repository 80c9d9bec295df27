/*
 * Tree node for a Windows Forms tree view that holds one position's data in public fields, with
 * ZamRow linking it to an order row, so the data travels with the node's display text. The fields
 * carry no logic; only the last three get starting values, and the rest keep their type defaults.
 * Each constructor calls the matching TreeNode constructor and then sets Name, the key that keyed
 * collection lookups match.
 */
using polanski_lib;

namespace PulpitLogistyka
{
    public class ZWPozycja : System.Windows.Forms.TreeNode
    {
        public dsZWPanel.ZamowieniaRow ZamRow;
        public int PozycjaLp;
        public int PozycjaZw;
        public int PozycjaZs;
        public int TWRGID;
        public string TwrKod;
        public string KrKod;
        public string Typ;
        public decimal Dostepnosc;
        public decimal Ilosc;
        public decimal IloscZam;
        public decimal ZS_IloscPozostala;
        public decimal ZS_IloscZam;
        public decimal ZW_IloscPozostala;
        public decimal ZW_IloscZam;
        public decimal ZWR_IloscZam;
        public string JM;
        public decimal Waga;
        public decimal Kg;
        public int nrDachu;
        public decimal Cena;
        public decimal CenaPodstawowa;
        public int PWGIDNumer;
        public int RWGIDNumer;
        public int PWGIDLp;
        public string NumerPW;
        public string NumerRW;
        public int MMWGIDNumer;
        public string NumerMMW;
        public int DOKGIDNumer;
        public string NumerDOK;
        public string MagZ;
        public string MagD;
        public int MAGZGIDNumer;
        public int MAGDGIDNumer;
        public string ZSMag;
        public int ZSMAGGIDNumer;
        public string ZWMag;
        public int ZWMAGGIDNumer;
        public decimal MB;
        public int IloscKopi;
        public bool folia;
        public bool filc;
        public bool TwrArchiwalny;
        public dsWymiary wymiary;
        public bool ZWRez;
        public bool ZWRezZasob;
        public bool ZSRez;
        public bool ZSRezZasob;
        public int Zlom;
        // zwrot n poz
        public int ZWRId;
        
        public int DstGid;

        /// <summary>
        /// Starts at 1, while the other int fields start at 0.
        /// </summary>
        public int PrzelicznikPS = 1;
        public string Waluta = "PLN";
        public string DstCecha = "";

        /// <summary>
        /// Name keeps TreeNode's default empty value, so lookups by key won't find this node until
        /// Name is set.
        /// </summary>
        public ZWPozycja()
            : base()
        {
        }

        public ZWPozycja(string s)
            : base(s)
        {
            // The key equals the display text, so a node built with "A1" is found by Find("A1",
            // ...).
            this.Name = s;
        }

        public ZWPozycja(string s, System.Windows.Forms.TreeNode[] child)
            : base(s, child)
        {
            // Every node built with children gets the same fixed key, so a lookup by key cannot
            // tell them apart.
            this.Name = "ZWPozycja";
        }

        /// <summary>
        /// i1 and i2 become the image index and the selected image index.
        /// </summary>
        public ZWPozycja(string s, int i1, int i2)
            : base(s, i1, i2)
        {
            this.Name = s;
        }

        public ZWPozycja(string s, int i1, int i2, System.Windows.Forms.TreeNode[] a)
            : base(s, i1, i2, a)
        {
            this.Name = "ZWPozycja";
        }
    }
}
