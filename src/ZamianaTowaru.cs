using System.Windows.Forms;

namespace PulpitLogistyka
{
    public partial class ZamianaTowaru : Form
    {
        public static string ZamienTowar(string nowyTowar, string magZ, decimal ilosc, int pwGID, int twrGID, int zwGID, int zwLp, int zsGID, int zsLp, int zmienGdzie)
        {
            throw new System.NotImplementedException();
        }
    }
}
