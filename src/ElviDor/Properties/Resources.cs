/*
 * Hands out the program's bitmaps through one lazily created ResourceManager. Every property and
 * method passes its resource name to GetBitmap, which reads the object and casts it to Bitmap.
 */
using System.Drawing;
using System.Resources;

namespace ElviDor.Properties
{
    /// <summary>
    /// The program's images, read from Resources.resx. Each is a blank placeholder, a plain opaque
    /// fill sized like the control that shows it; the methods read a placeholder stored under the
    /// same name.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Null until ResourceManager is first read, then reused for every lookup.
        /// </summary>
        private static ResourceManager resourceMan;

        /// <summary>
        /// Internal, so other classes of the assembly can read any key from it directly, beyond the
        /// ones wrapped here.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            // The base name points at the compiled Resources.resx in the same assembly as this
            // class; lookups use the current UI culture and fall back to the neutral resources.
            get { return resourceMan ?? (resourceMan = new ResourceManager("ElviDor.Properties.Resources", typeof(Resources).Assembly)); }
        }

        /// <summary>
        /// Private, so outside code reads a bitmap only through the named accessors below or
        /// through ResourceManager itself.
        /// </summary>
        private static Bitmap GetBitmap(string name)
        {
            // A name with no resource gives null, which the cast passes through; a resource of
            // another type throws InvalidCastException. Names are matched with case, so each key
            // must match the stored key exactly.
            return (Bitmap)ResourceManager.GetObject(name);
        }

        /// <summary>
        /// Each property calls GetBitmap again on every read instead of keeping the bitmap in a
        /// field.
        /// </summary>
        internal static Bitmap ExamBtnIcon { get { return GetBitmap("ExamBtnIcon"); } }
        internal static Bitmap NoteIcon { get { return GetBitmap("NoteIcon"); } }
        internal static Bitmap FormBackground { get { return GetBitmap("FormBackground"); } }
        internal static Bitmap BtnLoginOriginbit { get { return GetBitmap("BtnLoginOriginbit"); } }
        internal static Bitmap BtnLoginOffsetbit { get { return GetBitmap("BtnLoginOffsetbit"); } }
        internal static Bitmap BtnExitBit { get { return GetBitmap("BtnExitBit"); } }
        /// <summary>
        /// The key is spelled exactly like the property, so renaming one without the other makes
        /// the property return null.
        /// </summary>
        internal static Bitmap BtnExitHieghtbit { get { return GetBitmap("BtnExitHieghtbit"); } }
        internal static Bitmap LogoBit { get { return GetBitmap("LogoBit"); } }
        internal static Bitmap LoginPanelBit { get { return GetBitmap("LoginPanelBit"); } }
        internal static Bitmap LoginBackBit { get { return GetBitmap("LoginBackBit"); } }
        /// <summary>
        /// The KaoSheng_ names keep their underscores in the resource keys as well.
        /// </summary>
        internal static Bitmap KaoSheng_Login_0 { get { return GetBitmap("KaoSheng_Login_0"); } }
        internal static Bitmap KaoSheng_Login_Down { get { return GetBitmap("KaoSheng_Login_Down"); } }
        internal static Bitmap KaoSheng_GoBack { get { return GetBitmap("KaoSheng_GoBack"); } }
        internal static Bitmap CloseForm { get { return GetBitmap("CloseForm"); } }
        internal static Bitmap Logo { get { return GetBitmap("Logo"); } }
        internal static Bitmap KaoSheng_InfoBackground { get { return GetBitmap("KaoSheng_InfoBackground"); } }
        internal static Bitmap outlook { get { return GetBitmap("outlook"); } }
        internal static Bitmap ShowHideButton { get { return GetBitmap("ShowHideButton"); } }
        internal static Bitmap ButtonBackground { get { return GetBitmap("ButtonBackground"); } }
        internal static Bitmap ExamIcon { get { return GetBitmap("ExamIcon"); } }
        internal static Bitmap ClockIcon { get { return GetBitmap("ClockIcon"); } }
        internal static Bitmap TopBarBackground { get { return GetBitmap("TopBarBackground"); } }
        internal static Bitmap listTitleIcon { get { return GetBitmap("listTitleIcon"); } }
        internal static Bitmap fd { get { return GetBitmap("fd"); } }
        internal static Bitmap zhankai { get { return GetBitmap("zhankai"); } }
        internal static Bitmap explainBtn { get { return GetBitmap("explainBtn"); } }
        internal static Bitmap analysisBtn { get { return GetBitmap("analysisBtn"); } }
        internal static Bitmap noteBtn { get { return GetBitmap("noteBtn"); } }
        internal static Bitmap youbtnnormal { get { return GetBitmap("youbtnnormal"); } }
        internal static Bitmap youhuiketisoftwaewqqa { get { return GetBitmap("youhuiketisoftwaewqqa"); } }
        internal static Bitmap zuoslectedbtn { get { return GetBitmap("zuoslectedbtn"); } }
        internal static Bitmap zuobtnnormal { get { return GetBitmap("zuobtnnormal"); } }
        internal static Bitmap topBackground { get { return GetBitmap("topBackground"); } }
        internal static Bitmap toolBackground { get { return GetBitmap("toolBackground"); } }
        internal static Bitmap testBtn { get { return GetBitmap("testBtn"); } }
        internal static Bitmap submitBtn { get { return GetBitmap("submitBtn"); } }
        internal static Bitmap closeBtn { get { return GetBitmap("closeBtn"); } }
        internal static Bitmap bannerImage { get { return GetBitmap("bannerImage"); } }
        internal static Bitmap beibaoredxuanzhongyidianc { get { return GetBitmap("beibaoredxuanzhongyidianc"); } }
        internal static Bitmap beibaogreenxuanzhongyidian { get { return GetBitmap("beibaogreenxuanzhongyidian"); } }
        internal static Bitmap beibaoredbtnnormal { get { return GetBitmap("beibaoredbtnnormal"); } }
        internal static Bitmap greenbtnnormal { get { return GetBitmap("greenbtnnormal"); } }
        internal static Bitmap redbtnnormal { get { return GetBitmap("redbtnnormal"); } }
        /// <summary>
        /// These are methods rather than properties, but they read a bitmap the same way, under a
        /// key equal to the method's name.
        /// </summary>
        internal static Bitmap qarayO1bMT() { return GetBitmap("qarayO1bMT"); }
        internal static Bitmap KTAmNQGLbR() { return GetBitmap("KTAmNQGLbR"); }
        internal static Bitmap cxpaw0pTua() { return GetBitmap("cxpaw0pTua"); }
        internal static Bitmap btsm04RQpd() { return GetBitmap("btsm04RQpd"); }
        internal static Bitmap KGoLeJGVE0() { return GetBitmap("KGoLeJGVE0"); }
        internal static Bitmap M2jmK5qmWE() { return GetBitmap("M2jmK5qmWE"); }
        internal static Bitmap lxMaCNm7E9() { return GetBitmap("lxMaCNm7E9"); }
        internal static Bitmap Ovga67WOGy() { return GetBitmap("Ovga67WOGy"); }
        /// <summary>
        /// A new image needs its own entry in Resources.resx, under the same key, before an
        /// accessor here can return it.
        /// </summary>
        internal static Bitmap qXamsKPjJt() { return GetBitmap("qXamsKPjJt"); }
    }
}
