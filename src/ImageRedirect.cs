using System;
using System.Data.SqlClient;

// Sends the browser to the image of the row whose ID is in ?PhotoID=, in the page's table.
public class ImageRedirect : System.Web.UI.Page
{
    protected virtual string Table { get { return "Photos"; } }

    protected void Page_Load(object sender, EventArgs e)
    {
        string url = GardeTro.Common.Database.Scalar("SELECT [ImageUrl] FROM [" + Table + "] WHERE [ID] = @ID",
            new SqlParameter("@ID", Convert.ToInt32(Request.QueryString["PhotoID"]))) as string;
        if (url == null)
            Response.StatusCode = 404;
        else
            Response.Redirect(url);
    }
}
