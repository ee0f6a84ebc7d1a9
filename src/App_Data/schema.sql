-- RenroNo: the registration data and the stored functions that the pages call by name.
-- Loaded at every start: tables are made when missing, functions and views replaced.

CREATE TABLE IF NOT EXISTS College (
    College_Code int PRIMARY KEY,
    College_Name text NOT NULL
);

CREATE TABLE IF NOT EXISTS Centre (
    VCode int PRIMARY KEY,
    Center_Name text NOT NULL
);

-- A row per candidate's form. Course is the admit-card family (UG, BALLB, LLMLLB, LLB_SEM, PG,
-- PHD, SEM); Comp_2001-Comp_2004, Due_1-Due_3 and FINALPAPER are the roll list's subject lines.
CREATE TABLE IF NOT EXISTS Exam_Registration (
    PK_Registration_ID serial PRIMARY KEY,
    Form_No text NOT NULL UNIQUE,
    Roll_No text,
    Enrollment_No text,
    Prac_RollNo text,
    Student_Name_English text NOT NULL,
    Father_Name_English text,
    Mother_Name_English text,
    Category text,
    Medium text,
    Student_Type text,
    User_Name text,
    Course text NOT NULL,
    Year_Part text NOT NULL,
    College_Code int NOT NULL REFERENCES College,
    VCode int NOT NULL REFERENCES Centre,
    Paper_Mode text,
    VerifyStatus text,
    Comp_2001 text,
    Comp_2002 text,
    Comp_2003 text,
    Comp_2004 text,
    Due_1 text,
    Due_2 text,
    Due_3 text,
    FINALPAPER text,
    ProvisionalSrNo text
);

-- A row per paper: a subject may be written in several sub-papers, each on its own date.
CREATE TABLE IF NOT EXISTS Exam_Paper (
    Subject_Code text NOT NULL,
    SubPaper text NOT NULL DEFAULT '',
    Subject_Name text NOT NULL,
    Exam text NOT NULL,
    Exam_Date date,
    Exam_Time text,
    Viva_Voce boolean NOT NULL DEFAULT false,
    PRIMARY KEY (Subject_Code, SubPaper)
);

-- Who sits which paper.
CREATE TABLE IF NOT EXISTS Registration_Paper (
    FK_Registration_ID int NOT NULL REFERENCES Exam_Registration ON DELETE CASCADE,
    Subject_Code text NOT NULL,
    SubPaper text NOT NULL DEFAULT '',
    PRIMARY KEY (FK_Registration_ID, Subject_Code, SubPaper),
    FOREIGN KEY (Subject_Code, SubPaper) REFERENCES Exam_Paper
);

-- The marks behind the provisional certificate: Kind COMP rows fill its compulsory-subject grid,
-- PART rows its part-subject grid.
CREATE TABLE IF NOT EXISTS Provisional_Qualification (
    FK_Registration_ID int NOT NULL REFERENCES Exam_Registration ON DELETE CASCADE,
    Kind text NOT NULL CHECK (Kind IN ('COMP', 'PART')),
    Subject text NOT NULL,
    Max_Marks int,
    Marks_Obtained int,
    Result text
);

CREATE TABLE IF NOT EXISTS Edit_Login (
    Username text PRIMARY KEY,
    Password text NOT NULL
);

CREATE TABLE IF NOT EXISTS Admin_Report_Path (
    PK_Path_ID serial PRIMARY KEY,
    Course text,
    Report_Path text NOT NULL,
    Created_On timestamp NOT NULL DEFAULT now()
);

-- 1, 2 or 3 for a year part that ends in PART-I, PART-II or PART-III.
CREATE OR REPLACE FUNCTION Part_Of(p_year_part text) RETURNS int AS $$
    SELECT CASE WHEN p_year_part LIKE '%PART-III' THEN 3
                WHEN p_year_part LIKE '%PART-II' THEN 2
                WHEN p_year_part LIKE '%PART-I' THEN 1 END
$$ LANGUAGE sql IMMUTABLE;

