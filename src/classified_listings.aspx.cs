/*
 * Page code-behind with an empty load handler and a stored address prefix for photo display links.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Web.Configuration;

public partial class classified_listings : System.Web.UI.Page
{
    private string mPhotoDisplayAddress = "PhotoListRedirect.aspx?PhotoID=";

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
