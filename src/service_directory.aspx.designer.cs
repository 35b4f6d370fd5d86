public partial class service_directory
{
    protected global::System.Web.UI.WebControls.DropDownList ddlServiceCategories;
    protected global::System.Web.UI.WebControls.Label lblSelectedCategory;
    protected global::System.Web.UI.WebControls.GridView gvwServiceListByCategory;
}
