/*
 * Handles a boat information request form that is sent by email. On submit, an HTML template is
 * read from the EmailSTemplates folder under the application base directory, each $Token$
 * placeholder is replaced with the HTML-encoded form value, and the result is passed to the Mail
 * object's SendEmail with the recipient from the smtpSendToEmail app setting. After a successful
 * send the page redirects to itself. A separate clear button empties the inputs.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;

public partial class request_form : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Any failure in building or sending the mail is rethrown, so the redirect is reached only
    /// after SendEmail returns.
    /// </summary>
    protected void Click_btnSubmit(object sender, EventArgs e)
    {
        Mail mail = new Mail();
   
        try
        {
            mail.SendEmail(PrepareMailBody("Request.htm"), ConfigurationManager.AppSettings["smtpSendToEmail"], "Seaside Marina Request Info");
            // Redirecting to the same URL starts a fresh GET, so refreshing the browser afterwards
            // does not post the form and send the mail again.
            Response.Redirect("request_form.aspx");
        }
        catch (Exception)
        {

            throw;
        }
      
    }

    /// <summary>
    /// Placeholders are replaced one at a time with String.Replace, so every occurrence of a token
    /// in the template is filled, and tokens not listed here are left as written.
    /// </summary>
    private string PrepareMailBody(string strTemplateName)    {      
        string strBody = string.Empty;
  
        try 
        {                
            strBody = readBody(strTemplateName);
            // The image base URL comes from configuration and is inserted without encoding, unlike
            // the user-entered values below.
            strBody = strBody.Replace("$TemplateImages$", ConfigurationManager.AppSettings["TemplateImagesUrl"]);
            
            // Each user value is HTML-encoded because the body is an HTML template; an entry such
            // as "<b>" appears as text rather than markup.
            strBody = strBody.Replace("$BoatName$", HttpUtility.HtmlEncode(txtBoatName.Text));

            // A non-empty "other" text wins over the radio list; when it is empty, rblTypeBoat
            // must have a selected item, or SelectedItem is null and the lookup throws.
            if (txtOtherType.Text != "")
            {
                strBody = strBody.Replace("$TypeBoat$", HttpUtility.HtmlEncode(txtOtherType.Text));
            }
            else
            {
                strBody = strBody.Replace("$TypeBoat$", HttpUtility.HtmlEncode(rblTypeBoat.SelectedItem.Value));
            }
            
            
            strBody = strBody.Replace("$BoatMake$", HttpUtility.HtmlEncode(txtMake.Text));
            strBody = strBody.Replace("$BoatModel$", HttpUtility.HtmlEncode(txtBoatModel.Text));
            strBody = strBody.Replace("$Year$", HttpUtility.HtmlEncode(txtBoatYear.Text));
            strBody = strBody.Replace("$Lenght$", HttpUtility.HtmlEncode(TxtBoatLength.Text));
            strBody = strBody.Replace("$Beam$", HttpUtility.HtmlEncode(TxtBoatBeam.Text));
            strBody = strBody.Replace("$Draft$", HttpUtility.HtmlEncode(txtBoatDraft.Text));
            strBody = strBody.Replace("$Regis$", HttpUtility.HtmlEncode(txtRegistrationNumber.Text));
            strBody = strBody.Replace("$Flag$", HttpUtility.HtmlEncode(txtFlag.Text));
            strBody = strBody.Replace("$HullNumber$", HttpUtility.HtmlEncode(txtHullNumber.Text));
            strBody = strBody.Replace("$HullColor$", HttpUtility.HtmlEncode(txtHullColor.Text));
                        
            if (txtHullTypeOthers.Text != "")
            {
                strBody = strBody.Replace("$HullType$", HttpUtility.HtmlEncode(txtHullTypeOthers.Text));
            }
            else
            {
                strBody = strBody.Replace("$HullType$", HttpUtility.HtmlEncode(rblHullType.SelectedItem.Value));
            }
            
            strBody = strBody.Replace("$EngineMake$", HttpUtility.HtmlEncode(txtEngineMake.Text));
            // An arrival date "6/1" and stay "3" produce "6/1  Staying for 3 days".
            strBody = strBody.Replace("$ArrivalDate$", HttpUtility.HtmlEncode(txtArrivalDate.Text + "  Staying for " + txtLengthOfStay.Text + " days"));
            strBody = strBody.Replace("$LastPort$", HttpUtility.HtmlEncode(txtLastPortOfCall.Text));
            strBody = strBody.Replace("$Owner$", HttpUtility.HtmlEncode(txtOwnersName.Text));
            // The three phone parts are joined as area code, prefix and line: "305", "555", "1234"
            // give "(305)555-1234"; empty parts still leave the brackets and dash.
            strBody = strBody.Replace("$HomePhone$", HttpUtility.HtmlEncode("(" + txtHomePhone.Text + ")" + txtHomePhone2.Text + "-" + txtHomePhone3.Text));
            strBody = strBody.Replace("$WorkPhone$", HttpUtility.HtmlEncode("(" + txtWorkPhone.Text + ")" + txtWorkPhone2.Text + "-" + txtWorkPhone3.Text));
            strBody = strBody.Replace("$Fax$", HttpUtility.HtmlEncode("(" + txtFaxPhone.Text + ")" + txtFaxPhone2.Text + "-" + txtFaxPhone3.Text));
            strBody = strBody.Replace("$Mobile$", HttpUtility.HtmlEncode("(" + txtMobilePhone.Text + ")" + txtMobilePhone2.Text + "-" + txtMobilePhone3.Text));
            strBody = strBody.Replace("$Mailing$", HttpUtility.HtmlEncode(txtMailingAddress.Text));
            strBody = strBody.Replace("$email$", HttpUtility.HtmlEncode(txtemail.Text));

            return strBody;
        }
        catch(Exception)
        {
            throw;
        }
        finally
        {
            // The return value has already been evaluated when this runs, so clearing the local
            // does not affect what the caller receives.
            strBody = null;
        }
    }  

    /// <summary>
    /// Reads the whole template file into a string; a missing or unreadable file raises an
    /// exception that propagates through PrepareMailBody to the submit handler, so no mail is sent.
    /// </summary>
    private string readBody(string htmlFile)
    {
        TextReader tr = null;
        string strBody = null;

        try
        {
            // The template name is appended to the application base directory plus
            // "\EmailSTemplates\".
            tr = File.OpenText(AppDomain.CurrentDomain.BaseDirectory + "\\EmailSTemplates\\" + htmlFile);
            strBody = tr.ReadToEnd();
            tr.Close();
            return strBody;
        }
        catch (Exception ex)
        {
            throw ex;
        }
        finally
        {
            tr = null;
            strBody = null;
        }
    }      

    /// <summary>
    /// Resets every form input so the user can start a new request without reloading the page.
    /// </summary>
    protected void Click_btnClear(object sender, EventArgs e)
    {
        txtemail.Text = "";
        txtHomePhone.Text = "";
        txtHomePhone2.Text = "";
        txtHomePhone3.Text = "";
        txtOwnersName.Text = "";
        txtBoatName.Text = "";
        rblTypeBoat.SelectedValue = "";
        txtOtherType.Text = "";
        txtMake.Text ="";
        txtBoatModel.Text = "";
        txtBoatYear.Text = "";
        TxtBoatLength.Text = "";
        TxtBoatBeam.Text = "";
        txtBoatDraft.Text = "";
        txtRegistrationNumber.Text = "";
        txtFlag.Text = "";
        txtHullNumber.Text = "";
        txtHullColor.Text = "";
        txtHullTypeOthers.Text = "";
        rblHullType.SelectedValue = "";
        txtEngineMake.Text = "";
        txtArrivalDate.Text = "";
        txtLengthOfStay.Text = "";
        txtLastPortOfCall.Text = "";
        txtOwnersName.Text = "";
        txtHomePhone.Text = "";
        txtHomePhone2.Text = "";
        txtHomePhone3.Text = "";
        txtWorkPhone.Text = "";
        txtWorkPhone2.Text = "";
        txtWorkPhone3.Text = "";
        txtFaxPhone.Text = "";
        txtFaxPhone2.Text = "";
        txtFaxPhone3.Text = "";
        txtMobilePhone.Text = "";
        txtMobilePhone2.Text = "";
        txtMobilePhone3.Text = "";
        txtMailingAddress.Text = "";
        txtemail.Text = "";

    }
}