-- A row per candidate and paper, with the candidate's college and centre.
CREATE OR REPLACE VIEW Candidate_Paper AS
SELECT r.PK_Registration_ID, r.Form_No, r.Roll_No, r.Student_Name_English, r.Father_Name_English,
       r.Course, r.Year_Part, Part_Of(r.Year_Part) AS Part, r.College_Code, g.College_Name,
       r.VCode, c.Center_Name, p.Subject_Code, p.SubPaper, p.Subject_Name, p.Exam, p.Exam_Date,
       p.Exam_Time, p.Viva_Voce
FROM Registration_Paper rp
JOIN Exam_Registration r ON r.PK_Registration_ID = rp.FK_Registration_ID
JOIN Exam_Paper p ON p.Subject_Code = rp.Subject_Code AND p.SubPaper = rp.SubPaper
JOIN College g ON g.College_Code = r.College_Code
JOIN Centre c ON c.VCode = r.VCode;

-- Per subject and centre: the candidates of each part, all candidates, and the papers they write.
CREATE OR REPLACE VIEW Subject_Centre_Count AS
SELECT Subject_Code, max(Subject_Name) AS pap_nam, max(Exam) AS Exam, VCode, Center_Name,
       College_Code,
       count(DISTINCT PK_Registration_ID) FILTER (WHERE Part = 1) AS SEM1,
       count(DISTINCT PK_Registration_ID) FILTER (WHERE Part = 2) AS SEM2,
       count(DISTINCT PK_Registration_ID) FILTER (WHERE Part = 3) AS SEM3,
       count(DISTINCT PK_Registration_ID) AS total,
       count(*) AS PapCount
FROM Candidate_Paper
GROUP BY Subject_Code, VCode, Center_Name, College_Code;

-- Q.P. statement: a cursor per subject, a row per centre whose candidates sit it.
CREATE OR REPLACE FUNCTION QP_REPORT() RETURNS SETOF refcursor AS $$
DECLARE
    s record;
    c refcursor;
BEGIN
    FOR s IN SELECT DISTINCT Subject_Code FROM Subject_Centre_Count ORDER BY Subject_Code LOOP
        c := NULL;
        OPEN c FOR
            SELECT row_number() OVER (ORDER BY t.VCode) AS RN, t.*,
                   sum(t.SEM1) OVER () AS SUM_PT1, sum(t.SEM2) OVER () AS SUM_PT2,
                   sum(t.SEM3) OVER () AS SUM_PT3, sum(t.total) OVER () AS SUM_Total,
                   sum(t.PapCount) OVER () AS SUM_PapCount
            FROM (SELECT Subject_Code, max(pap_nam) AS pap_nam, max(Exam) AS Exam, VCode,
                         Center_Name, sum(SEM1) AS SEM1, sum(SEM2) AS SEM2, sum(SEM3) AS SEM3,
                         sum(total) AS total, sum(PapCount) AS PapCount
                  FROM Subject_Centre_Count
                  WHERE Subject_Code = s.Subject_Code
                  GROUP BY Subject_Code, VCode, Center_Name) t
            ORDER BY t.VCode;
        RETURN NEXT c;
    END LOOP;
END
$$ LANGUAGE plpgsql;

-- Numerical returns of a college: a cursor per centre where its candidates sit, a row per paper.
CREATE OR REPLACE FUNCTION UG_NR_REPORT_2020(p_college_code text) RETURNS SETOF refcursor AS $$
DECLARE
    v record;
    c refcursor;
BEGIN
    FOR v IN SELECT DISTINCT VCode FROM Subject_Centre_Count
             WHERE College_Code::text = p_college_code ORDER BY VCode LOOP
        c := NULL;
        OPEN c FOR
            SELECT row_number() OVER (ORDER BY Subject_Code) AS RN, Exam, Center_Name,
                   Subject_Code, pap_nam, SEM1, SEM2, SEM3, total AS TOTAL, PapCount,
                   sum(SEM1) OVER () AS SUM_PT1, sum(SEM2) OVER () AS SUM_PT2,
                   sum(SEM3) OVER () AS SUM_PT3, sum(total) OVER () AS SUM_Total,
                   sum(PapCount) OVER () AS SUM_PapCount
            FROM Subject_Centre_Count
            WHERE College_Code::text = p_college_code AND VCode = v.VCode
            ORDER BY Subject_Code;
        RETURN NEXT c;
    END LOOP;
