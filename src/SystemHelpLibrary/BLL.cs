/*
 * Wraps the SQLite tables in small classes whose methods pass SQL and arguments to SqliteHelper;
 * the arguments fill @p0, @p1 and so on in the order given. Lookups by ResId read only the first
 * row and return null when no row matches, and the Exists methods are built on those lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SystemHelpLibrary.BLL
{
    public class JFT_Problem
    {
        public DataTable GetProblem(string sql)
        {
            return SqliteHelper.ExecuteDataSet(sql);
        }

        public DataTable GetProblemById(string resId)
        {
            // All columns are selected because AddQuestion reads ResID, Title and MenuItems from
            // the row.
            return SqliteHelper.ExecuteDataSet("select * from JFT_Problem where ResID=@p0", resId);
        }

        /// <summary>
        /// The children of a group: the rows whose ParentID is the group's ResID.
        /// </summary>
        public DataTable GetProblemByUpId(string resId)
        {
            // Rows come sorted by ResID, which sets the order of the answer sheet in Ansparse.
            return SqliteHelper.ExecuteDataSet("select * from JFT_Problem where ParentID=@p0 order by ResID", resId);
        }
    }

    public class JFT_Match
    {
        public List<Model.JFT_Match> Select()
        {
            // Each row becomes a model. Convert.ToInt32 accepts integer or numeric-text values,
            // but a NULL in either number column throws.
            return SqliteHelper.ExecuteDataSet("select ExamNumber, ProblemTypeId, MatchExamNumber from JFT_Match")
                .Rows.Cast<DataRow>().Select(row => new Model.JFT_Match
                {
                    ExamNumber = row["ExamNumber"].ToString(),
                    ProblemTypeId = Convert.ToInt32(row["ProblemTypeId"]),
                    MatchExamNumber = Convert.ToInt32(row["MatchExamNumber"])
                }).ToList();
        }
    }

    public class JFT_Note
    {
        public bool Exsits(string resId)
        {
            // Only the ResId column is read, since only the row count matters.
            return SqliteHelper.ExecuteDataSet("select ResId from JFT_Note where ResId=@p0", resId).Rows.Count > 0;
        }

        public Model.JFT_Note GetModel(string resId)
        {
            DataTable dt = SqliteHelper.ExecuteDataSet("select Notes from JFT_Note where ResId=@p0", resId);
            // When there is no note, the result is null rather than an empty model.
            return dt.Rows.Count == 0 ? null : new Model.JFT_Note { Notes = dt.Rows[0]["Notes"].ToString() };
        }

        public int Add(string resId, string notes)
        {
            // Arguments are positional: resId fills @p0 and notes fills @p1.
            return SqliteHelper.ExecuteNonQuery("insert into JFT_Note (ResId, Notes) values (@p0, @p1)", resId, notes);
        }

        public int Update(string resId, string notes)
        {
            // Uses the same argument order as Add, so @p1 is the note text and @p0 the key. A
            // ResId with no note updates nothing, so Exsits decides between Add and Update.
            return SqliteHelper.ExecuteNonQuery("update JFT_Note set Notes=@p1 where ResId=@p0", resId, notes);
        }
    }

    public class JFT_Record
    {
        public Model.JFT_Record GetModelByIdAndExamNumber(string resId, string examNumber)
        {
            // Keyed by both question and exam number, so one question keeps a separate record per
            // exam.
            DataTable dt = SqliteHelper.ExecuteDataSet("select * from JFT_Record where ResId=@p0 and ExamId=@p1", resId, examNumber);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = dt.Rows[0];
            // Convert.ToBoolean treats a stored number as true when it is nonzero, and accepts
            // text only as True or False.
            return new Model.JFT_Record
            {
                ResId = Convert.ToInt32(row["ResId"]),
                AddTime = row["AddTime"].ToString(),
                Totals = Convert.ToInt32(row["Totals"]),
                IfRight = Convert.ToBoolean(row["IfRight"]),
                Wrongs = Convert.ToInt32(row["Wrongs"]),
                ExamId = row["ExamId"].ToString()
            };
        }

        public bool ExistsByResidAndExamId(string resId, string examId)
        {
            // Reads and maps the full row just to test whether it exists.
            return GetModelByIdAndExamNumber(resId, examId) != null;
        }

        public int UpdateModel(Model.JFT_Record model)
        {
            // The key columns go first as @p0 and @p1, so the model's values must be passed in
            // this order to line up with the placeholders; InsertModel uses the same order.
            return SqliteHelper.ExecuteNonQuery("update JFT_Record set AddTime=@p2, Totals=@p3, IfRight=@p4, Wrongs=@p5 where ResId=@p0 and ExamId=@p1",
                model.ResId, model.ExamId, model.AddTime, model.Totals, model.IfRight, model.Wrongs);
        }

        public int InsertModel(Model.JFT_Record model)
        {
            return SqliteHelper.ExecuteNonQuery("insert into JFT_Record (ResId, ExamId, AddTime, Totals, IfRight, Wrongs) values (@p0, @p1, @p2, @p3, @p4, @p5)",
                model.ResId, model.ExamId, model.AddTime, model.Totals, model.IfRight, model.Wrongs);
        }
    }

    public class JFT_Memory
    {
        public Model.JFT_Memory GetModel(string resId)
        {
            DataTable dt = SqliteHelper.ExecuteDataSet("select * from JFT_Memory where ResId=@p0", resId);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = dt.Rows[0];
            return new Model.JFT_Memory
            {
                ResId = Convert.ToInt32(row["ResId"]),
                AddTime = row["AddTime"].ToString(),
                MemoryStep = Convert.ToInt32(row["MemoryStep"])
            };
        }

        public bool Exists(string resId)
        {
            return GetModel(resId) != null;
        }

        public int update(Model.JFT_Memory model)
        {
            // ResId fills @p0 in the where clause; AddTime and MemoryStep are rewritten, while
            // ResId itself never changes.
            return SqliteHelper.ExecuteNonQuery("update JFT_Memory set AddTime=@p1, MemoryStep=@p2 where ResId=@p0",
                model.ResId, model.AddTime, model.MemoryStep);
        }

        public int Insert(Model.JFT_Memory model)
        {
            return SqliteHelper.ExecuteNonQuery("insert into JFT_Memory (ResId, AddTime, MemoryStep) values (@p0, @p1, @p2)",
                model.ResId, model.AddTime, model.MemoryStep);
        }
    }

    public class FENVEVIO_Exam
    {
        public Model.FENVEVIO_Exam GetModelByNumber(string examNumber)
        {
            // Only Time is selected, so the returned model carries no other field.
            DataTable dt = SqliteHelper.ExecuteDataSet("select Time from FENVEVIO_Exam where ExamNumber=@p0", examNumber);
            return dt.Rows.Count == 0 ? null : new Model.FENVEVIO_Exam
            {
                Time = Convert.ToInt32(dt.Rows[0]["Time"])
            };
        }
    }

    public class FENVEVIO_ProblemType
    {
        public List<Model.JFT_ProblemType> GetModels()
        {
            // The rows of FENVEVIO_ProblemType are mapped onto the JFT_ProblemType model.
            return SqliteHelper.ExecuteDataSet("select ProblemTypeId, ProblemType from FENVEVIO_ProblemType")
                .Rows.Cast<DataRow>().Select(row => new Model.JFT_ProblemType
                {
                    ProblemTypeId = Convert.ToInt32(row["ProblemTypeId"]),
                    ProblemType = row["ProblemType"].ToString()
                }).ToList();
        }
    }
}
