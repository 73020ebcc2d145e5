using System.Drawing;
using System.Windows.Forms;

namespace ElviDor
{
    /// <summary>
    /// Base of every window: a borderless form that can be dragged, and whose closing follows
    /// isCloseFrm.
    /// </summary>
    public class BaseFrm : Form
    {
        /// <summary>
        /// Exit ends the application, Cancel keeps the window open, Close closes only this window,
        /// Hide hides it instead of closing, None leaves it to the window's own FormClosing.
        /// </summary>
        public StateOfFormClose isCloseFrm = StateOfFormClose.Exit;
        private Point dragOffset;
        private bool dragging;

        public BaseFrm()
        {
            FormBorderStyle = FormBorderStyle.None;
            MouseDown += BaseFrm_MouseDown;
            MouseMove += BaseFrm_MouseMove;
            MouseUp += (sender, e) => dragging = false;
        }

        public virtual void BaseFrm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                dragging = true;
                dragOffset = e.Location;
            }
        }

        private void BaseFrm_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                Location = new Point(Location.X + e.X - dragOffset.X, Location.Y + e.Y - dragOffset.Y);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // While the application exits every window closes, whatever its state.
            if (e.Cancel || e.CloseReason == CloseReason.ApplicationExitCall)
            {
                return;
            }
            if (isCloseFrm == StateOfFormClose.Cancel)
            {
                e.Cancel = true;
            }
            else if (isCloseFrm == StateOfFormClose.Hide)
            {
                e.Cancel = true;
                Hide();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (isCloseFrm == StateOfFormClose.Exit && e.CloseReason != CloseReason.ApplicationExitCall)
            {
                Application.Exit();
            }
        }
    }
}
