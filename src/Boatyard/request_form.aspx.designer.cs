public partial class request_form
{
    protected global::System.Web.UI.WebControls.RadioButtonList rblTypeBoat;
    protected global::System.Web.UI.WebControls.RadioButtonList rblHullType;
    protected global::System.Web.UI.WebControls.TextBox txtBoatName;
    protected global::System.Web.UI.WebControls.TextBox txtOtherType;
    protected global::System.Web.UI.WebControls.TextBox txtMake;
    protected global::System.Web.UI.WebControls.TextBox txtBoatModel;
    protected global::System.Web.UI.WebControls.TextBox txtBoatYear;
    protected global::System.Web.UI.WebControls.TextBox TxtBoatLength;
    protected global::System.Web.UI.WebControls.TextBox TxtBoatBeam;
    protected global::System.Web.UI.WebControls.TextBox txtBoatDraft;
    protected global::System.Web.UI.WebControls.TextBox txtRegistrationNumber;
    protected global::System.Web.UI.WebControls.TextBox txtFlag;
    protected global::System.Web.UI.WebControls.TextBox txtHullNumber;
    protected global::System.Web.UI.WebControls.TextBox txtHullColor;
    protected global::System.Web.UI.WebControls.TextBox txtHullTypeOthers;
    protected global::System.Web.UI.WebControls.TextBox txtEngineMake;
    protected global::System.Web.UI.WebControls.TextBox txtArrivalDate;
    protected global::System.Web.UI.WebControls.TextBox txtLengthOfStay;
    protected global::System.Web.UI.WebControls.TextBox txtLastPortOfCall;
    protected global::System.Web.UI.WebControls.TextBox txtOwnersName;
    protected global::System.Web.UI.WebControls.TextBox txtHomePhone;
    protected global::System.Web.UI.WebControls.TextBox txtHomePhone2;
    protected global::System.Web.UI.WebControls.TextBox txtHomePhone3;
    protected global::System.Web.UI.WebControls.TextBox txtWorkPhone;
    protected global::System.Web.UI.WebControls.TextBox txtWorkPhone2;
    protected global::System.Web.UI.WebControls.TextBox txtWorkPhone3;
    protected global::System.Web.UI.WebControls.TextBox txtFaxPhone;
    protected global::System.Web.UI.WebControls.TextBox txtFaxPhone2;
    protected global::System.Web.UI.WebControls.TextBox txtFaxPhone3;
    protected global::System.Web.UI.WebControls.TextBox txtMobilePhone;
    protected global::System.Web.UI.WebControls.TextBox txtMobilePhone2;
    protected global::System.Web.UI.WebControls.TextBox txtMobilePhone3;
    protected global::System.Web.UI.WebControls.TextBox txtMailingAddress;
    protected global::System.Web.UI.WebControls.TextBox txtemail;
}
