using Npgsql;

namespace RenroNo.Tests;

// The tests' own database: each test empties it and puts in its own rows.
public static class Db
{
    private static readonly string Connection = Environment.GetEnvironmentVariable("RENRONO_TEST_DB")
        ?? "Host=127.0.0.1;Database=renrono_test;Username=renrono;Password=renrono";

    public static object Exec(string sql, params object[] values)
    {
        using var con = new NpgsqlConnection(Connection);
        con.Open();
        using var cmd = new NpgsqlCommand(sql, con);
        for (int i = 0; i < values.Length; i++)
            cmd.Parameters.AddWithValue("p" + i, values[i]);
        return cmd.ExecuteScalar();
    }

    // Two colleges, two centres, and the papers: HINDI in two sub-papers, HISTORY, and a viva-voce.
    public static void Reset()
    {
        Exec("TRUNCATE College, Centre, Exam_Registration, Exam_Paper, Registration_Paper, Provisional_Qualification, Edit_Login, Admin_Report_Path RESTART IDENTITY CASCADE");
        Exec("INSERT INTO College VALUES (101, 'RIVER COLLEGE'), (202, 'HILL COLLEGE')");
        Exec("INSERT INTO Centre VALUES (11, 'CENTRE ONE'), (22, 'CENTRE TWO')");
        Exec("INSERT INTO Exam_Paper VALUES ('A01', 'I', 'HINDI', 'B.A.', '2020-03-10', '10 AM', false), ('A01', 'II', 'HINDI', 'B.A.', '2020-03-11', '10 AM', false), "
            + "('A02', '', 'HISTORY', 'B.A.', '2020-03-12', '2 PM', false), ('V01', '', 'VIVA-VOCE', 'M.A.', '2020-03-20', '11 AM', true)");
    }

    // A candidate whose roll number is R and name NAME followed by the form number; papers are
    // "subject/sub-paper".
    public static int Candidate(string formNo, string course, string yearPart, int college, int centre, string studentType, params string[] papers)
    {
        int id = (int)Exec("INSERT INTO Exam_Registration (Form_No, Roll_No, Enrollment_No, Student_Name_English, Father_Name_English, Mother_Name_English, Category, Medium, "
            + "Student_Type, Course, Year_Part, College_Code, VCode, ProvisionalSrNo) VALUES (@p0, 'R' || @p0, 'E' || @p0, 'NAME ' || @p0, 'FATHER ' || @p0, "
            + "'MOTHER ' || @p0, 'GEN', 'HINDI', @p1, @p2, @p3, @p4, @p5, 'SR' || @p0) RETURNING PK_Registration_ID", formNo, studentType, course, yearPart, college, centre);
        foreach (string paper in papers)
            Exec("INSERT INTO Registration_Paper VALUES (@p0, @p1, @p2)", id, paper.Split('/')[0], paper.Split('/')[1]);
        return id;
    }
}
