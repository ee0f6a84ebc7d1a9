/*
 * Builds a fixed-width plain-text statement from the dataset returned for "QP_REPORT" and
 * publishes it as a downloadable file. It does this only on the first load of the page. Each table
 * in the dataset becomes one printed page, with centred headings, a row per centre and an optional
 * subject total line. Pages are separated by form feeds. The text is written to a dated file under
 * Reports, and its path is recorded through InsertTRPath. The page link then points at the path
 * that call returns.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Text;
using DL_RENRONO;
using Lanbelio_Examination;


namespace RenroNo.Admin
{
    public partial class QP_UG : System.Web.UI.Page
    {
        #region GLOBAL VARIABLE DECLARATION
        private DL_ADMIN_DASHBOARD obj1 = new DL_ADMIN_DASHBOARD();
        public StringBuilder sbd = new StringBuilder();
        private static Lanbelio_Examination.Common_Code cc = new Lanbelio_Examination.Common_Code();

        public StringBuilder TR_Print = new System.Text.StringBuilder();
        /// <summary>
        /// Static, so one instance is shared by every request to this page; Action, path and course
        /// are set on it just before InsertTRPath reads them.
        /// </summary>
        private static DL_RENRONO.Cls_Variable_Registration Cls = new DL_RENRONO.Cls_Variable_Registration();
        private DL_RENRONO.DL_College_Student_Verification obj = new DL_RENRONO.DL_College_Student_Verification();

        /// <summary>
        /// Holds the InsertTRPath result whose first row supplies the hyperlink URL.
        /// </summary>
        private DataSet Ds = new DataSet();


        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            // The link starts hidden on every request and is shown only after a report is built;
            // postbacks do not rebuild the report, so it stays hidden then.
            hlinkpath.Visible = false;
            if (!IsPostBack)
            {
                Bind_QP_Report_B();
            }

        }

        private void Bind_QP_Report_B()
        {
            DataSet ds = new DataSet();
            try
            {
                // Each returned table is read as one subject; row 0 supplies the headings and
                // subject totals, so every table needs at least one row.
                ds = obj1.Get_QP_Report_SEM("QP_REPORT");
                if (ds.Tables.Count != 0)
                {
                    System.Text.StringBuilder sbd = new StringBuilder();
                    for (int j = 0; j < ds.Tables.Count; j++)
                    {
                        string UniversityName = "NORTHFIELD INSTITUTE OF HIGHER LEARNING, EASTVALE";
                        string Heading1 = "CONFIDENTIAL STATEMENT";
                        string Heading2 = "Q.P.STATEMENT FOR " + ds.Tables[j].Rows[0]["Exam"].ToString() + " EXAMINATION - 2020";
                        string Heading3 = "SUBJECT : (" + ds.Tables[j].Rows[0]["Subject_Code"].ToString() + ")-" + ds.Tables[j].Rows[0]["pap_nam"].ToString();
                        string Page = "Page No.: " + (j + 1).ToString();
                        // Centres within 152 columns by prefixing (152 - length) / 2 spaces; for
                        // "CONFIDENTIAL STATEMENT" (22 chars) that is 65 spaces, and odd
                        // remainders round down.
                        sbd.Append(Txt_With_Space("", (152 - UniversityName.Length) / 2, "") + UniversityName);
                        sbd.AppendLine();
                        sbd.Append("--------------------------------------------------------------------------------------------------------------------------------------------------------");
                        sbd.AppendLine();
                        // The page label is right-aligned to 25 characters, with the two tabs
                        // counted in its length; "Page No.: 1" plus two tabs is 13, so 12 spaces
                        // go before the tabs.
                        sbd.Append(Txt_With_Space("", (152 - Heading1.Length) / 2, "") + Heading1 + Txt_With_Space("\t\t" + Page, 25, "RIGHT"));
                        sbd.AppendLine();
                        sbd.Append("--------------------------------------------------------------------------------------------------------------------------------------------------------");
                        sbd.AppendLine();
                        sbd.Append(Txt_With_Space("", (152 - Heading2.Length) / 2, "") + Heading2);
                        sbd.AppendLine();
                        sbd.Append("--------------------------------------------------------------------------------------------------------------------------------------------------------");
                        sbd.AppendLine();
                        sbd.Append(Heading3);
                        sbd.AppendLine();
                        sbd.Append("--------------------------------------------------------------------------------------------------------------------------------------------------------");
                        sbd.AppendLine();
                        // Column widths are 5, 7, 92 and five times 10; data rows below use the
                        // same widths so their values line up under these headers.
                        sbd.Append(Txt_With_Space("SNO", 5, "") + Txt_With_Space("CCODE", 7, "") + Txt_With_Space("CENTRE NAME", 92, "") + Txt_With_Space("PART-I", 10, "") + Txt_With_Space("PART-II", 10, "") + Txt_With_Space("PART-III", 10, "") + Txt_With_Space("Total", 10, "") + Txt_With_Space("Papers", 10, ""));
                       
                        for (int i = 0; i < ds.Tables[j].Rows.Count; i++)
                        {
                            sbd.AppendLine();
                            sbd.Append("--------------------------------------------------------------------------------------------------------------------------------------------------------");
                            sbd.AppendLine();
                            // The centre name is padded to 100 before being cut to 90, so
                            // Substring cannot fail on short names. Longer names are truncated,
                            // and padding back to 92 leaves a two-space gap. Other values longer
                            // than their width are not cut and push later columns right.
                            sbd.Append(Txt_With_Space(ds.Tables[j].Rows[i]["RN"].ToString(), 5, "") + Txt_With_Space(ds.Tables[j].Rows[i]["vcode"].ToString(), 7, "") + Txt_With_Space((Txt_With_Space(ds.Tables[j].Rows[i]["Center_Name"].ToString(), 100, "")).Substring(0, 90), 92, "") + Txt_With_Space(ds.Tables[j].Rows[i]["SEM1"].ToString(), 10, "") + Txt_With_Space(ds.Tables[j].Rows[i]["SEM2"].ToString(), 10, "") + Txt_With_Space(ds.Tables[j].Rows[i]["SEM3"].ToString(), 10, "") + Txt_With_Space(ds.Tables[j].Rows[i]["total"].ToString(), 10, "") + Txt_With_Space(ds.Tables[j].Rows[i]["PapCount"].ToString(), 10, ""));
                        }
                        sbd.AppendLine();
                        sbd.Append("--------------------------------------------------------------------------------------------------------------------------------------------------------");
                        sbd.AppendLine();
                        // The total line is skipped when SUM_Total renders as the text "0".
                        if (ds.Tables[j].Rows[0]["SUM_Total"].ToString() != "0")
                        {
                                // The 83 + 21 = 104 leading characters equal the 5 + 7 + 92 width
                                // of the first three columns, so the sums fall under PART-I
                                // onward.
                                sbd.Append(Txt_With_Space("", 83, "") + Txt_With_Space("SUBJECT TOTAL : ", 21, "") + Txt_With_Space(ds.Tables[j].Rows[0]["SUM_PT1"].ToString(), 10, "") + Txt_With_Space(ds.Tables[j].Rows[0]["SUM_PT2"].ToString(), 10, "") + Txt_With_Space(ds.Tables[j].Rows[0]["SUM_PT3"].ToString(), 10, "") + Txt_With_Space(ds.Tables[j].Rows[0]["SUM_Total"].ToString(), 10, "") + Txt_With_Space(ds.Tables[j].Rows[0]["SUM_PapCount"].ToString(), 10, ""));
                                sbd.AppendLine();
                                sbd.Append("--------------------------------------------------------------------------------------------------------------------------------------------------------");
                                sbd.AppendLine();
                        }

                        // A form feed makes each subject start on a new printed page.
                        sbd.Append("\f");//New Page command
                    }

                    // The file name carries only the current date, so a second run on the same day
                    // replaces that day's file.
                    System.IO.File.WriteAllText(Server.MapPath("Reports/") + "UGQPREPORTADMIN_" + System.DateTime.Now.ToString("ddMMMyyyy") + ".txt", sbd.ToString());
                    string Absolute_Path_Txt = Server.MapPath("Reports/") + "UGQPREPORTADMIN_" + System.DateTime.Now.ToString("ddMMMyyyy") + ".txt";

                    Cls.Action = "InsertAdminPath";
                    Cls.path = Absolute_Path_Txt;
                    Cls.course = "UGQPREPORTADMIN";
                    // If the returned dataset has no tables, the indexing below throws and is
                    // handled by the catch.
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
                // Any failure, such as a missing column, is written into the response, and the
                // report stops there; the text file may already have been written.
                Response.Write(ex);
            }
        }

        /// <summary>
        /// Pads with one space per loop pass until Max_Length is reached, prepending for "RIGHT"
        /// and appending otherwise. For example, "SNO" with width 5 becomes "SNO  ". Values already
        /// at or over the width come back unchanged.
        /// </summary>
        private string Txt_With_Space(string Value, int Max_Length, string align = "")
        {
            for (int i = Value.Length; i < Max_Length; i++)
            {
                if (align == "RIGHT")
                {
                    Value = " " + Value;
                }
                else
                {
                    Value = Value + " ";
                }
            }
            return Value;
        }
    }
}
