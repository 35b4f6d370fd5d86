/*
 * Drives a filterable, paged listing grid with per-listing photos and contact details. Page_Load
 * picks a banner image for the top panel, or hides the panel when no image url is set. Filter
 * buttons write make, price range and length into session and rebind the grid. Row commands store
 * the chosen make or listing id in session, and choosing a listing also redirects to the detail
 * page. As each data row binds, the row handler queries the Photos table through
 * GetPhotosbyClassified, fills up to four image slots and formats the phone and e-mail fields,
 * while four paging buttons move the grid's PageIndex and rebind.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GardeTro.Common;
using System.Data;
using System.Data.SqlClient;
using System.Web.Configuration;

public partial class classified_listings_TEST : System.Web.UI.Page
{
    /// <summary>
    /// Prefix for photo image URLs, with the photo ID appended: ID 57 becomes
    /// PhotoListRedirect.aspx?PhotoID=57, a path relative to this page.
    /// </summary>
    private string mPhotoDisplayAddress = "PhotoListRedirect.aspx?PhotoID=";

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included, because there is no IsPostBack check, so the
        // banner is read each time.
        GardeTro.Banners.Banner oBanner = new GardeTro.Banners.Banner();
        Response response = oBanner.ReadAreaBanner(2, 1);
        //the 2 indicates Area and the 1 indicates the index of the Banner Area having a control based reference.
        if (response == GardeTro.Common.Response.Success)
        {
            // The banner is referenced by its Id in the query string of BannerImage.aspx, which
            // the browser requests as the image source.
            ibtnServiceBanner.ImageUrl = "~/BannerImage.aspx?PhotoID=" + Convert.ToString(oBanner.Id);
            ibtnServiceBanner.ImageAlign = ImageAlign.AbsMiddle;
        }
        // Only an empty url hides the panel; if the read fails while the button already holds a
        // url from markup or an earlier request, the panel stays visible.
        if (ibtnServiceBanner.ImageUrl == "")
        {
            pnlBannerDisplay.Visible = false;
        }
    }
    /// <summary>
    /// Handles commands from the make grid; only BindMake is acted on, and its argument is taken as
    /// the make id.
    /// </summary>
    protected void gvwMakeList_ItemCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "BindMake")
        {
            try
            {
                // Stored in session for the classified grid's rebind; a non-numeric argument
                // throws here, and the empty catch then leaves the grid unchanged.
                Session["Make"] = Convert.ToInt32(e.CommandArgument);
                gvwClassifiedList.DataBind();
            }
            catch { }
        }
    }
    /// <summary>
    /// Only ViewClassifiedDetail is handled, and the listing id reaches the detail page through
    /// session rather than the query string.
    /// </summary>
    protected void gvwClassifiedList_ItemCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "ViewClassifiedDetail")
        {
            try
            {
                Session["Classified"] = Convert.ToInt32(e.CommandArgument);
                // Session has to be written before the redirect, because Redirect ends processing
                // of this request.
                Response.Redirect("~/classified_detail.aspx");
            }
            catch { }
        }
    }
    /// <summary>
    /// Clears only the make filter: Make goes to 0 while price and length are re-read from the
    /// current inputs, so typing 1000 and 5000 and then pressing Clear still filters on that range;
    /// unlike Show All, the controls are not reset.
    /// </summary>
    protected void lbtnClear_Click(object sender, EventArgs e)
    {
        Session["Make"] = 0;
        Session["PriceFrom"] = txtPriceFrom.Text;
        Session["PriceTo"] = txtPriceTo.Text;
        Session["Length"] = ddlLength.SelectedValue;
        gvwClassifiedList.DataBind();
    }
    protected void lbtnSearch_Click(object sender, EventArgs e)
    {
        // Precondition: the make list's selected value must parse as an int, and unlike the row
        // commands this conversion has no try/catch around it.
        Session["Make"] = Convert.ToInt32(ddlMake.SelectedValue);
        Session["PriceFrom"] = txtPriceFrom.Text;
        Session["PriceTo"] = txtPriceTo.Text;
        Session["Length"] = ddlLength.SelectedValue;
        gvwClassifiedList.DataBind();
    }
    /// <summary>
    /// Resets every filter in both session and the controls, so the inputs shown agree with the
    /// cleared session values; index 0 is whatever entry each dropdown lists first.
    /// </summary>
    protected void lbtnShowAll_Click(object sender, EventArgs e)
    {
        Session["Make"] = 0;
        Session["PriceFrom"] = "";
        Session["PriceTo"] = "";
        Session["Length"] = "";
        ddlMake.SelectedIndex = 0;
        ddlLength.SelectedIndex = 0;
        txtPriceFrom.Text = "";
        txtPriceTo.Text = "";
        gvwClassifiedList.DataBind();
    }
    /// <summary>
    /// Runs for every grid row; header, footer and pager rows are skipped so that only data rows
    /// are touched.
    /// </summary>
    protected void gvwClassifiedListByCategory_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Controls are looked up by ID inside the row, and FindControl returns null if the row
            // has no control of that name.
            Label lblTelephonePhone = (Label)e.Row.FindControl("lblTelephonePhone");
            HyperLink lblEmail = (HyperLink)e.Row.FindControl("lblEmail");
            Image imgMainPhoto = (Image)e.Row.FindControl("imgMainPhoto");
            Image imgPhoto1 = (Image)e.Row.FindControl("imgPhoto1");
            Image imgPhoto2 = (Image)e.Row.FindControl("imgPhoto2");
            Image imgPhoto3 = (Image)e.Row.FindControl("imgPhoto3");

            Label lblClassifiedID = (Label)e.Row.FindControl("lblClassifiedID");
            // Presenting multiple photos for listing.
            DataTable auxPhotoList = GetPhotosbyClassified(Convert.ToInt32(lblClassifiedID.Text));

            // Photos map to slots by row position: row 0 fills the main image and rows 1 to 3 fill
            // imgPhoto1 to imgPhoto3. Only counts of 1 to 4 are handled; with 0 rows, or 5 or
            // more, no branch matches and every slot keeps its markup state. With 3 rows, the main
            // image, photo 1 and photo 2 are filled and photo 3 is left untouched.
            if (auxPhotoList.Rows.Count == 4)
            {
                // The query has no ORDER BY, so the photo that lands in the main slot is whichever
                // row the database returns first.
                if (auxPhotoList.Rows[0]["ID"] != null)
                {
                    imgMainPhoto.Visible = true;
                    imgMainPhoto.ImageUrl = mPhotoDisplayAddress + Convert.ToString(auxPhotoList.Rows[0]["ID"]);
                    // Clicking the image opens the same PhotoListRedirect URL in a 300 by 300
                    // pop-up at left 150, top 180, with scrollbars and resizing on; the script
                    // reuses ImageUrl, so ImageUrl must be assigned first.
                    imgMainPhoto.Attributes.Add("onclick", "window.open('" + imgMainPhoto.ImageUrl + "'" + ",null,'top=180,left=150,toolbar=no,location=no,directories=no,status=no,menubar=no,scrollbars=yes,resizable=yes,copyhistory=1,width=300,height=300');");
                    imgMainPhoto.AlternateText = Convert.ToString(auxPhotoList.Rows[0]["AlternateText"]);
                }
                if (auxPhotoList.Rows[1]["ID"] != null)
                {
                    imgPhoto1.Visible = true;
                    imgPhoto1.ImageUrl = mPhotoDisplayAddress + Convert.ToString(auxPhotoList.Rows[1]["ID"]);
                    imgPhoto1.Attributes.Add("onclick", "window.open('" + imgPhoto1.ImageUrl + "'" + ",null,'top=180,left=150,toolbar=no,location=no,directories=no,status=no,menubar=no,scrollbars=yes,resizable=yes,copyhistory=1,width=300,height=300');");
                    imgPhoto1.AlternateText = Convert.ToString(auxPhotoList.Rows[1]["AlternateText"]);

                }
                if (auxPhotoList.Rows[2]["ID"] != null)
                {
                    imgPhoto2.Visible = true;
                    imgPhoto2.ImageUrl = mPhotoDisplayAddress + Convert.ToString(auxPhotoList.Rows[2]["ID"]);
                    imgPhoto2.Attributes.Add("onclick", "window.open('" + imgPhoto2.ImageUrl + "'" + ",null,'top=180,left=150,toolbar=no,location=no,directories=no,status=no,menubar=no,scrollbars=yes,resizable=yes,copyhistory=1,width=300,height=300');");
                    imgPhoto2.AlternateText = Convert.ToString(auxPhotoList.Rows[2]["AlternateText"]);

                }
                if (auxPhotoList.Rows[3]["ID"] != null)
                {
                    imgPhoto3.Visible = true;
                    imgPhoto3.ImageUrl = mPhotoDisplayAddress + Convert.ToString(auxPhotoList.Rows[3]["ID"]);
                    imgPhoto3.Attributes.Add("onclick", "window.open('" + imgPhoto3.ImageUrl + "'" + ",null,'top=180,left=150,toolbar=no,location=no,directories=no,status=no,menubar=no,scrollbars=yes,resizable=yes,copyhistory=1,width=300,height=300');");
                    imgPhoto3.AlternateText = Convert.ToString(auxPhotoList.Rows[3]["AlternateText"]);

                }



            }
            else if (auxPhotoList.Rows.Count == 3)
            {
                // Same slot filling as the four-photo case, without imgPhoto3.
                if (auxPhotoList.Rows[0]["ID"] != null)
                {
                    imgMainPhoto.Visible = true;
                    imgMainPhoto.ImageUrl = mPhotoDisplayAddress + Convert.ToString(auxPhotoList.Rows[0]["ID"]);
                    imgMainPhoto.Attributes.Add("onclick", "window.open('" + imgMainPhoto.ImageUrl + "'" + ",null,'top=180,left=150,toolbar=no,location=no,directories=no,status=no,menubar=no,scrollbars=yes,resizable=yes,copyhistory=1,width=300,height=300');");
                    imgMainPhoto.AlternateText = Convert.ToString(auxPhotoList.Rows[0]["AlternateText"]);
                }
                if (auxPhotoList.Rows[1]["ID"] != null)
                {
                    imgPhoto1.Visible = true;
                    imgPhoto1.ImageUrl = mPhotoDisplayAddress + Convert.ToString(auxPhotoList.Rows[1]["ID"]);
                    imgPhoto1.Attributes.Add("onclick", "window.open('" + imgPhoto1.ImageUrl + "'" + ",null,'top=180,left=150,toolbar=no,location=no,directories=no,status=no,menubar=no,scrollbars=yes,resizable=yes,copyhistory=1,width=300,height=300');");
                    imgPhoto1.AlternateText = Convert.ToString(auxPhotoList.Rows[1]["AlternateText"]);

                }
                if (auxPhotoList.Rows[2]["ID"] != null)
                {
                    imgPhoto2.Visible = true;
                    imgPhoto2.ImageUrl = mPhotoDisplayAddress + Convert.ToString(auxPhotoList.Rows[2]["ID"]);
                    imgPhoto2.Attributes.Add("onclick", "window.open('" + imgPhoto2.ImageUrl + "'" + ",null,'top=180,left=150,toolbar=no,location=no,directories=no,status=no,menubar=no,scrollbars=yes,resizable=yes,copyhistory=1,width=300,height=300');");
                    imgPhoto2.AlternateText = Convert.ToString(auxPhotoList.Rows[2]["AlternateText"]);

                }

            }
            else if (auxPhotoList.Rows.Count == 2)
            {
                // With two photos only the main image and imgPhoto1 are filled.
                if (auxPhotoList.Rows[0]["ID"] != null)
                {
                    imgMainPhoto.Visible = true;
                    imgMainPhoto.ImageUrl = mPhotoDisplayAddress + Convert.ToString(auxPhotoList.Rows[0]["ID"]);
                    imgMainPhoto.Attributes.Add("onclick", "window.open('" + imgMainPhoto.ImageUrl + "'" + ",null,'top=180,left=150,toolbar=no,location=no,directories=no,status=no,menubar=no,scrollbars=yes,resizable=yes,copyhistory=1,width=300,height=300');");
                    imgMainPhoto.AlternateText = Convert.ToString(auxPhotoList.Rows[0]["AlternateText"]);
                }
                if (auxPhotoList.Rows[1]["ID"] != null)
                {
                    imgPhoto1.Visible = true;
                    imgPhoto1.ImageUrl = mPhotoDisplayAddress + Convert.ToString(auxPhotoList.Rows[1]["ID"]);
                    imgPhoto1.Attributes.Add("onclick", "window.open('" + imgPhoto1.ImageUrl + "'" + ",null,'top=180,left=150,toolbar=no,location=no,directories=no,status=no,menubar=no,scrollbars=yes,resizable=yes,copyhistory=1,width=300,height=300');");
                    imgPhoto1.AlternateText = Convert.ToString(auxPhotoList.Rows[1]["AlternateText"]);

                }
            }
            else if (auxPhotoList.Rows.Count == 1)
            {
                if (auxPhotoList.Rows[0]["ID"] != null)
                {
                    imgMainPhoto.Visible = true;
                    imgMainPhoto.ImageUrl = mPhotoDisplayAddress + Convert.ToString(auxPhotoList.Rows[0]["ID"]);
                    imgMainPhoto.Attributes.Add("onclick", "window.open('" + imgMainPhoto.ImageUrl + "'" + ",null,'top=180,left=150,toolbar=no,location=no,directories=no,status=no,menubar=no,scrollbars=yes,resizable=yes,copyhistory=1,width=300,height=300');");
                    imgMainPhoto.AlternateText = Convert.ToString(auxPhotoList.Rows[0]["AlternateText"]);
                }
            }

            //Deciding the numer of phone number digits to show on the screen.
            //drawback is that some numbers accept from international countries with more digits
            if (lblTelephonePhone == null || lblTelephonePhone.Text.Trim() == string.Empty ||
                                            lblTelephonePhone.Text.Length < 10)
            {
                // Values shorter than 10 characters are blanked and hidden rather than shown
                // unformatted.
                lblTelephonePhone.Text = "";
                lblTelephonePhone.Visible = false;
            }
            else
            {
                // Splits the first 10 characters into groups of 3, 3 and 4 and drops any beyond,
                // which assumes bare digits: 1234567890 becomes (123)456-7890, but 123-456-7890
                // would come out as (123)-45-6-78.
                lblTelephonePhone.Text = string.Format("({0}){1}-{2}",
                                        lblTelephonePhone.Text.Substring(0, 3),
                                        lblTelephonePhone.Text.Substring(3, 3),
                                        lblTelephonePhone.Text.Substring(6, 4));
            }

            //Showing as link or not
            if (lblEmail != null && lblEmail.Text.Trim() == string.Empty)
            {
                // A blank address hides the link and clears both its text and its target, so no
                // empty mailto is rendered.
                lblEmail.Text = string.Empty;
                lblEmail.NavigateUrl = string.Empty;
                lblEmail.Visible = false;
            }
            else
            {
                // Otherwise the trimmed text is both shown and used as the mailto: target.
                lblEmail.Text = lblEmail.Text.Trim();
                lblEmail.NavigateUrl = "mailto:" + lblEmail.Text.Trim();
            }
        }

    }

    /// <summary>
    /// Returns every Photos row whose IDProperty equals the given listing id as a disconnected
    /// DataTable; if nothing matches, the table is empty and the row handler fills no slot. The ID
    /// and AlternateText columns are the ones that handler reads.
    /// </summary>
    public DataTable GetPhotosbyClassified(int classifiedId)
    {
        DataTable dtPhotoList = new DataTable();

        // The connection string named connOne must exist in configuration, or the lookup returns
        // null and this line throws; the using block closes the connection on exit.
        using (SqlConnection conn = new SqlConnection(WebConfigurationManager.ConnectionStrings["connOne"].ConnectionString))
        {
            string cmdString = @" SELECT 
                            [ID] 
                            ,[IDProperty]
                            ,[ImageUrl]
                            ,[AlternateText] 
                            ,[Description]
                            FROM Photos 
                            WHERE Photos.[IDProperty] = @PropertyId ";


            SqlCommand cmd = new SqlCommand(cmdString, conn);
            cmd.CommandType = CommandType.Text;
            // The id is passed as a typed int parameter rather than being spliced into the SQL
            // text.
            cmd.Parameters.Add(new SqlParameter("@PropertyId", SqlDbType.Int));
            cmd.Parameters["@PropertyId"].Value = classifiedId;

            conn.Open();
            IDataReader dr = cmd.ExecuteReader();
            // Load copies the whole result set into the table inside the using block, so the
            // returned table needs no open connection.
            dtPhotoList.Load(dr);


        }
        return dtPhotoList;
    }



    /// <summary>
    /// Paging buttons set PageIndex directly and then rebind, because changing the index alone
    /// doesn't re-render the rows.
    /// </summary>
    protected void btnClassifiedFirst_Click(object sender, EventArgs e)
    {
        gvwClassifiedList.PageIndex = 0;
        gvwClassifiedList.DataBind();
    }
    protected void btnClassifiedNext_Click(object sender, EventArgs e)
    {
        // Stops at the last page: with PageCount 5, index 4 stays put and index 3 moves to 4.
        if (gvwClassifiedList.PageIndex != (gvwClassifiedList.PageCount - 1))
        {
            gvwClassifiedList.PageIndex += 1;
            gvwClassifiedList.DataBind();
        }
    }
    protected void btnClassifiedPrevious_Click(object sender, EventArgs e)
    {
        // Index 0 is the floor, so Previous on the first page does nothing.
        if (gvwClassifiedList.PageIndex != 0)
        {
            gvwClassifiedList.PageIndex -= 1;
            gvwClassifiedList.DataBind();
        }
    }
    protected void btnClassifiedLast_Click(object sender, EventArgs e)
    {
        // Jumps to the last zero-based page, so PageCount 5 gives index 4.
        gvwClassifiedList.PageIndex = gvwClassifiedList.PageCount - 1;
        gvwClassifiedList.DataBind();
    }
}
