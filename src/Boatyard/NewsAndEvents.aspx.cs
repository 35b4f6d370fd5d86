/*
 * Code-behind for a page with three GridViews: a selectable news list (gvwNewsList), a news detail
 * grid (gvwNews) and an events grid (gvwEvents). Picking a list item stores its integer command
 * argument in Session["News"] and rebinds gvwNews; the clear link resets that value to 0 and
 * rebinds. The two RowDataBound handlers run once per data row, hiding each wrapper panel whose
 * bound label came out blank, so empty fields leave no headings or gaps. Each grid has
 * First/Previous/Next/Last buttons that set PageIndex and call DataBind themselves.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Net.Mail;


public partial class NewsAndEvents : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    
    }    
    
    /// <summary>
    /// Only the "BindNews" command is handled; any other command name from the list grid does
    /// nothing.
    /// </summary>
    protected void gvwNewsList_ItemCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "BindNews")
        {
            try
            {
                // If the argument can't be converted to an int, the empty catch leaves
                // Session["News"] unchanged and gvwNews is not rebound.
                Session["News"] = Convert.ToInt32(e.CommandArgument);
                gvwNews.DataBind();
            }
            catch
            {

            }
        }
    }

    /// <summary>
    /// Header, footer and pager rows are skipped because only data rows contain these templated
    /// labels and panels.
    /// </summary>
    protected void gvwEvents_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {            
           HyperLink ewHyperLink = (HyperLink)e.Row.FindControl("hlnkEventWebsite");
           Label etTitle = (Label)e.Row.FindControl("lblEventTitle");
           Label btDate = (Label)e.Row.FindControl("lblEventBeginDate");
           Label etDate = (Label)e.Row.FindControl("lblEventEndDate");
           Label ecContent = (Label)e.Row.FindControl("lblEventContent");

           Panel etPanel = (Panel)e.Row.FindControl("pnlEventTitle");
           Panel edPanel = (Panel)e.Row.FindControl("pnlEventDate");
           Panel ewPanel = (Panel)e.Row.FindControl("pnlEventWebsite");
           Panel ecPanel = (Panel)e.Row.FindControl("pnlEventContent");

           // Trim() makes whitespace-only text count as empty, so "   " hides the title panel just
           // as "" does.
           if (etTitle.Text == null || etTitle.Text.Trim() == string.Empty || etTitle.Text == "")
           {
               etPanel.Visible = false;
           }
           else
           {
               etPanel.Visible = true;
           }

           if (btDate.Text == null || btDate.Text.Trim() == string.Empty || btDate.Text == "")
           {
               edPanel.Visible = false;
           }
           else
           { 
               edPanel.Visible = true; 
           }

           // The date panel is hidden only when both dates are blank: with an empty begin date and
           // an end date of "5/2", the first test hides it and this one shows it again.
           if (!edPanel.Visible && (etDate.Text == null || etDate.Text.Trim() == string.Empty || etDate.Text == ""))
           {
               edPanel.Visible = false;
           }
           else
           { 
               edPanel.Visible = true; 
           }

           // A blank website text hides the link and its panel; otherwise the text is trimmed,
           // made into an absolute URL if needed, and copied into NavigateUrl.
           if (ewHyperLink != null && ewHyperLink.Text.Trim() == string.Empty)
           {
               ewHyperLink.Text = string.Empty;
               ewHyperLink.NavigateUrl = string.Empty;
               ewHyperLink.Visible = false;
               ewPanel.Visible = false;

           }
           else if (!ewHyperLink.Text.StartsWith("http://", StringComparison.Ordinal) && !ewHyperLink.Text.StartsWith("https://", StringComparison.Ordinal))
           {
               ewHyperLink.Text = "http://" + ewHyperLink.Text.Trim();
               ewHyperLink.NavigateUrl = ewHyperLink.Text.Trim();
               ewPanel.Visible = true;
           }
           else
           {
               ewHyperLink.Text = ewHyperLink.Text.Trim();
               ewHyperLink.NavigateUrl = ewHyperLink.Text.Trim();
               ewPanel.Visible = true;
           }
           
           if (ecContent.Text == null || ecContent.Text.Trim() == string.Empty || ecContent.Text == "")
           {
               ecPanel.Visible = false;
           }
           else
           {
               ecPanel.Visible = true;
           }
        }
    }

    /// <summary>
    /// Title and content panels follow their own labels; the date/time panel depends on them.
    /// </summary>
    protected void gvwNews_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Label ntTitle = (Label)e.Row.FindControl("lblNewsTitle");
            Label ndDate = (Label)e.Row.FindControl("lblNewsDate");
            Label ntTime = (Label)e.Row.FindControl("lblNewsTime");
            Label ncContent = (Label)e.Row.FindControl("lblNewsContent");


            Panel ntPanel = (Panel)e.Row.FindControl("pnlNewsTitle");
            Panel ndtPanel = (Panel)e.Row.FindControl("pnlNewsDateTime");
            Panel ncPanel = (Panel)e.Row.FindControl("pnlNewsContent");

            if (ntTitle.Text == null || ntTitle.Text.Trim() == string.Empty || ntTitle.Text == "")
            {
                ntPanel.Visible = false;
            }
            else
            {
                ntPanel.Visible = true;
            }

            if (ncContent.Text == null || ncContent.Text.Trim() == string.Empty || ncContent.Text == "")
            {
                ncPanel.Visible = false;
            }
            else
            {
                ncPanel.Visible = true;
            }

            // In every branch of this block and the next, ndtPanel ends up visible exactly when
            // the title or content panel is visible; the date and time text does not change the
            // result.
            if (ndDate.Text == null || ndDate.Text.Trim() == string.Empty || ndDate.Text == "")
            {
                if (ntPanel.Visible == false && ncPanel.Visible == false)
                {
                    ndtPanel.Visible = false;
                }
                else
                {
                    ndtPanel.Visible = true;
                }
            }
            else
            {
                if (ntPanel.Visible == false && ncPanel.Visible == false)
                {
                    ndtPanel.Visible = false;
                }
                else
                {
                    ndtPanel.Visible = true;
                }
            }

            if (ntTime.Text == null || ntTime.Text.Trim() == string.Empty || ntTime.Text == "")
            {
                if (ntPanel.Visible == false && ncPanel.Visible == false)
                {
                    ndtPanel.Visible = false;
                }
                else
                {
                    ndtPanel.Visible = true;
                }
            }
            else
            {
                if (ntPanel.Visible == false && ncPanel.Visible == false)
                {
                    ndtPanel.Visible = false;
                }
                else
                {
                    ndtPanel.Visible = true;
                }
            }   
        }
    }
    
    /// <summary>
    /// Setting 0 in Session["News"] and rebinding returns gvwNews to the unselected state.
    /// </summary>
    protected void lbtnClear_Click(object sender, EventArgs e)
    {
        Session["News"] = 0;
        gvwNews.DataBind();
    }
    protected void btnNewsFirst_Click(object sender, EventArgs e)
    {
        gvwNews.PageIndex = 0;
        gvwNews.DataBind();
    }
    protected void btnNewsNext_Click(object sender, EventArgs e)
    {
        // Next and Previous stop at the last and first page, so repeated clicks at a boundary do
        // not rebind.
        if (gvwNews.PageIndex != gvwNews.PageCount - 1)
        {
            gvwNews.PageIndex = gvwNews.PageIndex + 1;
            gvwNews.DataBind();
        }
    }
    protected void btnNewsPrevious_Click(object sender, EventArgs e)
    {
        if (gvwNews.PageIndex != 0)
        {
            gvwNews.PageIndex = gvwNews.PageIndex - 1;
            gvwNews.DataBind();
        }
    }
    protected void btnNewsLast_Click(object sender, EventArgs e)
    {
        // PageCount is zero-based as an upper bound: with 4 pages, Last sets PageIndex to 3.
        gvwNews.PageIndex = gvwNews.PageCount - 1;
        gvwNews.DataBind();
    }
    protected void btnEventsFirst_Click(object sender, EventArgs e)
    {
        gvwEvents.PageIndex = 0;
        gvwEvents.DataBind();
    }
    protected void btnEventsNext_Click(object sender, EventArgs e)
    {
        if (gvwEvents.PageIndex != gvwEvents.PageCount - 1)
        {
            gvwEvents.PageIndex = gvwEvents.PageIndex + 1;
            gvwEvents.DataBind();
        }
    }
    protected void btnEventsPrevious_Click(object sender, EventArgs e)
    {
        if (gvwEvents.PageIndex != 0)
        {
            gvwEvents.PageIndex = gvwEvents.PageIndex - 1;
            gvwEvents.DataBind();
        }
    }
    protected void btnEventsLast_Click(object sender, EventArgs e)
    {
        gvwEvents.PageIndex = gvwEvents.PageCount - 1;
        gvwEvents.DataBind();
    }
    protected void btnNewsListFirst_Click(object sender, EventArgs e)
    {
        gvwNewsList.PageIndex = 0;
        gvwNewsList.DataBind();
    }
    protected void btnNewsListNext_Click(object sender, EventArgs e)
    {
        if (gvwNewsList.PageIndex != gvwNewsList.PageCount - 1)
        {
            gvwNewsList.PageIndex = gvwNewsList.PageIndex + 1;
            gvwNewsList.DataBind();
        }
    }
    protected void btnNewsListPrevious_Click(object sender, EventArgs e)
    {
        if (gvwNewsList.PageIndex != 0)
        {
            gvwNewsList.PageIndex = gvwNewsList.PageIndex - 1;
            gvwNewsList.DataBind();
        }
    }
    protected void btnNewsListLast_Click(object sender, EventArgs e)
    {
        gvwNewsList.PageIndex = gvwNewsList.PageCount - 1;
        gvwNewsList.DataBind();
    }
}
