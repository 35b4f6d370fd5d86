/*
 * Shows a service directory grid that can be filtered by category and paged. Choosing a category
 * stores its id in session, looks up its description for the heading, and rebinds; Clear resets
 * the session category to 0 and the heading to All Services. As each data row binds, the row
 * handler shows or hides the banner, company, address, telephone, web, e-mail and description
 * parts according to whether their bound text is empty, and formats phones and links. Four buttons
 * move the grid's page index and rebind.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using GardeTro.Common;

public partial class service_directory : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Visibility is set piece by piece. A label with text turns its panel on, but an empty label
    /// turns a panel off only for the banner, company name, URL and e-mail, so the address,
    /// telephone and description panels otherwise keep their markup setting.
    /// </summary>
    protected void gvwServiceListByCategory_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        //Includes a section in the Service List only if the section has content
        //if not then the section is hidden.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // FindControl returns null when the row holds no control with that ID.
            Label lblAddress = (Label)e.Row.FindControl("lblAddress");
            Label lblCity = (Label)e.Row.FindControl("lblCity");
            Label lblState = (Label)e.Row.FindControl("lblState");
            Label lblZIPCode = (Label)e.Row.FindControl("lblZIPCode");
            Label lblTelephone1 = (Label)e.Row.FindControl("lblTelephone1");
            Label lblTelephone2 = (Label)e.Row.FindControl("lblTelephone2");
            HyperLink lblEmail = (HyperLink)e.Row.FindControl("lblEmail");
            HyperLink lblUrl = (HyperLink)e.Row.FindControl("lblUrl");
            Label lblCompanyName = (Label)e.Row.FindControl("lblCompanyName");
            Label lblDescrip = (Label)e.Row.FindControl("lblDescrip");
            Image imgBannerList = (Image)e.Row.FindControl("imgBannerList");
            HiddenField hidBannerID = (HiddenField)e.Row.FindControl("hidBannerID");
            //Panels:
            Panel pnlBanner = (Panel)e.Row.FindControl("pnlBanner");
            Panel pnlCompanyName = (Panel)e.Row.FindControl("pnlCompanyName");
            Panel pnlTels = (Panel)e.Row.FindControl("pnlTels");
            Panel pnlAddress = (Panel)e.Row.FindControl("pnlAddress");
            Panel pnlEmail = (Panel)e.Row.FindControl("pnlEmail");
            Panel pnlUrl = (Panel)e.Row.FindControl("pnlUrl");
            Panel pnlDescription = (Panel)e.Row.FindControl("pnlDescription");

            //Hiding and showing the Banner section.
            if (hidBannerID.Value != "")
            {
                // The banner shows only when the hidden banner id field carries a value, and the
                // image is toggled along with its panel.
                pnlBanner.Visible = true;
                imgBannerList.Visible = true;
            }
            else
            {
                pnlBanner.Visible = false;
                imgBannerList.Visible = false;
            }


            //Hiding and showing the CompanyName section.
            if (lblCompanyName.Text == null || lblCompanyName.Text.Trim() == string.Empty || lblCompanyName.Text == "")
            {
                pnlCompanyName.Visible = false;
            }
            else
            {
                pnlCompanyName.Visible = true;
            }

            // The text ", " on its own also counts as empty; any one non-empty part among address,
            // city, state or ZIP is enough to show the address panel.
            if (lblAddress.Text == "" || lblAddress.Text == ", " || lblAddress.Text == null || lblAddress.Text.Trim() == string.Empty)
            {
                lblAddress.Visible = false;
            }
            else
            {
                lblAddress.Visible = true;
                pnlAddress.Visible = true;
            }
            if (lblCity.Text == "" || lblCity.Text == ", " || lblCity.Text == null || lblCity.Text.Trim() == string.Empty)
            {
                lblCity.Visible = false;
            }
            else
            {
                lblCity.Visible = true;
                pnlAddress.Visible = true;
            }
            if (lblState.Text == "" || lblState.Text == null || lblState.Text.Trim() == string.Empty)
            {
                lblState.Visible = false;
            }
            else
            {
                lblState.Visible = true;
                pnlAddress.Visible = true;
            }
            if (lblZIPCode.Text == "" || lblZIPCode.Text == null || lblZIPCode.Text.Trim() == string.Empty)
            {
                lblZIPCode.Visible = false;
            }
            else
            {
                lblZIPCode.Visible = true;
                pnlAddress.Visible = true;
            }

            //Hiding and showing the Telephone section.
            if (lblTelephone1 == null || lblTelephone1.Text.Trim() == string.Empty || lblTelephone1.Text.Length < 10)
            {
                // As on the classified page, a value shorter than 10 characters hides the number.
                lblTelephone1.Text = "";
                lblTelephone1.Visible = false;
            }
            else
            {
                // Groups the first 10 characters 3-3-4 with dashes, so 1234567890 becomes
                // 123-456-7890; characters past the tenth are dropped.
                lblTelephone1.Text = string.Format("{0}-{1}-{2}",
                                        lblTelephone1.Text.Substring(0, 3),
                                        lblTelephone1.Text.Substring(3, 3),
                                        lblTelephone1.Text.Substring(6, 4));
                // Either valid phone is enough to show the telephone panel.
                pnlTels.Visible = true;
            }
            if (lblTelephone2 == null || lblTelephone2.Text.Trim() == string.Empty || lblTelephone2.Text.Length < 10)
            {
                lblTelephone2.Text = "";
                lblTelephone2.Visible = false;
            }
            else
            {
                lblTelephone2.Text = string.Format("{0}-{1}-{2}",
                                        lblTelephone2.Text.Substring(0, 3),
                                        lblTelephone2.Text.Substring(3, 3),
                                        lblTelephone2.Text.Substring(6, 4));
                pnlTels.Visible = true;
            }

            //Hiding and showing the Url section.
            if (lblUrl != null && lblUrl.Text.Trim() == string.Empty)
            {
                // A blank URL hides both the link and its panel.
                lblUrl.Text = string.Empty;
                lblUrl.Visible = false;
                pnlUrl.Visible = false;
            }
            else if (!lblUrl.Text.StartsWith("http://") && !lblUrl.Text.StartsWith("https://"))
            {
                lblUrl.Text = "http://" + lblUrl.Text.Trim();
                lblUrl.NavigateUrl = lblUrl.Text.Trim();
                lblUrl.Target = "_blank";
                pnlUrl.Visible = true;
            }
            else
            {
                // An already absolute URL is only trimmed, then used as both the label and the
                // target.
                lblUrl.Text = lblUrl.Text.Trim();
                lblUrl.NavigateUrl = lblUrl.Text.Trim();
                lblUrl.Target = "_blank";
                pnlUrl.Visible = true;
            }

            //Hiding and showing the Email section.
            if (lblEmail != null && lblEmail.Text.Trim() == string.Empty)
            {
                // A blank e-mail has its text and target cleared, and both the link and its panel
                // are hidden.
                lblEmail.Text = string.Empty;
                lblEmail.NavigateUrl = string.Empty;
                lblEmail.Visible = false;
                pnlEmail.Visible = false;
            }
            else
            {
                lblEmail.Text = lblEmail.Text.Trim();
                // A non-blank e-mail becomes a mailto: link on the trimmed text.
                lblEmail.NavigateUrl = "mailto:" + lblEmail.Text.Trim();
                pnlEmail.Visible = true;
            }

            //Hiding and showing the Description section.
            if (lblDescrip.Text == "" || lblDescrip.Text == null || lblDescrip.Text.Trim() == string.Empty)
            {
                // The description follows the address rule: the label is hidden when empty, and
                // otherwise shown together with its panel.
                lblDescrip.Visible = false;
            }
            else
            {
                lblDescrip.Visible = true;
                pnlDescription.Visible = true;
            }
        }

    }
    protected void ddlCategories_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The value "0" is treated as no selection and ignored entirely, leaving the session
        // category and the heading as they were.
        if (ddlServiceCategories.SelectedValue != "0")
        {
            try
            {
                Session["Category"] = Convert.ToInt32(ddlServiceCategories.SelectedValue);

                GardeTro.Services.Category oCat = new GardeTro.Services.Category();
                // The heading changes only on a successful read, but the grid rebinds either way;
                // a non-numeric value throws in Convert.ToInt32 first, and the empty catch then
                // skips both.
                Response response = oCat.Read(Convert.ToInt32(ddlServiceCategories.SelectedValue), 1);

                if (response == GardeTro.Common.Response.Success)
                {
                    lblSelectedCategory.Text = oCat.Description;
                }
                gvwServiceListByCategory.DataBind();
            }
            catch { }
        }
    }
    protected void lbtnClear_Click(object sender, EventArgs e)
    {
        // Category 0 is the same value the dropdown's ignored "0" entry holds; the dropdown's own
        // selection is not reset here.
        Session["Category"] = 0;
        lblSelectedCategory.Text = "All Services";
        gvwServiceListByCategory.DataBind();
    }

    protected void btnServiceListFirst_Click(object sender, EventArgs e)
    {
        // Paging works as on the classified page: set PageIndex, then rebind so the new page's
        // rows render.
        gvwServiceListByCategory.PageIndex = 0;
        gvwServiceListByCategory.DataBind();
    }
    protected void btnServiceListNext_Click(object sender, EventArgs e)
    {
        // Next does nothing on the last page, so with 3 pages index 2 stays 2.
        if (gvwServiceListByCategory.PageIndex != (gvwServiceListByCategory.PageCount - 1))
        {
            gvwServiceListByCategory.PageIndex += 1;
            gvwServiceListByCategory.DataBind();
        }
    }
    protected void btnServiceListPrevious_Click(object sender, EventArgs e)
    {
        // Previous does nothing on the first page.
        if (gvwServiceListByCategory.PageIndex != 0)
        {
            gvwServiceListByCategory.PageIndex -= 1;
            gvwServiceListByCategory.DataBind();
        }
    }
    protected void btnServiceListLast_Click(object sender, EventArgs e)
    {
        // The last page is PageCount - 1 because PageIndex is zero-based.
        gvwServiceListByCategory.PageIndex = gvwServiceListByCategory.PageCount - 1;
        gvwServiceListByCategory.DataBind();
    }
}
