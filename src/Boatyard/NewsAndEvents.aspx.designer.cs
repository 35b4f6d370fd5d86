public partial class NewsAndEvents
{
    protected global::System.Web.UI.WebControls.GridView gvwNewsList;
    protected global::System.Web.UI.WebControls.GridView gvwNews;
    protected global::System.Web.UI.WebControls.GridView gvwEvents;
}
