using System;
using System.Data.SqlClient;
using System.Web.Configuration;

// Sends the browser to the image of the row whose ID is in ?PhotoID=, in the page's table.
public class ImageRedirect : System.Web.UI.Page
{
    protected virtual string Table { get { return "Photos"; } }

    protected void Page_Load(object sender, EventArgs e)
    {
        using (SqlConnection conn = new SqlConnection(WebConfigurationManager.ConnectionStrings["connOne"].ConnectionString))
        {
            SqlCommand cmd = new SqlCommand("SELECT [ImageUrl] FROM [" + Table + "] WHERE [ID] = @ID", conn);
            cmd.Parameters.AddWithValue("@ID", Convert.ToInt32(Request.QueryString["PhotoID"]));
            conn.Open();
            string url = cmd.ExecuteScalar() as string;
            if (url == null)
                Response.StatusCode = 404;
            else
                Response.Redirect(url);
        }
    }
}
