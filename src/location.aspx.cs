/*
 * Configures a map control on each request: it centers on a fixed coordinate at zoom level 9,
 * turns on mouse-wheel zoom, and adds several map-type and small navigation controls at different
 * corners. A marker at a second fixed coordinate is wrapped in a blow-up window and added to the
 * map.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Subgurim.Controles;


public partial class location : System.Web.UI.Page
{
    /// <summary>
    /// There is no IsPostBack check, so the whole setup is rebuilt on postbacks too.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        GMap1.setCenter(new GLatLng(18.310203344724197, -65.176391601562500), 9);
        GMap1.GZoom = 9;
        GMap1.enableHookMouseWheelToZoom = true;
        GMap1.addControl(new GControl(GControl.extraBuilt.GSmallMapControl));
        GMap1.addControl(new GControl(GControl.extraBuilt.GMapTypeControl, new GControlPosition(GControlPosition.position.top_right)));
        GControl gcNormall = new GControl(GControl.preBuilt.aerial);
        GControl gctype = new GControl(GControl.preBuilt.GMapTypeControl, new GControlPosition(GControlPosition.position.top_left));
        GMap1.addControl(gcNormall);
        GMap1.addControl(gctype);
        GMap1.addControl(new GControl(GControl.preBuilt.GSmallMapControl, new GControlPosition(GControlPosition.position.bottom_right)));

        GLatLng point = new GLatLng(18.286265459787305, -65.63625901937485);
        GMarker marker = new GMarker(point);
        GInfoWindowOptions infoOptions = new GInfoWindowOptions(9, GMapType.GTypes.Normal);

        GShowMapBlowUp info = new GShowMapBlowUp(marker, false, infoOptions);
        GMap1.addShowMapBlowUp(info);
    }
}
