public partial class attractions
{
    protected global::System.Web.UI.WebControls.Image imgFeature;
}
