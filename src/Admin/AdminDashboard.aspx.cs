/*
 * Serves an admin page that exports a centre schedule count as an Excel download and builds four
 * fixed-width text reports for the college code typed in TXTCOLLEGECODE: numerical returns,
 * seating plan, attendance sheets and roll list. BTNREPORT_Click picks the report from DDLREPORT.
 * Each report method reads rows through the data layer, lays them out with Txt_With_Space padding
 * and form feeds between printed pages, and writes the text under the Reports folder. It then
 * records the file through InsertTRPath and shows the returned path in hlinkpath. The report loops
 * keep their running group keys in the page's instance fields, comparing each row's centre,
 * college, exam or paper with saved values to decide where a new page starts.
 */
using System;
using System.Linq;
using System.Text;
using System.Web.UI.WebControls;
using System.Web;

using System.Data.SqlClient;
using System.Net.Mail;
using System.IO;

using System.Data;
using ClosedXML.Excel;


namespace RenroNo.Admin
{
    public partial class AdminDashboard : System.Web.UI.Page
    {

        /// <summary>
        /// Data-layer object used only by the schedule-count export.
        /// </summary>
        DL_RENRONO.DL_ADMIN_DASHBOARD obj1 = new DL_RENRONO.DL_ADMIN_DASHBOARD();
        /// <summary>
        /// Data-layer object behind every text report: it fetches the report rows and stores each
        /// generated file path through InsertTRPath.
        /// </summary>
        DL_RENRONO.DL_College_Student_Verification obj = new DL_RENRONO.DL_College_Student_Verification();

        public StringBuilder TR_Print = new StringBuilder();

        static Lanbelio_Examination.Common_Code cc = new Lanbelio_Examination.Common_Code();
        /// <summary>
        /// Carries the roll-list query parameters and the InsertTRPath arguments; Action, path and
        /// course are overwritten before each InsertTRPath call.
        /// </summary>
        DL_RENRONO.Cls_Variable_Registration Cls = new DL_RENRONO.Cls_Variable_Registration();
        /// <summary>
        /// Three of the report methods load their rows into this shared set and then overwrite it
        /// with the InsertTRPath result, so the row data must be fully read before that call.
        /// </summary>
        DataSet Ds = new DataSet();
        /// <summary>
        /// Attendance-sheet text buffer; it belongs to the page instance, so it starts empty on
        /// each request, and only SEM_AttendSheet_Brararel appends to it.
        /// </summary>
        public StringBuilder sbd = new StringBuilder();
        /// <summary>
        /// Current and previous pairs used as group-break keys: a loop loads the current row's
        /// values and compares them with the Pre values saved when the last page header was
        /// written. The Pre values start at 0 or empty, so the first row normally counts as a group
        /// change and the file begins with a form feed.
        /// </summary>
        string Stype="";
        string Pre_Stype = "";
        int Vcode = 0;
        int PreVcode = 0;
        string Exam = "";
        string PreExam = "";
        int Ccode = 0;
        int PreCcode = 0;
        string Year_Part = "";
        string Subject_Code = "";
        string PreSubject_Code = "";
        string SubPaper = "";
        string PreSubPaper = "";
        string Pre_Year_Part = "";
        string VCODE = "";
        string PreVCODE = "";
        /// <summary>
        /// In the seating plan, sno marks whether a page header is still due (0 means due). sno1 is
        /// a running counter whose use differs per report.
        /// </summary>
        int sno = 0;
        int sno1 = 0;
        string SubCode = "";
        string Pre_SubCode = "";




        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, including the button postback before the click handler, so
            // the link stays hidden unless a report method on this postback makes it visible.
            hlinkpath.Visible = false;
        }
        protected void btnschedule_Click(object sender, EventArgs e)
        {

            // Only the first table of the returned set is exported.
            Ds = obj1.Get_Schedule_Centre_Count();



            using (XLWorkbook wb = new XLWorkbook())
            {
                // ClosedXML writes the table's column names and rows into a sheet named
                // DateSchedule.
                wb.Worksheets.Add(Ds.Tables[0], "DateSchedule");

                // Clears anything already buffered so the response body holds only the workbook
                // bytes; the content-disposition header makes the browser save them as
                // DateScheduleCount.xlsx.
                Response.Clear();
                Response.Buffer = true;
                Response.Charset = "";
                Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                Response.AddHeader("content-disposition", "attachment;filename=DateScheduleCount.xlsx");
                using (MemoryStream MyMemoryStream = new MemoryStream())
                {
                    wb.SaveAs(MyMemoryStream);
                    MyMemoryStream.WriteTo(Response.OutputStream);
                    Response.Flush();
                    // Response.End stops the rest of the page lifecycle, so no page markup follows
                    // the file bytes.
                    Response.End();
                }
            }


        }
        protected void BTNREPORT_Click(object sender, EventArgs e)
        {
            // A non-empty college code and one of the values 1 to 4 are both required; any other
            // combination writes a prompt to the response and builds no report.
            if (TXTCOLLEGECODE.Text != "" && DDLREPORT.SelectedValue == "1")
            {
                UG_NR_REPORT();
            }
            else if (TXTCOLLEGECODE.Text != "" && DDLREPORT.SelectedValue == "2")
            {
                UG_SEATINGPLAN_Brararel_2020();
            }
            else if (TXTCOLLEGECODE.Text != "" && DDLREPORT.SelectedValue == "3")
            {
                // The procedure name is handed to the data layer as the query to run for the
                // attendance sheets.
                SEM_AttendSheet_Brararel("UG_AttendSheet_Brararel");
            }
            else if (TXTCOLLEGECODE.Text != "" && DDLREPORT.SelectedValue == "4")
            {
                UG_ROLL_LIST_();
            }
            else
            {
                Response.Write("Please select report option and enter college code");
            }

        }
   
