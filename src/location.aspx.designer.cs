public partial class location
{
    protected global::Subgurim.Controles.GMap GMap1;
}