END
$$ LANGUAGE plpgsql;

-- A row per exam date and time: the centres and the candidates that sit a paper then.
CREATE OR REPLACE FUNCTION Get_Schedule_Centre_Count()
RETURNS TABLE ("Exam_Date" date, "Exam_Time" text, "Centres" bigint, "Candidates" bigint) AS $$
    SELECT Exam_Date, Exam_Time, count(DISTINCT VCode), count(DISTINCT PK_Registration_ID)
    FROM Candidate_Paper
    GROUP BY Exam_Date, Exam_Time
    ORDER BY Exam_Date, Exam_Time
$$ LANGUAGE sql STABLE;

-- Roll list of a college, ordered by centre, college, year part, student type and roll number.
CREATE OR REPLACE FUNCTION UG_RollList_Brararel(p_college_code text)
RETURNS TABLE (VCode int, Center_Name text, College_Code int, College_Name text, Year_Part text,
               Student_Type text, Roll_No text, EnrollmentNo text, Prac_RollNo text, SName text,
               FName text, MName text, Medium text, Category text, User_Name text,
               Comp_2001 text, Comp_2002 text, Comp_2003 text, Comp_2004 text, Due_1 text,
               Due_2 text, Due_3 text, FINALPAPER text, Paper_Mode text, VerifyStatus text) AS $$
    SELECT r.VCode, c.Center_Name, r.College_Code, g.College_Name, r.Year_Part, r.Student_Type,
           r.Roll_No, r.Enrollment_No, r.Prac_RollNo, r.Student_Name_English,
           r.Father_Name_English, r.Mother_Name_English, r.Medium, r.Category, r.User_Name,
           r.Comp_2001, r.Comp_2002, r.Comp_2003, r.Comp_2004, r.Due_1, r.Due_2, r.Due_3,
           r.FINALPAPER, r.Paper_Mode, r.VerifyStatus
    FROM Exam_Registration r
    JOIN College g ON g.College_Code = r.College_Code
    JOIN Centre c ON c.VCode = r.VCode
    WHERE r.College_Code::text = p_college_code
    ORDER BY r.VCode, r.College_Code, r.Year_Part, r.Student_Type, r.Roll_No
$$ LANGUAGE sql STABLE;

-- Seating plan and attendance sheet of a college: a row per candidate and paper, RN numbering
-- the candidates of each centre, exam, sub-paper and subject.
CREATE OR REPLACE FUNCTION UG_AttendSheet_Brararel(p_college_code text)
RETURNS TABLE (VCode int, Center_Name text, Exam text, SubPaper text, Subject_Code text,
               Subject_Name text, "Date" text, "Time" text, Roll_No text, SName text, RN bigint) AS $$
    SELECT VCode, Center_Name, Exam, SubPaper, Subject_Code, Subject_Name,
           to_char(Exam_Date, 'DD/MM/YYYY'), Exam_Time, Roll_No, Student_Name_English,
           row_number() OVER (PARTITION BY VCode, Exam, SubPaper, Subject_Code ORDER BY Roll_No)
    FROM Candidate_Paper
    WHERE College_Code::text = p_college_code
    ORDER BY VCode, Exam, SubPaper, Subject_Code, Roll_No
$$ LANGUAGE sql STABLE;

