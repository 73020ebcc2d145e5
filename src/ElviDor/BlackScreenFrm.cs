using System.Drawing;
using System.Windows.Forms;

namespace ElviDor
{
    /// <summary>
    /// A black window over the whole screen, behind the results.
    /// </summary>
    public class BlackScreenFrm : BaseFrm
    {
        public BlackScreenFrm()
        {
            this.BackColor = Color.Black;
            this.Bounds = Screen.PrimaryScreen.Bounds;
            this.Name = "BlackScreenFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
        }
    }
}
