/*
 * Code-behind for the edit panel master page, whose Page_Load does no work.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace RenroNo.Edit_Panel
{
    public partial class Edit_Master : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
