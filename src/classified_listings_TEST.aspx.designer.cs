public partial class classified_listings_TEST
{
    protected global::System.Web.UI.WebControls.Panel pnlBannerDisplay;
    protected global::System.Web.UI.WebControls.ImageButton ibtnServiceBanner;
    protected global::System.Web.UI.WebControls.DropDownList ddlMake;
    protected global::System.Web.UI.WebControls.DropDownList ddlLength;
    protected global::System.Web.UI.WebControls.TextBox txtPriceFrom;
    protected global::System.Web.UI.WebControls.TextBox txtPriceTo;
    protected global::System.Web.UI.WebControls.GridView gvwClassifiedList;
}