-- Stores a written report's path; returns its address in the site, from the site's folder.
CREATE OR REPLACE FUNCTION InsertAdminPath(p_path text, p_course text, p_site_folder text)
RETURNS TABLE (path text) AS $$
    INSERT INTO Admin_Report_Path (Course, Report_Path) VALUES (p_course, p_path)
    RETURNING '~/' || replace(substr(Report_Path, length(p_site_folder) + 1), '\', '/')
$$ LANGUAGE sql;

-- Admit cards: a row per paper of the candidate. Each family's function answers only for
-- candidates of its own course.
CREATE OR REPLACE VIEW Admit_Card AS
SELECT Course AS "Course", Form_No AS "Form_No", Roll_No AS "Roll_No",
       Student_Name_English AS "Student_Name", Father_Name_English AS "Father_Name",
       Year_Part AS "Year_Part", College_Name AS "College_Name", Center_Name AS "Center_Name",
       Subject_Code AS "Subject_Code", SubPaper AS "SubPaper", Subject_Name AS "Subject_Name",
       to_char(Exam_Date, 'DD/MM/YYYY') AS "Exam_Date", Exam_Time AS "Exam_Time",
       Exam_Date AS Sort_Date
FROM Candidate_Paper;

CREATE OR REPLACE FUNCTION Admit_Card_Of(p_course text, p_form_no text) RETURNS SETOF Admit_Card AS $$
    SELECT * FROM Admit_Card WHERE "Course" = p_course AND "Form_No" = p_form_no
    ORDER BY Sort_Date, "Subject_Code", "SubPaper"
$$ LANGUAGE sql STABLE;

CREATE OR REPLACE FUNCTION BALLB_Admitcard_Brararel(p_form_no text) RETURNS SETOF Admit_Card AS $$
    SELECT * FROM Admit_Card_Of('BALLB', p_form_no)
$$ LANGUAGE sql STABLE;

CREATE OR REPLACE FUNCTION UG_Admitcard_Brararel_TEST(p_form_no text) RETURNS SETOF Admit_Card AS $$
    SELECT * FROM Admit_Card_Of('UG', p_form_no)
$$ LANGUAGE sql STABLE;

CREATE OR REPLACE FUNCTION UG_Admitcard(p_form_no text) RETURNS SETOF Admit_Card AS $$
    SELECT * FROM Admit_Card_Of('UG', p_form_no)
$$ LANGUAGE sql STABLE;

CREATE OR REPLACE FUNCTION LLMLLB_Admitcard_Brararel(p_form_no text) RETURNS SETOF Admit_Card AS $$
    SELECT * FROM Admit_Card_Of('LLMLLB', p_form_no)
$$ LANGUAGE sql STABLE;

CREATE OR REPLACE FUNCTION LLB_SEM_Admitcard_Brararel(p_form_no text) RETURNS SETOF Admit_Card AS $$
    SELECT * FROM Admit_Card_Of('LLB_SEM', p_form_no)
$$ LANGUAGE sql STABLE;

CREATE OR REPLACE FUNCTION PG_Admitcard_Brararel(p_form_no text) RETURNS SETOF Admit_Card AS $$
    SELECT * FROM Admit_Card_Of('PG', p_form_no)
$$ LANGUAGE sql STABLE;

CREATE OR REPLACE FUNCTION PHD_Admitcard_Brararel(p_form_no text) RETURNS SETOF Admit_Card AS $$
    SELECT * FROM Admit_Card_Of('PHD', p_form_no)
$$ LANGUAGE sql STABLE;

CREATE OR REPLACE FUNCTION SEM_Admitcard_Brararel(p_form_no text) RETURNS SETOF Admit_Card AS $$
    SELECT * FROM Admit_Card_Of('SEM', p_form_no)
$$ LANGUAGE sql STABLE;

-- Provisional certificate.
CREATE OR REPLACE FUNCTION getprovisionaldata(p_form_no text) RETURNS TABLE (Form_No text) AS $$
    SELECT r.Form_No FROM Exam_Registration r WHERE r.Form_No = p_form_no
$$ LANGUAGE sql STABLE;

CREATE OR REPLACE FUNCTION ViewProvisionalDetail(p_form_no text)
RETURNS TABLE (PK_Registration_ID int, Year_Part text, Roll_No text, Enrollment_No text,
               Student_Name_English text, Category text, Father_Name_English text, Medium text,
               Mother_Name_English text, College_Name text, ProvisionalSrNo text) AS $$
    SELECT r.PK_Registration_ID, r.Year_Part, r.Roll_No, r.Enrollment_No, r.Student_Name_English,
           r.Category, r.Father_Name_English, r.Medium, r.Mother_Name_English, g.College_Name,
           r.ProvisionalSrNo
    FROM Exam_Registration r JOIN College g ON g.College_Code = r.College_Code
    WHERE r.Form_No = p_form_no
$$ LANGUAGE sql STABLE;

CREATE OR REPLACE FUNCTION provisionalqualification(p_registration_id text) RETURNS SETOF refcursor AS $$
DECLARE
    k text;
    c refcursor;
BEGIN
    FOREACH k IN ARRAY ARRAY['COMP', 'PART'] LOOP
        c := NULL;
        OPEN c FOR
            SELECT Subject AS "Subject", Max_Marks AS "Max_Marks",
                   Marks_Obtained AS "Marks_Obtained", Result AS "Result"
            FROM Provisional_Qualification
            WHERE FK_Registration_ID::text = p_registration_id AND Kind = k
            ORDER BY Subject;
        RETURN NEXT c;
    END LOOP;
END
$$ LANGUAGE plpgsql;

-- Candidate counts: [0] the total (no row without registrations), [1] per college, [2] per year
-- part and student type, [3] per student type.
CREATE OR REPLACE FUNCTION CountCollegeStudentType() RETURNS SETOF refcursor AS $$
DECLARE
    c1 refcursor;
    c2 refcursor;
    c3 refcursor;
    c4 refcursor;
BEGIN
    OPEN c1 FOR SELECT count(*) AS "Total" FROM Exam_Registration HAVING count(*) > 0;
    RETURN NEXT c1;
    OPEN c2 FOR
        SELECT g.College_Code AS "College_Code", g.College_Name AS "College_Name",
               count(*) AS "Candidates"
        FROM Exam_Registration r JOIN College g ON g.College_Code = r.College_Code
        GROUP BY g.College_Code, g.College_Name ORDER BY g.College_Code;
    RETURN NEXT c2;
    OPEN c3 FOR
        SELECT Year_Part AS "Year_Part", Student_Type AS "Student_Type", count(*) AS "Candidates"
        FROM Exam_Registration GROUP BY Year_Part, Student_Type ORDER BY Year_Part, Student_Type;
    RETURN NEXT c3;
    OPEN c4 FOR
        SELECT Student_Type AS "Student_Type", count(*) AS "Candidates"
        FROM Exam_Registration GROUP BY Student_Type ORDER BY Student_Type;
    RETURN NEXT c4;
END
$$ LANGUAGE plpgsql;

-- Candidates who sit a viva-voce paper.
CREATE OR REPLACE FUNCTION VIVAVOCE()
RETURNS TABLE ("Roll_No" text, "Student_Name" text, "Exam" text, "Subject" text, "College_Name" text) AS $$
    SELECT Roll_No, Student_Name_English, Exam, Subject_Code || '-' || Subject_Name, College_Name
    FROM Candidate_Paper
    WHERE Viva_Voce
    ORDER BY Roll_No, Subject_Code
$$ LANGUAGE sql STABLE;

-- Edit panel.
CREATE OR REPLACE FUNCTION Validate_Login(p_username text, p_password text) RETURNS TABLE (Username text) AS $$
    SELECT l.Username FROM Edit_Login l WHERE l.Username = p_username AND l.Password = p_password
$$ LANGUAGE sql STABLE;

CREATE OR REPLACE FUNCTION Search_Ref_No(p_form_no text)
RETURNS TABLE ("Form_No" text, "Roll_No" text, "Student_Name" text, "Father_Name" text,
               "Year_Part" text, "College_Name" text) AS $$
    SELECT r.Form_No, r.Roll_No, r.Student_Name_English, r.Father_Name_English, r.Year_Part,
           g.College_Name
    FROM Exam_Registration r JOIN College g ON g.College_Code = r.College_Code
    WHERE r.Form_No = p_form_no
$$ LANGUAGE sql STABLE;
