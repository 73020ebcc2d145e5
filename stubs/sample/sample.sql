-- Rows of the sample exam 1001 of course ENG, laid by lay.sh into both databases.
INSERT INTO Subject VALUES ('1', '英语', 'english.css');
INSERT INTO Inf VALUES ('英语练习', 'english.css');
INSERT INTO FENVEVIO_Exam VALUES ('1001', 90);
INSERT INTO FENVEVIO_ProblemType VALUES (1, '单选题'), (151, '完形填空'), (152, '完形填空'), (157, '听力'),
  (161, '阅读'), (500, '完形填空');
-- Three single-choice questions.
INSERT INTO JFT_Problem VALUES
  (1, 1, '1001', 0, 1, '单选题', 0, 'I ___ a student.', 'am#is#are#be', 'A#', 2),
  (2, 2, '1001', 0, 1, '单选题', 0, 'She ___ tea.', 'like#likes#liking#liked', 'B^$', 2),
  (3, 3, '1001', 0, 1, '单选题', 0, 'They ___ here.', 'is#am#are#be', 'C*', 2);
-- Each section's page shows the row of the type its button selects (151, 152, 157, 161, 500). Its
-- answer sheet opens the group row (ParentID -1) of the section's answer type, which holds the
-- section's two children: for 151 and 152 that is the page's row itself, for the others a group of
-- type 153, 154 or 155 beside it. The children are tied to their group by ParentID alone.
INSERT INTO JFT_Problem VALUES
  (10, 10, '1001', -1, 151, '完形填空', 0, 'Cloze A', '', '', 0),
  (11, 11, NULL, 10, 151, '完形填空', 0, 'Cloze A 1', 'a#b#c#d', 'A', 1),
  (12, 12, NULL, 10, 151, '完形填空', 0, 'Cloze A 2', 'a#b#c#d', 'B', 1),
  (20, 20, '1001', -1, 152, '完形填空', 0, 'Cloze B', '', '', 0),
  (21, 21, NULL, 20, 152, '完形填空', 0, 'Cloze B 1', 'a#b#c#d', 'C', 1),
  (22, 22, NULL, 20, 152, '完形填空', 0, 'Cloze B 2', 'a#b#c#d', 'D', 1),
  (30, 30, '1001', -1, 157, '听力', 0, 'Listening', '', '', 0),
  (33, 33, '1001', -1, 153, '听力', 0, 'Listening answers', '', '', 0),
  (31, 31, NULL, 33, 153, '听力', 0, 'Listening 1', 'a#b#c', 'A', 1),
  (32, 32, NULL, 33, 153, '听力', 0, 'Listening 2', 'a#b#c', 'B', 1),
  (40, 40, '1001', -1, 161, '阅读', 0, 'Reading', '', '', 0),
  (43, 43, '1001', -1, 154, '阅读', 0, 'Reading answers', '', '', 0),
  (41, 41, NULL, 43, 154, '阅读', 0, 'Reading 1', 'a#b#c#d', 'C', 1),
  (42, 42, NULL, 43, 154, '阅读', 0, 'Reading 2', 'a#b#c#d', 'D', 1),
  (50, 50, '1001', -1, 500, '完形填空', 0, 'Cloze C', '', '', 0),
  (53, 53, '1001', -1, 155, '完形填空', 0, 'Cloze C answers', '', '', 0),
  (51, 51, NULL, 53, 155, '完形填空', 0, 'Cloze C 1', 'a#b#c#d', 'A', 1),
  (52, 52, NULL, 53, 155, '完形填空', 0, 'Cloze C 2', 'a#b#c#d', 'B', 1);
