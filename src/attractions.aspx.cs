/*
 * Swaps one featured image according to which image button was clicked. Each click handler sets
 * imgFeature.ImageUrl to its own fixed file under ~/images. Page_Load does nothing, so the first
 * render shows whatever the markup sets, and after a click the render shows that button's image.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class attractions : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
     
    }
    protected void ibtnIcacos_Click(object sender, EventArgs e)
    {
        // The ~ prefix is resolved against the application root, so these paths hold wherever the
        // page sits.
        this.imgFeature.ImageUrl = "~/images/Icacos.jpg";

    }
    protected void ibtnPlaza_Click(object sender, EventArgs e)
    {
        this.imgFeature.ImageUrl = "~/images/Plaza.jpg";
    }
    protected void ibtnOSJ_Click(object sender, EventArgs e)
    {
        this.imgFeature.ImageUrl = "~/images/OSJ.jpg";
    }
    protected void ibtnLuquillo_Click(object sender, EventArgs e)
    {
        this.imgFeature.ImageUrl = "~/images/Luquillo.jpg";
    }
    protected void ibtnFood_Click(object sender, EventArgs e)
    {
        this.imgFeature.ImageUrl = "~/images/Food.jpg";
    }
    protected void ibtnSpa_Click(object sender, EventArgs e)
    {
        this.imgFeature.ImageUrl = "~/images/Spa.jpg";
    }
    protected void ibtnGolf_Click(object sender, EventArgs e)
    {
        this.imgFeature.ImageUrl = "~/images/Golf.jpg";
    }
    protected void ibtnAirport_Click(object sender, EventArgs e)
    {
        this.imgFeature.ImageUrl = "~/images/Airport.jpg";
    }
    protected void ibtnYunque_Click(object sender, EventArgs e)
    {
        // The file name here, ElYunque.jpg, doesn't follow the handler's name; the pairing of
        // buttons to images lives only in these literals.
        this.imgFeature.ImageUrl =  "~/images/ElYunque.jpg";
    }
    protected void ibtnWatersports_Click(object sender, EventArgs e)
    {
        this.imgFeature.ImageUrl = "~/images/Watersports.jpg";
    }
}
