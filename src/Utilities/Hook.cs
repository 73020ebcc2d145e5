/*
 * One shared Hook filters the application's message loop. SetHook registers it only once, using
 * isSet as the guard. Until UnHook removes it, PreFilterMessage returns true for an F4 system
 * key-down, which is how Alt+F4 arrives, so that message is never dispatched to any window.
 */
using System.Windows.Forms;

namespace JFTUtility
{
    /// <summary>
    /// The exam windows' lock: while set, an application message filter swallows Alt+F4.
    /// </summary>
    public class Hook : IMessageFilter
    {
        private const int WM_SYSKEYDOWN = 0x0104;
        private static readonly Hook instance = new Hook();
        private bool isSet;

        public static Hook Instance()
        {
            return instance;
        }

        public void SetHook()
        {
            if (!isSet)
            {
                Application.AddMessageFilter(this);
                isSet = true;
            }
        }

        public void UnHook()
        {
            // isSet is cleared whether or not the filter was registered, so a later SetHook always
            // registers it again.
            Application.RemoveMessageFilter(this);
            isSet = false;
        }

        public bool PreFilterMessage(ref Message m)
        {
            return m.Msg == WM_SYSKEYDOWN && (Keys)(int)m.WParam == Keys.F4;
        }
    }
}
