/*
 * Holds exam state shared by the whole program in static fields, such as the current course, exam
 * number, answer lists and scores, plus plain data classes for questions and score summaries.
 * SetTime, CloseFrm and SetFrmText are static event hubs: any code can raise a time, close or
 * label-text notification, and every subscribed handler receives it. SystemHelp moves files whose
 * names start with the exam number, checks a stored value through a library loaded by reflection,
 * and escapes angle brackets. Htmls builds question HTML from a DataRow and reads
 * Comon.CurrentCourse and ServerInfo.IP when it is constructed, so both must be set before any
 * Htmls instance is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using SystemHelpLibrary.Model;
using System.Windows.Forms;
using System.IO;
using System.Web;
using System.Reflection;
using System.Text.RegularExpressions;


namespace ElviDor
{
    public class Comon
    {
        /// <summary>
        /// Htmls field initializers read CurrentCourse.Sign, so the sign must be set before an
        /// Htmls object is constructed; later changes do not reach existing instances.
        /// </summary>
        public static Course CurrentCourse = new Course();
        /// <summary>
        /// MoveTwoMsStandardFiles lowercases and URL-encodes this value, so it must be non-null
        /// before that method runs.
        /// </summary>
        public static string ExamNumber;
        public static int TestTimeleft;
        public static string operFile;
        /// <summary>
        /// Root of the drive the program runs from, with trailing separators removed: a base
        /// directory of C:\App\ gives the root "C:\" and so "C:". CheckFileIsAnswered appends a
        /// backslash and a file name to it.
        /// </summary>
        public static string Volume = Path.GetPathRoot(System.AppDomain.CurrentDomain.BaseDirectory).TrimEnd('\\', '/');
        public static List<TiMuInfo> UserAnswer = null;//用户答案
        public static List<TiMuInfo> TestAnswer = null;//试题
        public static List<TiMuInfo> OperAnswer = null;//操作题
        public static List<int> Target = null;//切换形式
        public static Form MainFrm = null;

        public static List<JFT_ProblemType> ProblemTypeS = null;

        public static string zhunkaozheng;
        public static string shenfenzheng;

        public static int tihao;
        public static int total;


        public static string danxuanti = "单选题";
        public static string duoxuanti = "多选题";
        public static string panduanti = "判断题";

        public static double Defen, Zongfen;

        public static int iTerminal = -1;

        public static bool Practice;

        public static bool entryChoice = false;
    }

    public class Course
    {
        public string Name;
        public string Sign;
        public bool IsActive;
        public string ParentName;
        public string Status;
        public string Sn;
        public string List;
        public string Css;
    }

    public class TiMuInfo
    {
        public string Answers = "";
        public double Score;
        public string ResID;
        public string kaodian;
        public int ProblemTypeId;
        public int ParentProblemTypeID;
        public int ParentID;
        public bool isTag = false;
        public bool isAnswered = false;
    }

    public class DeFenInfo
    {
        public int num;
        public int dadui;
        public int dacuo;
        public int yida;
        public int weida;
        public double fenshu;
        public double zongfen;
        public int ProblemTypeID;
        public string ProblemName;
        public string rate;
        public int ParentID;
        public int ParentProblemTypeID;
    }

    public class SetTime
    {
        public delegate void SetTimeEventHandler(string text);

        public static event SetTimeEventHandler SetTimeEvent;

        /// <summary>
        /// Raising the event with no subscribers does nothing. Because the event is static,
        /// subscribers stay attached until they remove themselves.
        /// </summary>
        public static void OnTimeChange(string text)
        {
            if (SetTimeEvent != null)
            {
                SetTimeEvent(text);
            }
        }
    }

    public class SystemHelp
    {
        /// <summary>
        /// 移动现场管理文件
        /// </summary>
        public static void MoveTwoMsStandardFiles(string path, string dest)
        {
            // GetFiles without a pattern lists only files directly in the folder, not in
            // subfolders.
            DirectoryInfo tDi = new DirectoryInfo(path);
            FileInfo[] tFis = tDi.GetFiles();
            string tFilename;
            foreach (FileInfo tFile in tFis)
            {
                tFilename = tFile.Name;
                // Three prefixes are tried, all case-insensitively: the raw exam number, its
                // UrlEncodeUnicode form where non-ASCII characters become "%uXXXX", and that form
                // with "%u" turned into "%25U", which is the same text with its percent sign
                // itself percent-encoded.
                if (tFilename.ToLower().StartsWith(Comon.ExamNumber.ToLower()) ||
                    tFilename.ToLower().StartsWith(HttpUtility.UrlEncodeUnicode(Comon.ExamNumber).ToLower()) ||
                    tFilename.ToLower().StartsWith(HttpUtility.UrlEncodeUnicode(Comon.ExamNumber).Replace("%u", "%25U").ToLower()))
                {
                    // File.Move throws if the target already exists. No catch is present, so one
                    // clash stops the loop and the error reaches the caller.
                    File.Move(tFile.FullName, dest + @"\" + tFilename);
                }
            }
        }

        /// <summary>
        /// 检查临时文件是否与数据库中数据一致
        /// </summary>
        public static bool CheckFileIsAnswered(string StartChar, string Extension, DataTable ExamDt)
        {
            try
            {
                DataRow[] ExamDr = ExamDt.Select(" ResID like '" + StartChar);
                // When no row matches, the method reports true, the same as a successful check.
                if (ExamDr.Length <= 0)
                {
                    return true;
                }

                bool bl = false;
                try
                {
                    // SetPass receives an executable path at the drive root and the first matching
                    // row's MenuItems. CheckPass is then read as a property on that same instance,
                    // so SetPass must run first.
                    Assembly asm = Assembly.LoadFile(System.AppDomain.CurrentDomain.BaseDirectory + @"EncryTool.dll");
                    Type type = asm.GetType("EncryTool.EncrytMethod");
                    MethodInfo mi = type.GetMethod("SetPass");
                    object obj = asm.CreateInstance("EncryTool.EncrytMethod");
                    mi.Invoke(obj, new object[] { Comon.Volume + @"\BaseMS.exe", ExamDr[0]["MenuItems"].ToString() });
                    bl = (bool)type.InvokeMember("CheckPass", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.GetProperty,
                        null, obj, new object[0]);
                }
                catch (Exception)
                {
                    // Any failure to load the library, find the type or invoke either member also
                    // yields true.
                    return true;
                }
                if (bl == true)
                {
                    return true;
                }

                // The only way to get false is for CheckPass to return false. Every exception,
                // here or in the outer try, returns true.
                return false;
            }
            catch (Exception)
            {
                return true;
            }
        }


        /// <summary>
        /// 将尖括号转义，保留IMG及EMBED标签
        /// </summary>
        public static string RemoveLTAndGT1(string Text)
        {
            // The lookahead is case-sensitive, so "<img", "<embed" and "<IMG" keep their bracket
            // but "<Img" or "<EMBED" are escaped. For example, "a<b" becomes "a&lt;b".
            Text = Regex.Replace(Text, "<(?!img|embed|IMG)", "&lt;");

            // Every '>' is escaped, including the ones that close the tags kept above.
            return Text.Replace(">", "&gt;");
        }


    }


    public class CloseFrm
    {
        public delegate void CloseFrmEventHandler();

        public static event CloseFrmEventHandler CloseFrmEvent;

        public static void OnCloseFrm()
        {
            if (CloseFrmEvent != null)
            {
                CloseFrmEvent();
            }
        }
    }

    public class SetFrmText
    {
        public delegate void SetLabelEventHandler(string Text);

        public static event SetLabelEventHandler SetLabelEvent;

        public static void OnSetLabel(string Text)
        {
            if (SetLabelEvent != null)
            {
                SetLabelEvent(Text);
            }
        }
    }

    public class Htmls
    {
        /// <summary>
        /// Create replaces each occurrence of this server prefix with LocalPath. For course sign
        /// "math", links under "/math/" on the server become "&lt;base directory&gt;Courses\math\".
        /// </summary>
        string RegPath = "http://" + ServerInfo.IP + "/" + Comon.CurrentCourse.Sign + "/";
        string LocalPath = System.AppDomain.CurrentDomain.BaseDirectory + @"Courses\" + Comon.CurrentCourse.Sign + "\\";
        /// <summary>
        /// SplitChoice and GroupTitelChioce index this by option position, so a 27th option throws
        /// IndexOutOfRangeException. Create catches that and returns an empty string;
        /// GroupTitelChioce does not catch it.
        /// </summary>
        readonly char[] Letters = { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z' };

        public string Create(DataRow dr, int No, string ImageName)
        {
            string Table = "<table cellspacing='0' cellpadding='0' border='0' bordercolor='#358bcc' width='540' alignitem='center'>";
            // This ends inside an unfinished span start tag; the caller appends ">" to close it
            // before writing the number.
            string LocalSrc = "<object type='application/x-shockwave-flash'><param value='always' name='salign'> <param value='high' name='quality'><param value='#FFFFFF' name='bgcolor'><param value='true' name='allowScriptAccess'><param value='" + System.AppDomain.CurrentDomain.BaseDirectory + @"Courses\" + Comon.CurrentCourse.Sign + "\\" + ImageName + ".swf' name='movie'><param value='true' name='allowFullScreen'></object><span style='width:500px;word-break:break-all;text-indent:30px'";
            string Title;
            string ReplaceLocForSrc;
            try
            {
                Title = "<div>" + Table + "<tbody>";
                Title += "<tr><td height='25' align='left'>" + LocalSrc + ">" + No.ToString() + "<br/>" + dr["ProblemType"].ToString() + "<br/>";
                Title += "</span></td></tr><tr><td height='25' align='left'>" + (string.IsNullOrEmpty(dr["Title"].ToString()) ? "" : "【题干】" + dr["Title"].ToString() + "<br/>");
                Title += "</td></tr><tr><td align='left'>" + (string.IsNullOrEmpty(dr["MenuItems"].ToString()) ? "" : "<span style='width:500px;word-break:break-all;text-indent:30px'>【选项】" + dr["MenuItems"].ToString() + "</span>");
                Title += "</td></tr></tbody></table></div>";
                ReplaceLocForSrc = Title.Replace(RegPath, LocalPath);

            }
            catch (Exception)
            {
                // Any exception, such as a column missing from dr, produces an empty string rather
                // than partial HTML.
                ReplaceLocForSrc = "";
            }
            return ReplaceLocForSrc;

        }

        /// <summary>
        /// Same layout as the first overload, plus a row from SplitChoice that highlights the
        /// options found in Answer.
        /// </summary>
        public string Create(DataRow dr, int No, string Answer, string ImageName)
        {
            string Title;
            try
            {
                string Table = "<table cellspacing='0' cellpadding='0' border='0' bordercolor='#358bcc' width='540' alignitem='center'>";
                string LocalSrc = "<object type='application/x-shockwave-flash'><param value='always' name='salign'> <param value='high' name='quality'><param value='#FFFFFF' name='bgcolor'><param value='true' name='allowScriptAccess'><param value='" + System.AppDomain.CurrentDomain.BaseDirectory + @"Courses\" + Comon.CurrentCourse.Sign + "\\" + ImageName + ".swf' name='movie'><param value='true' name='allowFullScreen'></object><span style='width:500px;word-break:break-all;text-indent:30px'";
                Title = "<div>" + Table + "<tbody>";
                Title += "<tr><td height='25' align='left'>" + LocalSrc + ">" + No.ToString() + "<br/>" + dr["ProblemType"].ToString() + "<br/>";
                Title += "<table width='540' border='0' cellpadding='0' cellspacing='0'><tr><td height='25' align='left'>" + SplitChoice(dr, Answer) + "<br/>";
                Title += "</span></td></tr><tr><td height='25' align='left'>" + (string.IsNullOrEmpty(dr["Title"].ToString()) ? "" : "【题干】" + dr["Title"].ToString() + "<br/>");
                Title += "</td></tr><tr><td align='left'>" + (string.IsNullOrEmpty(dr["MenuItems"].ToString()) ? "" : "<span style='width:500px;word-break:break-all;text-indent:30px'>【选项】" + dr["MenuItems"].ToString() + "</span>");
                Title += "</td></tr></tbody></table></div>";
                Title = Title.Replace(RegPath, LocalPath);

            }
            catch (Exception)
            {
                Title = "";
            }
            return Title;

        }

        public string SplitChoice(DataRow dr, string UserAnswer)
        {
            // Options are '#'-separated with empty pieces dropped, so "x#y##z" gives three options
            // lettered A, B and C.
            string[] Choice = dr["MenuItems"].ToString().Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);
            string ChoiceHtml = "";
            for (int i = 0; i < Choice.Length; i++)
            {
                // Output is produced only when this column's text is "24". For any other value the
                // loop adds nothing and the result is empty.
                if (dr["ProblemtypeId"].ToString() == "24")//单选
                {
                    // Contains is a substring test, so an answer "AC" highlights both option A and
                    // option C.
                    ChoiceHtml += string.Format("<span style='width:200px;word-break:break-all;text-indent:30px'>" + (UserAnswer.Contains(Letters[i].ToString()) ? "<font color='#358bcc'>" : "") + "{0}:{1}</font></span>", Letters[i], Choice[i]);
                }
            }
            return ChoiceHtml;

        }

        public string GroupTitelChioce(DataRow dr)
        {
            // Starts a table with the problem type, then adds one row per '#'-separated option,
            // lettered from A.
            string Title = "<table width='540' border='0' cellpadding='0' cellspacing='0'><tr><td height='25' align='left'>" + dr["ProblemType"].ToString() + "<br/>";
            string[] Choice = dr["MenuItems"].ToString().Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < Choice.Length; i++)
            {

                Title += "<tr><td height='25' align='left'><span style='width:200px;word-break:break-all;text-indent:30px'>" + Letters[i] + ":" +  Choice[i] + "</span></td></tr>";

            }
            return Title;
        }
    }
}
