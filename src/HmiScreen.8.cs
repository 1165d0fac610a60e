using System.Windows.Forms;
using System.IO;  // FileShare 사용
using System.Data.OracleClient;

namespace CLTS
{
	public partial class HmiScreen : System.Windows.Forms.Form
	{

        /// <summary>
        /// Static, so every HmiScreen instance shares one value; starts at 1.
        /// </summary>
        public static int    intSelectNum = 1;			// ScreenCharge : Data Refresh
	}
}
