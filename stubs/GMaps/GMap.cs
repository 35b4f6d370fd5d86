// Stand-in for the Subgurim GoogleMaps control (assembly GMaps), which no registry serves and whose
// map comes from Google's service, out of reach here. It holds just the members that location.aspx.cs
// calls, and renders the map it was given as plain HTML instead of a Google map.
using System.Collections.Generic;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Subgurim.Controles
{
    public class GLatLng
    {
        public double lat, lng;
        public GLatLng(double lat, double lng) { this.lat = lat; this.lng = lng; }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "{0}, {1}", lat, lng); }
    }

    public class GMapType
    {
        public enum GTypes { Normal }
    }

    public class GControlPosition
    {
        public enum position { top_left, top_right, bottom_right }
        public position anchor;
        public GControlPosition(position anchor) { this.anchor = anchor; }
    }

    public class GControl
    {
        public enum preBuilt { GSmallMapControl, GMapTypeControl, aerial }
        public enum extraBuilt { GSmallMapControl, GMapTypeControl }
        public string name;
        public GControlPosition controlPosition;
        public GControl(preBuilt control) : this(control.ToString(), null) { }
        public GControl(preBuilt control, GControlPosition position) : this(control.ToString(), position) { }
        public GControl(extraBuilt control) : this(control.ToString(), null) { }
        public GControl(extraBuilt control, GControlPosition position) : this(control.ToString(), position) { }
        private GControl(string name, GControlPosition position) { this.name = name; controlPosition = position; }
    }

    public class GMarker
    {
        public GLatLng point;
        public GMarker(GLatLng point) { this.point = point; }
    }

    public class GInfoWindowOptions
    {
        public int zoomLevel;
        public GMapType.GTypes mapType;
        public GInfoWindowOptions(int zoomLevel, GMapType.GTypes mapType) { this.zoomLevel = zoomLevel; this.mapType = mapType; }
    }

    public class GShowMapBlowUp
    {
        public GMarker marker;
        public bool openOnClick;
        public GInfoWindowOptions options;
        public GShowMapBlowUp(GMarker marker, bool openOnClick, GInfoWindowOptions options)
        {
            this.marker = marker; this.openOnClick = openOnClick; this.options = options;
        }
    }

    public class GMap : WebControl
    {
        private GLatLng center;
        private readonly List<GControl> controls = new List<GControl>();
        private readonly List<GShowMapBlowUp> blowUps = new List<GShowMapBlowUp>();
        public int GZoom { get; set; }
        public bool enableHookMouseWheelToZoom { get; set; }

        public GMap() : base(HtmlTextWriterTag.Div) { }

        public void setCenter(GLatLng point, int zoom) { center = point; GZoom = zoom; }
        public void addControl(GControl control) { controls.Add(control); }
        public void addShowMapBlowUp(GShowMapBlowUp blowUp) { blowUps.Add(blowUp); }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write("<p class=\"center\">Center: {0}</p>", center);
            writer.Write("<p class=\"zoom\">Zoom: {0}</p>", GZoom);
            writer.Write("<p class=\"wheel\">Mouse wheel zoom: {0}</p><ul class=\"controls\">", enableHookMouseWheelToZoom ? "on" : "off");
            foreach (GControl c in controls)
                writer.Write("<li>{0} at {1}</li>", c.name, c.controlPosition == null ? "default" : c.controlPosition.anchor.ToString());
            writer.Write("</ul>");
            foreach (GShowMapBlowUp b in blowUps)
                writer.Write("<p class=\"marker\">Marker: {0}; blow-up window: zoom {1}, {2} map{3}</p>",
                    b.marker.point, b.options.zoomLevel, b.options.mapType, b.openOnClick ? ", opens on click" : "");
        }
    }
}
