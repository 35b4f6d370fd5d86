/*
 * Collects a visitor's question with a name, email and three-part phone number, and emails it to
 * the address in the smtpSendToEmail app setting. On submit, Click_btnSubmit asks PrepareMailBody
 * for the message; that method loads an HTML template through readBody and fills its placeholders
 * from the text boxes, HTML-encoding each entered value. Mail.SendEmail sends the result, then the
 * page redirects to itself. The clear button only blanks the inputs.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class faq : System.Web.UI.Page
{
    protected TextBox txtOwnersName;
    protected RequiredFieldValidator vreqOwnerName;
    protected TextBox txtemail;
    protected RequiredFieldValidator vreqEmail;
    protected RegularExpressionValidator vregEmail;
    protected TextBox txtHomePhone;
    protected RequiredFieldValidator vreqHomePhone1;
    protected TextBox txtHomePhone2;
    protected RequiredFieldValidator vreqHomePhone2;
    protected TextBox txtHomePhone3;
    protected RequiredFieldValidator vreqHomePhone3;
    protected TextBox txtQuestion;
    protected RequiredFieldValidator vreqQuestion;
    protected Button btSubmit;
    protected Button btClear;

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected void Click_btnSubmit(object sender, EventArgs e)
    {
        Mail mail = new Mail();
        try
        {
            // The body is built before SendEmail runs, so a missing template stops the request
            // before any mail is sent.
            mail.SendEmail(PrepareMailBody("FAQ.htm"), ConfigurationManager.AppSettings["smtpSendToEmail"], "Harbor Point Marina F.A.Q. Request");
            // Redirecting after the send makes a browser refresh issue a fresh GET instead of
            // re-posting the form and sending another email.
            Response.Redirect("faq.aspx");
        }
        catch (Exception)
        {
            throw;
        }

    }

    private string PrepareMailBody(string strTemplateName)
    {

        string strMailBody = string.Empty;
        try
        {
            strMailBody = readBody(strTemplateName);
            // Replace swaps every occurrence and is case-sensitive; the image URL comes from
            // configuration and is inserted without encoding.
            strMailBody = strMailBody.Replace("$TemplateImages$", ConfigurationManager.AppSettings["TemplateImagesUrl"]);
            strMailBody = strMailBody.Replace("$Solicitor$", HttpUtility.HtmlEncode(txtOwnersName.Text));
            // Example: parts 305, 555 and 1234 become "(305)555-1234" before encoding.
            strMailBody = strMailBody.Replace("$ContactPhone$", HttpUtility.HtmlEncode("(" + txtHomePhone.Text + ")" + txtHomePhone2.Text + "-" + txtHomePhone3.Text));
            strMailBody = strMailBody.Replace("$email$", HttpUtility.HtmlEncode(txtemail.Text));
            strMailBody = strMailBody.Replace("$Question$", HttpUtility.HtmlEncode(txtQuestion.Text));

            return strMailBody;
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            strMailBody = null;
        }
    }

    private string readBody(string htmlFile)
    {
        System.IO.TextReader objTR;

        try
        {
            // Templates are read from the EmailSTemplates folder under the application's base
            // directory.
            objTR = System.IO.File.OpenText(AppDomain.CurrentDomain.BaseDirectory + "\\EmailSTemplates\\" + htmlFile);
            string strMessage = objTR.ReadToEnd();
            objTR.Close();
            return strMessage;
        }
        catch (Exception ex)
        {
            throw ex;
        }
        finally
        {
            objTR = null;
        }
    }

    protected void Click_btnClear(object sender, EventArgs e)
    {
        txtemail.Text = "";
        txtHomePhone.Text = "";
        txtHomePhone2.Text = "";
        txtHomePhone3.Text = "";
        txtOwnersName.Text = "";
        txtQuestion.Text = "";
    }
}
