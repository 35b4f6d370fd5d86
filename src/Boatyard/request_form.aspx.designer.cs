using System.Web.UI.WebControls;

public partial class request_form
{
    protected RadioButtonList rblTypeBoat, rblHullType;
    protected TextBox txtBoatName, txtOtherType, txtMake, txtBoatModel, txtBoatYear, TxtBoatLength, TxtBoatBeam, txtBoatDraft,
        txtRegistrationNumber, txtFlag, txtHullNumber, txtHullColor, txtHullTypeOthers, txtEngineMake, txtArrivalDate,
        txtLengthOfStay, txtLastPortOfCall, txtOwnersName, txtHomePhone, txtHomePhone2, txtHomePhone3, txtWorkPhone,
        txtWorkPhone2, txtWorkPhone3, txtFaxPhone, txtFaxPhone2, txtFaxPhone3, txtMobilePhone, txtMobilePhone2,
        txtMobilePhone3, txtMailingAddress, txtemail;
}
