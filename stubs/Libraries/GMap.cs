// Stand-in for GMap.NET: a map renderer is not rebuilt here. GMapControl is a plain control that
// paints the position it is given (no tiles, no network); the other types carry the designer's
// settings.
using System.Drawing;
using System.Windows.Forms;

namespace GMap.NET
{
    public struct PointLatLng
    {
        public double Lat { get; set; }
        public double Lng { get; set; }

        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }
    }

    public enum MouseWheelZoomType
    {
        MousePositionAndCenter,
        MousePositionWithoutCenter,
        ViewCenter,
    }
}

namespace GMap.NET.MapProviders
{
    public abstract class GMapProvider
    {
        public abstract string Name { get; }
    }

    public class OpenStreetMapProvider : GMapProvider
    {
        public static readonly OpenStreetMapProvider Instance = new OpenStreetMapProvider();
        public override string Name => "OpenStreetMap";
    }
}

namespace GMap.NET.WindowsForms
{
    public enum HelperLineOptions { DontShow, ShowAlways, ShowOnModifierKey }
    public enum ScaleModes { Integer, Fractional, Dynamic }

    public class GMapControl : Control
    {
        PointLatLng position;
        bool hasPosition;

        public float Bearing { get; set; }
        public bool CanDragMap { get; set; }
        public Color EmptyTileColor { get; set; } = Color.Navy;
        public bool GrayScaleMode { get; set; }
        public HelperLineOptions HelperLineOption { get; set; }
        public int LevelsKeepInMemory { get; set; }
        public bool MarkersEnabled { get; set; }
        public int MaxZoom { get; set; }
        public int MinZoom { get; set; }
        public bool MouseWheelZoomEnabled { get; set; }
        public MouseWheelZoomType MouseWheelZoomType { get; set; }
        public bool NegativeMode { get; set; }
        public bool PolygonsEnabled { get; set; }
        public int RetryLoadTile { get; set; }
        public bool RoutesEnabled { get; set; }
        public ScaleModes ScaleMode { get; set; }
        public Color SelectedAreaFillColor { get; set; }
        public bool ShowTileGridLines { get; set; }
        /// <summary>
        /// Zoom is kept as set, and MinZoom and MaxZoom do not bound it here, unlike the GMap.NET
        /// control, which clamps Zoom to that range.
        /// </summary>
        public double Zoom { get; set; }
        public MapProviders.GMapProvider MapProvider { get; set; }

        /// <summary>The map centre; it is marked in the middle of the control.</summary>
        public PointLatLng Position
        {
            get { return position; }
            set
            {
                position = value;
                hasPosition = true;
                Invalidate();
            }
        }

        public GMapControl()
        {
            DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(EmptyTileColor);
            if (!hasPosition)
            {
                return;
            }
            int x = Width / 2, y = Height / 2;
            e.Graphics.FillEllipse(Brushes.Red, x - 6, y - 6, 12, 12);
            e.Graphics.DrawString($"{position.Lat:F7}, {position.Lng:F7}", Font, Brushes.White, x + 10, y - 6);
        }
    }
}