        /// <summary>
        /// Pads Value with spaces up to Max_Length characters. With "left" the text stays at the
        /// left and trailing spaces are added; any other align string, including "RIGHT" and
        /// "right", adds leading spaces instead. A value already at or past Max_Length, or a zero
        /// or negative Max_Length, comes back unchanged, so it never truncates; callers that need a
        /// hard width pad first and then call Substring. Example: ("AB", 5) gives "AB   " and
        /// ("AB", 5, "right") gives "   AB".
        /// </summary>
        private string Txt_With_Space(string Value, int Max_Length, string align = "left")
        {
            // The bound is computed from the starting length i, so the loop adds exactly
            // Max_Length - i spaces, one per pass.
            for (int i = Value.Length, j = 0; j < (Max_Length - i); j++)
            {
                if (align == "left")
                {
                    Value = Value + " ";
                }
                else
                {
                    Value = " " + Value;
                }

            }
            return Value;
        }

        /// <summary>
        /// Builds a file path in the Reports folder and checks that it resolves inside that folder
        /// before returning it.
        /// </summary>
        private string Report_Path(string fileName)
        {
            // baseDir is normalised to end in exactly one separator, so the prefix test cannot
            // match a sibling folder whose name only begins with the same text.
            string baseDir = Path.GetFullPath(Server.MapPath("Reports/")).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string path = Server.MapPath("Reports/") + fileName;
            // A file name whose ".." segments or rooted text resolve outside the folder fails this
            // prefix test.
            if (!Path.GetFullPath(path).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                // UG_NR_REPORT catches this and writes it to the response; the roll-list and
                // attendance methods let it propagate.
                throw new ArgumentException("Invalid college code.");
            }
            return path;
        }

