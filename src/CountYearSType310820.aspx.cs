/*
 * Shows three count tables taken from CountCollegeStudentType310820 and offers Word, Excel and PDF
 * downloads of grddata. Page_Load binds only on the first request: when table 0 has rows, tables
 * 2, 1 and 3 go to grddata, GridView1 and GridView2, and otherwise all three are bound to null.
 * Each export renders grddata to an HTML string, sends it as an attachment and ends the response.
 * grddata_PreRender marks the grid's header and footer rows so the rendered table gets thead and
 * tfoot sections.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Lanbelio_Examination;
using System.IO;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.html.simpleparser;
using DL_RENRONO;


namespace RenroNo
{
    public partial class CountYearSType310820 : System.Web.UI.Page
    {
        DataSet dsresult = new DataSet();
        Cls_Variable_Registration Cls = new Cls_Variable_Registration();
        Common_Code cc = new Common_Code();
        DL_RENRONO.DL_Examination_Registration obj_Exam_Registration = new DL_RENRONO.DL_Examination_Registration();

        protected void Page_Load(object sender, EventArgs e)
        {
           
            if (!IsPostBack)
            {

                dsresult = obj_Exam_Registration.CountCollegeStudentType310820();

                // Table 0 decides only whether there is data to show; its own rows are not bound
                // to any grid.
                if (dsresult.Tables[0].Rows.Count > 0)
                {

                    grddata.DataSource = dsresult.Tables[2];
                    grddata.DataBind();
                   GridView1.DataSource = dsresult.Tables[1];
                    GridView1.DataBind();
                    GridView2.DataSource = dsresult.Tables[3];
                    GridView2.DataBind();
                }
                else
                {
                    grddata.DataSource = null;
                    grddata.DataBind();
                     GridView1.DataSource = null;
                    GridView1.DataBind();
                    GridView2.DataSource = null;
                    GridView2.DataBind();
                }
            }
            else
            {
            }

        }
        protected void btnstatus_Click(object sender, EventArgs e)
        {
            // Goes to CountYearSType.aspx rather than reloading this page, so the button leaves
            // the 310820 counts.
            Response.Redirect("CountYearSType.aspx");

        }

        /// <summary>
        /// Left empty so RenderControl can render grddata on its own in the export handlers; the
        /// base method throws when a server control is rendered outside a runat=server form.
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        { }
        protected void btnExportToWord_Click(object sender, EventArgs e)
        {
            Response.ClearContent();
            // The body written below is the grid's HTML markup; only this file name and the
            // content type make the browser treat it as a .doc download.
            Response.AppendHeader("content-disposition", "attachment; filename=PELRATIA_CountYearPartWise.doc");
            Response.ContentType = "application/word";
            StringWriter strwritter = new StringWriter();
            HtmlTextWriter htmltextwrtter = new HtmlTextWriter(strwritter);
            // A grid bound to no rows has no header row.
            if (grddata.HeaderRow != null)
                grddata.HeaderRow.Style.Add("background-color", "#FFFFFF");
            grddata.RenderControl(htmltextwrtter);
            Response.Write(strwritter.ToString());
            // Stops the page at this point so the rest of the page's markup is not appended to the
            // downloaded file.
            Response.End();
        }

        protected void btnExportToExcel_Click(object sender, EventArgs e)
        {
            Response.ClearContent();
            // Same rendered HTML as the Word export; only the .xls name and content type differ.
            Response.AppendHeader("content-disposition", "attachment; filename=PELRATIA_CountYearPartWise.xls");
            Response.ContentType = "application/excel";
            StringWriter strwritter = new StringWriter();
            HtmlTextWriter htmltextwrtter = new HtmlTextWriter(strwritter);
            // A grid bound to no rows has no header row.
            if (grddata.HeaderRow != null)
                grddata.HeaderRow.Style.Add("background-color", "#FFFFFF");
            grddata.RenderControl(htmltextwrtter);
            Response.Write(strwritter.ToString());
            Response.End();
        }

        protected void btnExportToPDF_Click(object sender, EventArgs e)
        {
            Response.ContentType = "application/pdf";
            Response.AddHeader("content-disposition", "attachment;filename=PELRATIA_CountYearPartWise.pdf");
            // Stops the browser and proxies from caching the generated PDF.
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            StringWriter strwritter = new StringWriter();
            HtmlTextWriter htmltextwrtter = new HtmlTextWriter(strwritter);
            grddata.RenderControl(htmltextwrtter);
            StringReader sr = new StringReader(strwritter.ToString());
            // A4 page with margins of 10 points on the left, right and top and none at the bottom.
            Document pdfDoc = new Document(PageSize.A4, 10f, 10f, 10f, 0f);
            HTMLWorker htmlparser = new HTMLWorker(pdfDoc);
            // The writer sends PDF bytes straight into the response stream as the document is
            // built, so GetInstance has to be called before Open.
            PdfWriter writer = PdfWriter.GetInstance(pdfDoc, Response.OutputStream);
            pdfDoc.Open();
            // HTMLWorker turns the rendered table markup into PDF elements that are added to
            // pdfDoc.
            htmlparser.Parse(sr);
            // A grid with no rows adds nothing; the page is kept, so the file is one blank page.
            writer.PageEmpty = false;
            // Close completes the document and flushes it into the response stream before
            // Response.End stops the page.
            pdfDoc.Close();
            Response.End();
            grddata.AllowPaging = true;
            grddata.DataBind();
        }

        protected void grddata_PreRender(object sender, EventArgs e)
        {
            // Any exception raised here is caught and ignored, so a failure only leaves the table
            // without thead and tfoot sections while the page still renders.
            try
            {
                // A grid with no rows may have a null HeaderRow, so the sections are set only when
                // rows exist.
                if (grddata.Rows.Count > 0)
                {
                    //This replaces <td> with <th> and adds the scope attribute
                    grddata.UseAccessibleHeader = true;

                    // This will add the <thead> and <tbody> elements
                    grddata.HeaderRow.TableSection = TableRowSection.TableHeader;

                    // This adds the <tfoot> element.
                    if (grddata.ShowFooter)
                        grddata.FooterRow.TableSection = TableRowSection.TableFooter;
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
