/*
 * Static content page with an empty load handler; the image and link fields are bound by ASP.NET
 * to same-named markup controls, and no handlers use them here.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


public class mega_yatchs : System.Web.UI.Page
{
    protected Image imgAboutUs;
    protected ImageButton imgLogoGardeTro;
    protected LinkButton lnkRequestForm;
    protected LinkButton lnkHurricaneProgram;

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