        private void UG_NR_REPORT()
        {
            // This local set shadows the Ds field, so this report leaves the shared set alone.
            DataSet Ds = new DataSet();
            try
            {
                string CollegeCode = TXTCOLLEGECODE.Text;

                Ds = obj.Get_QP_Report_SEMESTER("UG_NR_REPORT_2020", CollegeCode);

                // With no tables, nothing is written and the link stays hidden.
                if (Ds.Tables.Count != 0)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    for (int i = 0; i < Ds.Tables.Count; i++)
                    {

                        String UniversityName = "NORTHFIELD STATE COLLEGE, RIVERTON";


                        // Heading values come from the table's first row; a table with no rows
                        // throws here, and the catch below writes the exception.
                        String Title = "NUMERICAL RETURNS FOR " + Ds.Tables[i].Rows[0]["Exam"].ToString() + " EXAMINATION - 2020";
                        string CenterCode = "CENTRE : " + Ds.Tables[i].Rows[0]["Center_Name"].ToString();




                        // Centring pads (151 - length) / 2 spaces before the text; for example, a
                        // 35-character name gets 58 spaces. The page number is right-aligned in 25
                        // characters because "RIGHT" is not "left".
                        sb.Append(Txt_With_Space("", ((151 - UniversityName.Length) / 2), "left") + UniversityName + Txt_With_Space("Page No.: " + (i+1).ToString(), 25, "RIGHT"));
                        sb.AppendLine();
                        sb.Append("------------------------------------------------------------------------------------------------------------------------------------------------------");
                        sb.AppendLine();
                        sb.Append(Txt_With_Space("", ((151 - Title.Length) / 2), "left") + Title);
                        sb.AppendLine();
                        sb.Append("------------------------------------------------------------------------------------------------------------------------------------------------------");
                        sb.AppendLine();
                        sb.Append(Txt_With_Space("", ((151 - CenterCode.Length) / 2), "left")+ CenterCode);
                        sb.AppendLine();
                        sb.Append("------------------------------------------------------------------------------------------------------------------------------------------------------");
                        sb.AppendLine();
                        
                        // Column widths are 7, 75 and five times 10. The centre-total label below
                        // is padded to 82 = 7 + 75, so its sums line up under PART-I.
                        sb.Append(Txt_With_Space("SNO", 7, "left") + Txt_With_Space("SUBJECT/PAPER", 75, "left") + Txt_With_Space("PART-I", 10, "left") + Txt_With_Space("PART-II", 10, "left") + Txt_With_Space("PART-III", 10, "left") + Txt_With_Space("Total", 10, "left") + Txt_With_Space("Papers", 10, "left"));
                        for (int j = 0; j < Ds.Tables[i].Rows.Count; j++)
                        {
                            sb.AppendLine();
                            sb.Append("------------------------------------------------------------------------------------------------------------------------------------------------------");
                            sb.AppendLine();
                            sb.Append(Txt_With_Space(Ds.Tables[i].Rows[j]["RN"].ToString(), 7, "left") +
                                Txt_With_Space(Ds.Tables[i].Rows[j]["pap_nam"].ToString(), 75, "left") +
                                Txt_With_Space(Ds.Tables[i].Rows[j]["SEM1"].ToString(), 10, "left") +
                                Txt_With_Space(Ds.Tables[i].Rows[j]["SEM2"].ToString(), 10, "left") +
                                Txt_With_Space(Ds.Tables[i].Rows[j]["SEM3"].ToString(), 10, "left") +
                                Txt_With_Space(Ds.Tables[i].Rows[j]["TOTAL"].ToString(), 10, "left") +
                                Txt_With_Space(Ds.Tables[i].Rows[j]["PapCount"].ToString(), 10, "left"));

                        }
                        sb.AppendLine();
                        sb.Append("------------------------------------------------------------------------------------------------------------------------------------------------------");
                        sb.AppendLine();
                        // Totals are read from the SUM_ columns on the first row rather than added
                        // up here.
                        sb.Append(Txt_With_Space("       CENTRE TOTAL : ", 82, "left") + Txt_With_Space(Ds.Tables[i].Rows[0]["SUM_PT1"].ToString(), 10, "left") + Txt_With_Space(Ds.Tables[i].Rows[0]["SUM_PT2"].ToString(), 10, "left") + Txt_With_Space(Ds.Tables[i].Rows[0]["SUM_PT3"].ToString(), 10, "left") +
                        Txt_With_Space(Ds.Tables[i].Rows[0]["SUM_Total"].ToString(), 10, "left") + Txt_With_Space(Ds.Tables[i].Rows[0]["SUM_PapCount"].ToString(), 10, "left"));
                        sb.AppendLine();
                        sb.Append("------------------------------------------------------------------------------------------------------------------------------------------------------");
                        // The form feed makes each centre start on a new printed page.
                        sb.AppendLine(); sb.Append("\f");
                    }
                    // The name is the college code, a report tag and the day in ddMMMyyyy form, so
                    // a second run on the same day overwrites the earlier file.
                    string path = Report_Path(CollegeCode + "_NR_LIST_" + DateTime.Now.ToString("ddMMMyyyy") + ".txt");
                    File.WriteAllText(path, sb.ToString());
                    Cls.Action = "InsertAdminPath";
                    Cls.path = path;
                    Cls.course = CollegeCode;
                    // The link URL is the path column from InsertTRPath's first row, not the local
                    // path variable.
                    Ds = obj.InsertTRPath(Cls);
                    if (Ds.Tables[0].Rows.Count > 0)
                    {
                        hlinkpath.Visible = true;
                        hlinkpath.NavigateUrl = Ds.Tables[0].Rows[0]["path"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a rejected path from Report_Path, is written to the page
                // as exception text instead of propagating.
                Response.Write(ex);
            }

        }
        /// <summary>
        /// Prints a roll list grouped by centre, college and year/part. Each candidate takes five
        /// or six lines, and a new page starts on each group change or once the counted lines reach
        /// 45.
        /// </summary>
        protected void UG_ROLL_LIST_()
        {
            // Cls belongs to this request. Action, College_Code and path are set immediately
            // before each data call that reads them.
            Cls.Action = "UG_RollList_Brararel";

            Cls.College_Code = TXTCOLLEGECODE.Text;
            // Breaks compare consecutive rows only, so a group that reappears later in the result
            // starts a fresh page with its numbering back at 1.
            Ds = obj.UG_RollList_Brararel1(Cls);
           
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // rowct counts candidates on the current page and rows counts printed lines. PageNo
            // runs through the whole file and is never reset.
            int rowct = 0;
            int PageNo = 0;
            int rows = 0;
            // j runs from 1, so every row access uses j - 1.
            for (int j = 1; j <= Ds.Tables[0].Rows.Count; j++)
            {
                Vcode = Convert.ToInt32(Ds.Tables[0].Rows[j - 1]["vcode"].ToString());
                Ccode = Convert.ToInt32(Ds.Tables[0].Rows[j - 1]["College_Code"].ToString());
                Year_Part = Ds.Tables[0].Rows[j - 1]["Year_Part"].ToString();
                // A change of centre, college or year/part ends the page with a form feed and
                // resets sno1, so candidate numbering restarts at 1 for each group.
                if (Vcode != PreVcode || Ccode != PreCcode || Year_Part != Pre_Year_Part)
                {
                    rowct = 0;
                    rows = 0;
                    sb.AppendLine();
                    sb.Append("\f");
                    sno = 0;
                    sno1 = 0;
                }
                // A header is due at the top of every page, because both the group-change branch
                // and the 45-line branch set rows and rowct to 0.
                if (rowct == 0 || rows == 0)
                {
                    if (sno == 0)
                    {
                        // Saving the group key here makes the following rows compare against this
                        // page's group.
                        PreVcode= Convert.ToInt32(Ds.Tables[0].Rows[j - 1]["vcode"].ToString());
                        PreCcode = Convert.ToInt32(Ds.Tables[0].Rows[j - 1]["College_Code"].ToString());
                        Pre_Year_Part = Ds.Tables[0].Rows[j - 1]["Year_Part"].ToString();

                        String UniversityName = "NORTHFIELD STATE COLLEGE, RIVERTON";

                        String Title = Ds.Tables[0].Rows[j - 1]["Year_Part"].ToString() + " EXAMINATION-2019-2020";
                        PageNo++;

                        sb.AppendLine();

                        rowct = 0;
                        // After the centred name, padding brings the line to 137 columns before
                        // the date is appended. The next line pads the title to 136 columns before
                        // the page number.
                        sb.Append(Txt_With_Space("", ((150 - UniversityName.Length) / 2), "left") + UniversityName+Txt_With_Space("",137- (Txt_With_Space("", ((150 - UniversityName.Length) / 2), "left") + UniversityName).Length, "left") + DateTime.Today.ToString("dd/MM/yyyy"));
                        sb.AppendLine();
                        sb.Append(Txt_With_Space("", ((150 - Title.Length) / 2), "left") + Title + Txt_With_Space("", 136- (Txt_With_Space("", ((150 - Title.Length) / 2), "left") + Title).Length, "left") + "PAGE NO.:"+PageNo.ToString());
                        sb.AppendLine();
                        // Centre and institute texts are padded to 68 and then cut with
                        // Substring(0, 67): the padding keeps Substring from throwing on short
                        // values, and longer values are cut to 67 characters. The INSTT block is
                        // then right-aligned in 73 columns.
                        sb.Append(Txt_With_Space("", 01, "left") + "CENTRE:" + Txt_With_Space(Ds.Tables[0].Rows[j - 1]["vcode"].ToString() + "-" + Ds.Tables[0].Rows[j - 1]["Center_Name"].ToString(), 68, "left").Substring(0,67) + Txt_With_Space("", 04, "left") + Txt_With_Space("INSTT:" + Txt_With_Space(Ds.Tables[0].Rows[j - 1]["college_code"].ToString() + "-" + Ds.Tables[0].Rows[j - 1]["College_Name"].ToString(), 68, "left").Substring(0,67), 73, "right"));
                        sb.AppendLine();
                        sb.Append("------------------------------------------------------------------------------------------------------------------------------------------------------");
                        sb.AppendLine();
                        sb.Append(Txt_With_Space("SNO", 05, "left") + Txt_With_Space("ROLLNO", 16, "left") + Txt_With_Space("MEDIUM", 10, "left") +
                            Txt_With_Space("NAME OF THE CANDIDATE", 50, "left")+Txt_With_Space("S U B J E C T   O F F E R E D", 100, "left"));
                        sb.AppendLine();
                        sb.Append(Txt_With_Space("", 05, "left") + Txt_With_Space("ENROLNO/ROLLPR", 16, "left") + Txt_With_Space("CAT", 10, "left") + Txt_With_Space("FATHER'S NAME/MOTHER'S NAME", 35, "left"));
                        sb.AppendLine();
                        sb.Append("------------------------------------------------------------------------------------------------------------------------------------------------------");
                        // The header counts as 7 lines toward the 45-line limit.
                        rows = rows + 7;
                    }
                }
                Stype = Ds.Tables[0].Rows[j - 1]["STUDENT_TYPE"].ToString();
                if (Stype== Ds.Tables[0].Rows[j - 1]["STUDENT_TYPE"].ToString())
                {
                    // The student-type banner prints when the type changes and at the top of each
                    // page, since rowct is still 0 there; it adds one counted line.
                    if(Stype!=Pre_Stype || (rowct == 0 || rows == 0))
                    {
                        sb.AppendLine();
                        sb.Append(Txt_With_Space(Txt_With_Space("", 05, "left")+"**"+Stype+"**", 15, "left"));
                        rows = rows + 1;
                         Pre_Stype = Ds.Tables[0].Rows[j - 1]["STUDENT_TYPE"].ToString();
                    }
                }
                
                

                rowct++;
                rows++;
                // sno1 is not reset at the 45-line break, so numbering continues across pages
                // within the same group.
                sno1++;

                sb.AppendLine();
                sb.Append(Txt_With_Space(sno1.ToString(), 5, "left") +
                    Txt_With_Space(Ds.Tables[0].Rows[j - 1]["roll_no"].ToString(), 16, "left") +
                    Txt_With_Space(Ds.Tables[0].Rows[j - 1]["Medium"].ToString(), 10, "left") +
                    Txt_With_Space(Ds.Tables[0].Rows[j - 1]["SName"].ToString(), 33, "left") +
                    Txt_With_Space(Ds.Tables[0].Rows[j - 1]["Comp_2001"].ToString(), 17, "left") +
                    Txt_With_Space(Ds.Tables[0].Rows[j - 1]["Due_1"].ToString(), 33, "left"));
                rows = rows + 1;
                sb.AppendLine();
                sb.Append(Txt_With_Space("", 5, "left") +
                    Txt_With_Space(Ds.Tables[0].Rows[j - 1]["EnrollmentNo"].ToString(), 14, "left") +
                    Txt_With_Space(Ds.Tables[0].Rows[j - 1]["User_Name"].ToString(), 2, "left") +
                    Txt_With_Space(Ds.Tables[0].Rows[j - 1]["category"].ToString(), 10, "left") +
                    Txt_With_Space(Ds.Tables[0].Rows[j - 1]["FName"].ToString(), 33, "left") +
                    Txt_With_Space(Ds.Tables[0].Rows[j - 1]["Comp_2002"].ToString(), 17, "left") +
                    Txt_With_Space(Ds.Tables[0].Rows[j - 1]["Due_2"].ToString(), 33, "left"));
                rows = rows+ 1;
                sb.AppendLine();
                sb.Append(Txt_With_Space("", 05, "left") +
                    Txt_With_Space(Ds.Tables[0].Rows[j - 1]["Prac_RollNo"].ToString(), 26, "left") +
                    Txt_With_Space(Ds.Tables[0].Rows[j - 1]["MName"].ToString(), 33, "left") +
                    Txt_With_Space(Ds.Tables[0].Rows[j - 1]["Comp_2003"].ToString(), 17, "left") +
                    Txt_With_Space(Ds.Tables[0].Rows[j - 1]["Due_3"].ToString(), 33, "left") );
                // The fourth subject line prints only when Comp_2004 is not blank, which makes
                // that candidate six counted lines instead of five.
                if(Ds.Tables[0].Rows[j - 1]["Comp_2004"].ToString().Trim() != "")
                {
                    rows = rows + 1;
                    sb.AppendLine();
                    sb.Append(Txt_With_Space("", 64, "left") + Txt_With_Space(Ds.Tables[0].Rows[j - 1]["Comp_2004"].ToString(), 33, "left"));
                }
                rows = rows + 1;
                sb.AppendLine();
                sb.Append(Txt_With_Space("", 05, "left") +
                    Txt_With_Space(Ds.Tables[0].Rows[j - 1]["Paper_Mode"].ToString(), 12, "left") +
                    Txt_With_Space(Ds.Tables[0].Rows[j - 1]["VerifyStatus"].ToString(), 12, "left") +
                    Txt_With_Space("", 52, "left") +
                    Txt_With_Space(Ds.Tables[0].Rows[j - 1]["FINALPAPER"].ToString(), 33, "left"));
                rows = rows + 1;
                sb.AppendLine();
                sb.Append("------------------------------------------------------------------------------------------------------------------------------------------------------");

               

                // Example: header 7 plus banner 1 gives 8. Seven five-line candidates reach 43 and
                // the eighth reaches 48, so a page holds eight such candidates; with six-line
                // candidates it holds seven.
                if (rows >= 45)
                {
                    PreVcode = Convert.ToInt32(Ds.Tables[0].Rows[j - 1]["vcode"].ToString());
                    PreCcode = Convert.ToInt32(Ds.Tables[0].Rows[j - 1]["College_Code"].ToString());
                    Pre_Year_Part= Ds.Tables[0].Rows[j - 1]["Year_Part"].ToString();
                    rowct = 0;
                    rows = 0;
                    sb.AppendLine();
                    sb.Append("\f");
                    sno = 0;
                }
            }
            // Named after the typed college code; Report_Path throws if the name would land
            // outside Reports.
            string path = Report_Path(Cls.College_Code + "_ROLL_LIST_" + DateTime.Now.ToString("ddMMMyyyy") + ".txt");
            File.WriteAllText(path, sb.ToString());
            Cls.Action = "InsertAdminPath";
            Cls.path = path;
            Cls.course = Cls.College_Code;
            Ds = obj.InsertTRPath(Cls);
            if (Ds.Tables[0].Rows.Count > 0)
            {
                hlinkpath.Visible = true;
                hlinkpath.NavigateUrl = Ds.Tables[0].Rows[0]["path"].ToString();
            }

        }

        /// <summary>
        /// Builds a seating plan: under each subject heading, roll numbers are printed ten per
        /// line. Pages break by centre, exam and sub-paper, and also once 60 lines have been
        /// counted.
        /// </summary>
        private void UG_SEATINGPLAN_Brararel_2020()
        {

            string CollegeCode = TXTCOLLEGECODE.Text;
            Ds = obj.LLB2Sem_SEATINGPLAN_Brararel("UG_AttendSheet_Brararel", CollegeCode);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int rowct = 0;
            int PageNo = 0;
            int rows = 0;
            // cnt counts the roll numbers on the current output line.
            int cnt = 0;
            for (int j = 1; j <= Ds.Tables[0].Rows.Count; j++)
            {
                Vcode = Convert.ToInt32(Ds.Tables[0].Rows[j - 1]["VCODE"].ToString());
                SubCode = Ds.Tables[0].Rows[j - 1]["subject_code"].ToString();
                Year_Part= Ds.Tables[0].Rows[j - 1]["Exam"].ToString();
                SubPaper = Ds.Tables[0].Rows[j - 1]["SubPaper"].ToString();
                // The subject code is not part of this key, so a new subject only adds a heading
                // on the same page.
                if (Vcode != PreVcode || Year_Part != Pre_Year_Part ||SubPaper !=PreSubPaper)
                {
                    rowct = 0;
                    rows = 0;
                    sb.AppendLine();
                    sb.Append("\f"); sno = 0;
                    sno1 = 0;
                    cnt = 0;
                }
                if (rowct == 0 || rows == 0)
                {
                    if (sno == 0)
                    {
                        PreVcode = Convert.ToInt32(Ds.Tables[0].Rows[j - 1]["VCODE"].ToString());
                        Pre_Year_Part= Ds.Tables[0].Rows[j - 1]["Exam"].ToString();
                        PreSubPaper= Ds.Tables[0].Rows[j - 1]["SubPaper"].ToString();
                        PageNo++;
                        sb.AppendLine();
                        // sno becomes 1 once the header is written and returns to 0 only on a
                        // group change or a 60-line break, so the header prints once per page.
                        sno++;
                        // Setting sno1 to 1 forces the subject heading below to print on every new
                        // page, even when the subject is unchanged; the heading then raises it to
                        // 2.
                        sno1 = 0;
                        sno1++;

                        sb.Append("\t\t\tNORTHFIELD STATE COLLEGE, RIVERTON");

                        sb.AppendLine();
                        // The exam text is padded to 55 columns before the page number.
                        sb.Append("\t\tSEATING PLAN - " + Txt_With_Space(Ds.Tables[0].Rows[j - 1]["Exam"].ToString() +" EXAM-2019-20", 55, "left") + "PAGE NO.:" + PageNo.ToString());
                        sb.AppendLine();
                        // The centre text is padded to 97 and then cut to 96 characters, the same
                        // pad-then-Substring pattern as elsewhere, so short names do not throw.
                        sb.Append(Txt_With_Space("", 01, "left") + Txt_With_Space(Ds.Tables[0].Rows[j - 1]["VCODE"].ToString() + "-" + Ds.Tables[0].Rows[j - 1]["cENTER_NAME"].ToString(), 97, "left").Substring(0, 96));

                        // The three header lines count toward the 60-line limit.
                        rows = rows + 3;
                        sb.AppendLine();


                    }

                }
                // The heading adds three counted lines and resets cnt, so its roll numbers start
                // on a fresh line.
                if (SubCode != Pre_SubCode || sno1==1)
                {
                    
                    sb.AppendLine();
                    Pre_SubCode = Ds.Tables[0].Rows[j - 1]["subject_code"].ToString();
                    sb.AppendLine();
                    rows = rows + 1;
                    sb.Append(Txt_With_Space("", 01, "left")+Ds.Tables[0].Rows[j - 1]["Subject_Code"].ToString() + "-" + Ds.Tables[0].Rows[j - 1]["Subject_Name"].ToString() + "      (" + Ds.Tables[0].Rows[j - 1]["DATE"].ToString() + " - " + Ds.Tables[0].Rows[j - 1]["TIME"].ToString() + " )");
                    rows = rows + 1;
                    sb.AppendLine();
                    rows = rows + 1;
                    sno1++;
                    cnt = 0;
                }
               

                // Each roll number fills a 10-character cell; longer values are not cut.
                sb.Append(Txt_With_Space(Ds.Tables[0].Rows[j - 1]["Roll_No"].ToString(), 10, "left"));

                cnt++;

                // Every tenth roll number ends the line. For example, 23 roll numbers under one
                // subject give two full lines and a partial line of three, which the next heading
                // or page break closes.
                if (cnt % 10 == 0)
                {
                    sb.AppendLine();
                    rows = rows + 1;
                    cnt = 0;
                }


                // Resetting cnt on the break means the next page starts a fresh line of ten.
                if (rows >= 60)
                {
                    PreVcode = Convert.ToInt32(Ds.Tables[0].Rows[j - 1]["VCODE"].ToString());
                    Pre_Year_Part = Ds.Tables[0].Rows[j - 1]["Exam"].ToString();
                    rowct = 0;
                    rows = 0;
                    sb.AppendLine();
                    sb.Append("\f");
                    sno = 0;
                    cnt = 0;
                }
            }
            // Vcode here holds the centre code of the last row read, or 0 if no rows came back.
            // That value names the file and is stored as course, in place of the college code the
            // other reports use.
            File.WriteAllText(Server.MapPath("Reports/") + Vcode + "_Seat_Plan_" + DateTime.Now.ToString("ddMMMyyyy") + ".txt", sb.ToString());

            string path = Server.MapPath("Reports/") + Vcode + "_Seat_Plan_" + DateTime.Now.ToString("ddMMMyyyy") + ".txt";
            Cls.Action = "InsertAdminPath";
            Cls.path = path;
            Cls.course = Vcode.ToString();
            Ds = obj.InsertTRPath(Cls);
            if (Ds.Tables[0].Rows.Count > 0)
            {
                hlinkpath.Visible = true;
                hlinkpath.NavigateUrl = Ds.Tables[0].Rows[0]["path"].ToString();
            }
            
        }
        /// <summary>
        /// Builds attendance sheets: one sheet per paper at a centre, with at most 35 candidates
        /// each, a ruled table and a signature footer.
        /// </summary>
        protected void SEM_AttendSheet_Brararel(String Procedure)
        {
            string CollegeCode = TXTCOLLEGECODE.Text;
            Ds = obj.SEM_AttendSheet_Brararel(Procedure, CollegeCode);
            // PageNo numbers the sheets across the whole file.
            int PageNo = 0;
            int rows = 0;
            for (int j = 0; j < Ds.Tables[0].Rows.Count; j++)
            {

                Subject_Code = Ds.Tables[0].Rows[j]["Subject_COde"].ToString();
                VCODE = Ds.Tables[0].Rows[j]["vcode"].ToString();
                Exam = Ds.Tables[0].Rows[j]["Exam"].ToString();
                SubPaper= Ds.Tables[0].Rows[j]["SubPaper"].ToString();
                // Any change of subject, centre, exam or sub-paper closes the current sheet with
                // the signature footer and a form feed, so each sheet covers exactly one paper at
                // one centre. A sheet is open only while rows is not 0: none before the first row,
                // and none after a sheet just closed at 45 lines.
                if (rows != 0 && (Subject_Code != PreSubject_Code || VCODE!=PreVCODE || Exam !=PreExam || SubPaper != PreSubPaper))
                {


                    sbd.AppendLine("Total No. of Candidates Present-\t\tName & Signature of the Invigilator");
                    sbd.AppendLine(Txt_With_Space(" ", 05, "left"));
                    sbd.AppendLine("Total No. of Candidates Absent-\t\t\t(1)");
                    sbd.AppendLine(Txt_With_Space(" ", 05, "left"));
                    sbd.AppendLine("\t\t\t\t\t\t(2)");
                    sbd.AppendLine(Txt_With_Space(" ", 05, "left"));
                    sbd.AppendLine("Signature & Seal of Centre Supdt.");

                    sbd.Append("\f");
                    rows = 0;
                }
                if (rows == 0)
                {
                    // Saves the key of the sheet being opened, so later rows can tell when it
                    // changes.
                    PreSubject_Code = Ds.Tables[0].Rows[j]["Subject_COde"].ToString();
                    PreVCODE = Ds.Tables[0].Rows[j]["vcode"].ToString();
                    PreExam = Ds.Tables[0].Rows[j]["Exam"].ToString();
                    PreSubPaper= Ds.Tables[0].Rows[j]["SubPaper"].ToString();
                    PageNo++;
                    sbd.AppendLine("\t\t\tNORTHFIELD STATE COLLEGE, RIVERTON" + "\t\t Page No. : " + PageNo);
                    sbd.AppendLine("\t\t\t\tATTENDANCE SHEET");
                    // The centre name is padded to 68 and cut to 67 characters.
                    sbd.AppendLine("Name of Centre: (" + Ds.Tables[0].Rows[j]["VCode"].ToString() + ")" + Txt_With_Space(Ds.Tables[0].Rows[j]["Center_Name"].ToString(), 68, "left").Substring(0,67) + "");
                    sbd.AppendLine("Room/Hall No.:" + "\t\tDate:" + Ds.Tables[0].Rows[j]["Date"].ToString() + "\t\tTime:" + Ds.Tables[0].Rows[j]["time"].ToString() + "");
                    sbd.AppendLine("Exam:" + Txt_With_Space(Ds.Tables[0].Rows[j]["Exam"].ToString(), 25, "left") + "\t\t\t");
                    sbd.AppendLine("Paper: (" + Ds.Tables[0].Rows[j]["Subject_COde"].ToString() + ")" + Ds.Tables[0].Rows[j]["Subject_name"].ToString());

                    sbd.AppendLine("----------------------------------------------------------------------------------------");

                    // These two header rows form a pipe-separated table whose column widths (5,
                    // 32, 10, 15, 12 and 8) match the candidate rows below.
                    sbd.AppendLine(Txt_With_Space("SNO", 05, "left") + Txt_With_Space("|", 01, "left") + Txt_With_Space("NAME OF CANDIDATE", 32, "left") + Txt_With_Space("|", 01, "left") + Txt_With_Space("Roll No", 10, "left") + Txt_With_Space("|", 1, "left") +
                        Txt_With_Space("SERIAL NO. OF", 15, "left") + Txt_With_Space("|", 01, "left") + Txt_With_Space("SIGN. OF", 12, "left") + Txt_With_Space("|", 01, "left") + Txt_With_Space("REMARKS", 08, "left") + Txt_With_Space("|", 1, "left"));

                    sbd.AppendLine(Txt_With_Space("", 05, "left") + Txt_With_Space("|", 1, "left") + Txt_With_Space("", 32, "left") + Txt_With_Space("|", 1, "left") + Txt_With_Space("", 10, "left") + Txt_With_Space("|", 1, "left") +
                        Txt_With_Space("ANSWER BOOK", 15, "left") + Txt_With_Space("|", 01, "left") + Txt_With_Space("CANDIDATE", 12, "left") + Txt_With_Space("|", 01, "left") + Txt_With_Space("ABS/UM", 08, "left") + Txt_With_Space("|", 1, "left"));
                    sbd.AppendLine("----------------------------------------------------------------------------------------");
                    // The header counts as 10 lines, so with the close at 45 each sheet holds at
                    // most 35 candidates.
                    rows = 10;
                }
                // The answer-book, signature and remarks cells are left blank for filling in by
                // hand.
                sbd.AppendLine(Txt_With_Space(Ds.Tables[0].Rows[j]["RN"].ToString(), 05, "left") + Txt_With_Space("|", 01, "left") + Txt_With_Space(Ds.Tables[0].Rows[j]["SName"].ToString(), 32, "left") +
                        Txt_With_Space("|", 01, "left") + Txt_With_Space(Ds.Tables[0].Rows[j]["Roll_no"].ToString(), 10, "left") + Txt_With_Space("|", 1, "left") +
                        Txt_With_Space("", 15, "left") + Txt_With_Space("|", 01, "left") + Txt_With_Space("", 12, "left") + Txt_With_Space("|", 01, "left") + Txt_With_Space("", 08, "left") + Txt_With_Space("|", 1, "left"));
                sbd.AppendLine("----------------------------------------------------------------------------------------");
                rows++;
                // Closing at 45 sets rows to 0, so the next row opens a new sheet for the same
                // paper with the next page number and a full header.
                if (rows == 45 || (Subject_Code != PreSubject_Code || VCODE != PreVCODE || Exam != PreExam || SubPaper != PreSubPaper))
                {


                    sbd.AppendLine("Total No. of Candidates Present-\t\tName & Signature of the Invigilator");
                    sbd.AppendLine(Txt_With_Space(" ", 05, "left"));
                    sbd.AppendLine("Total No. of Candidates Absent-\t\t\t(1)");
                    sbd.AppendLine(Txt_With_Space(" ", 05, "left"));
                    sbd.AppendLine("\t\t\t\t\t\t(2)");
                    sbd.AppendLine(Txt_With_Space(" ", 05, "left"));
                    sbd.AppendLine("Signature & Seal of Centre Supdt.");

                   
                    sbd.Append("\f");
                    rows = 0;
                }
            }

           
            // Closes the last sheet, which no group change follows, unless it was just closed at
            // 45 lines.
            if (rows != 0)
            {
                sbd.AppendLine("Total No. of Candidates Present-\t\tName & Signature of the Invigilator");
                sbd.AppendLine(Txt_With_Space(" ", 05, "left"));
                sbd.AppendLine("Total No. of Candidates Absent-\t\t\t(1)");
                sbd.AppendLine(Txt_With_Space(" ", 05, "left"));
                sbd.AppendLine("\t\t\t\t\t\t(2)");
                sbd.AppendLine(Txt_With_Space(" ", 05, "left"));
                sbd.AppendLine("Signature & Seal of Centre Supdt.");

                sbd.Append("\f");
            }
            // Named after the typed college code; Report_Path throws if the name would land
            // outside Reports.
            string path = Report_Path(CollegeCode + "_Attendance_Sheet_" + DateTime.Now.ToString("ddMMMyyyy") + ".txt");
            File.WriteAllText(path, sbd.ToString());
            Cls.Action = "InsertAdminPath";
            Cls.path = path;
            Cls.course = CollegeCode;
            Ds = obj.InsertTRPath(Cls);
            if (Ds.Tables[0].Rows.Count > 0)
            {
                hlinkpath.Visible = true;
                hlinkpath.NavigateUrl = Ds.Tables[0].Rows[0]["path"].ToString();
            }
        }
    

    }
}
