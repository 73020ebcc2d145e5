-- The tables of an exam database (Temp\专项练习\<Sign>\题库\.mdb) and of a practice database
-- (User\<Sign>\Prepare.dat): both are SQLite files of this schema.
CREATE TABLE Subject (SubjectNo TEXT, SubjectName TEXT, StandCourseCss TEXT);
CREATE TABLE Inf (Exam_Name TEXT, Css TEXT);
CREATE TABLE FENVEVIO_Exam (ExamNumber TEXT PRIMARY KEY, Time INTEGER);
CREATE TABLE FENVEVIO_ProblemType (ProblemTypeId INTEGER PRIMARY KEY, ProblemType TEXT);
-- ParentID: -1 for a group, the group's ResID for its children, 0 for a question on its own.
CREATE TABLE JFT_Problem (ResID INTEGER PRIMARY KEY, ID INTEGER, ExamNumber TEXT, ParentID INTEGER,
  ProblemTypeId INTEGER, ProblemType TEXT, MatchExamNumber INTEGER, Title TEXT, MenuItems TEXT,
  Answers TEXT, Score REAL);
CREATE TABLE JFT_Match (ExamNumber TEXT, ProblemTypeId INTEGER, MatchExamNumber INTEGER);
CREATE TABLE JFT_Note (ResId INTEGER PRIMARY KEY, Notes TEXT);
CREATE TABLE JFT_Record (ResId INTEGER, ExamId TEXT, AddTime TEXT, Totals INTEGER, IfRight INTEGER,
  Wrongs INTEGER, PRIMARY KEY (ResId, ExamId));
CREATE TABLE JFT_Memory (ResId INTEGER PRIMARY KEY, AddTime TEXT, MemoryStep INTEGER);
