/*
 * Builds a KML document in memory from link statistics snapshots and writes it to a file on
 * request. Initialize creates a root folder that holds the shared balloon and icon styles plus a
 * Local and a Remote group, each with a Reports folder and a Track line. AddReport turns one
 * snapshot into a timestamped placemark in the matching group and appends its position to that
 * group's track. WriteOut serializes the whole tree at once. The call order is Initialize first,
 * then any mix of AddReport and WriteOut.
 */
using System;
using System.IO;
using SharpKml.Base;
using SharpKml.Dom;
using SharpKml.Engine;

namespace SkyLinkApp
{
    /// <summary>
    /// Keeps one KML document in static fields. Initialize must run before AddReport, or reports are
    /// dropped, and calling it again discards everything logged so far.
    /// </summary>
    class KmlLog
    {
        /// <summary>
        /// Inactive styles set label scale 0 to hide the name, and active styles show it at 0.8.
        /// Each style map pairs them as normal and highlight, so the label appears only when a
        /// placemark is highlighted.
        /// </summary>
        static SharpKml.Dom.Style LocalInactiveReportStyle;
        static SharpKml.Dom.Style LocalActiveReportStyle;
        static SharpKml.Dom.StyleMapCollection LocalStyleMap;
        static SharpKml.Dom.Style RemoteInactiveReportStyle;
        static SharpKml.Dom.Style RemoteActiveReportStyle;
        static SharpKml.Dom.StyleMapCollection RemoteStyleMap;

        public static string FilePath { get; private set; }

        /// <summary>
        /// KML balloon text; the viewer replaces $[name] and $[description] with the placemark's
        /// name and description.
        /// </summary>
        static string ReportBalloonStyle = @"<![CDATA[<style>table {width:100%;}body {min-width:220px;margin:auto;text-align:center;}tr td:first-child {text-align:left;}tr td:last-child {text-align:right; text-align-last:right;}</style><h3>$[name]</h3>$[description]]]>";

        /// <summary>
        /// Placeholders {0}..{14} line up, in order, with the fifteen arguments passed in
        /// AddReport. The template goes through string.Format, so any literal brace added here must
        /// be doubled, unlike in ReportBalloonStyle.
        /// </summary>
        static string ReportDescriptionTemplate = "<![CDATA[<table>" +
"<tr><td>GPS Fix:</td>      <td>{0}</td></tr>" +
"<tr><td>GPS Sats:</td>     <td>{1}</td></tr>" +
"<tr><td>Tx Frames:</td>    <td>{2}</td></tr>" +
"<tr><td>Tx Frames/s:</td>  <td>{3}</td></tr>" +
"<tr><td>Tx Bytes:</td>     <td>{4}</td></tr>" +
"<tr><td>Tx Bytes/s:</td>   <td>{5}</td></tr>" +
"<tr><td>Rx Frames:</td>    <td>{6}</td></tr>" +
"<tr><td>Rx Frames/s:</td>  <td>{7}</td></tr>" +
"<tr><td>Rx Bytes:</td>     <td>{8}</td></tr>" +
"<tr><td>Rx Bytes/s:</td>   <td>{9}</td></tr>" +
"<tr><td>Dropped Frames:</td>       <td>{10}</td></tr>" +
"<tr><td>Tx Frame Queue:</td>       <td>{11}</td></tr>" +
"<tr><td>Tx Frame Queue Max:</td>   <td>{12}</td></tr>" +
"<tr><td>Rx Frame Queue:</td>       <td>{13}</td></tr>" +
"<tr><td>Rx Frame Queue Max:</td>   <td>{14}</td></tr>" +
"</table>]]>";

        /// <summary>
        /// Null until Initialize runs; WriteOut checks Root and AddReport checks the group, and
        /// both return without effect.
        /// </summary>
        static SharpKml.Dom.Folder Root = null;
        static Group Remote = null;
        static Group Local = null;

        static void ConstructLocalStyles()
        {
            LocalInactiveReportStyle = new SharpKml.Dom.Style()
            {
                Id = "LocalInactiveReportStyle",
                Label = new LabelStyle() { Scale = 0.0 },
                Balloon = new BalloonStyle() { Text = ReportBalloonStyle },
                Icon = new IconStyle() { Icon = new IconStyle.IconLink(new Uri(@"http://maps.google.com/mapfiles/kml/paddle/L.png")) },
            };
            LocalActiveReportStyle = new SharpKml.Dom.Style()
            {
                Id = "LocalActiveReportStyle",
                Label = new LabelStyle() { Scale = 0.8 },
                Balloon = new BalloonStyle() { Text = ReportBalloonStyle },
                Icon = new IconStyle() { Icon = new IconStyle.IconLink(new Uri(@"http://maps.google.com/mapfiles/kml/paddle/L.png")) },
            };
            LocalStyleMap = new SharpKml.Dom.StyleMapCollection() { Id = "LocalReportStyleMap" };
            // Pairs reference styles by '#' plus the style Id, so these strings must match the Id
            // values set above.
            LocalStyleMap.Add(new SharpKml.Dom.Pair() { State = SharpKml.Dom.StyleState.Normal, StyleUrl = new Uri(@"#LocalInactiveReportStyle", UriKind.Relative) });
            LocalStyleMap.Add(new SharpKml.Dom.Pair() { State = SharpKml.Dom.StyleState.Highlight, StyleUrl = new Uri(@"#LocalActiveReportStyle", UriKind.Relative) });
        }
        static void ConstructRemoteStyles()
        {
            RemoteInactiveReportStyle = new SharpKml.Dom.Style()
            {
                Id = "RemoteInactiveReportStyle",
                Label = new LabelStyle() { Scale = 0.0 },
                Balloon = new BalloonStyle() { Text = ReportBalloonStyle },
                Icon = new IconStyle() { Icon = new IconStyle.IconLink(new Uri(@"http://maps.google.com/mapfiles/kml/paddle/R.png")) },
            };
            RemoteActiveReportStyle = new SharpKml.Dom.Style()
            {
                Id = "RemoteActiveReportStyle",
                Label = new LabelStyle() { Scale = 0.8 },
                Balloon = new BalloonStyle() { Text = ReportBalloonStyle },
                Icon = new IconStyle() { Icon = new IconStyle.IconLink(new Uri(@"http://maps.google.com/mapfiles/kml/paddle/R.png")) },
            };
            RemoteStyleMap = new SharpKml.Dom.StyleMapCollection() { Id = "RemoteReportStyleMap" };
            RemoteStyleMap.Add(new SharpKml.Dom.Pair() { State = SharpKml.Dom.StyleState.Normal, StyleUrl = new Uri(@"#RemoteInactiveReportStyle", UriKind.Relative) });
            RemoteStyleMap.Add(new SharpKml.Dom.Pair() { State = SharpKml.Dom.StyleState.Highlight, StyleUrl = new Uri(@"#RemoteActiveReportStyle", UriKind.Relative) });
        }

        /// <summary>
        /// Root is assigned before the groups are built because the Group constructor adds its
        /// folder to KmlLog.Root directly. Styles are attached to Root so placemarks in both groups
        /// can reference them by id.
        /// </summary>
        public static void Initialize(string path)
        {
            FilePath = path;

            Root = new SharpKml.Dom.Folder()
            {
                Name = "SkyLink",
                Visibility = true,
                Open = true,
            };

            Remote = new Group(Root, "Remote");
            Local = new Group(Root, "Local");

            ConstructLocalStyles();
            ConstructRemoteStyles();
            Root.AddStyle(LocalInactiveReportStyle);
            Root.AddStyle(LocalActiveReportStyle);
            Root.AddStyle(LocalStyleMap);
            Root.AddStyle(RemoteInactiveReportStyle);
            Root.AddStyle(RemoteActiveReportStyle);
            Root.AddStyle(RemoteStyleMap);
        }

        /// <summary>
        /// Any value other than Local or Remote is treated as Local.
        /// </summary>
        static Group GetGroup(ReportType type)
        {
            switch (type)
            {
                case ReportType.Local: return Local;
                case ReportType.Remote: return Remote;
                default: return Local;
            }
        }

        public static void AddReport(ReportType type, DateTime timestamp, Gdl90.SkyLink.SKYLINK_STATS stats)
        {
            var group = GetGroup(type);
            if (group == null) return;

            // Coordinates arrive as degrees times 10^7, so 473977418 becomes 47.3977418.
            var position = new Vector(
                stats.Latitude_ddE7 / 1e7,
                stats.Longitude_ddE7 / 1e7
            );

            // The name uses the round-trip "o" format (ISO 8601 with fractional seconds), and
            // StyleUrl picks the local or remote style map to match the group.
            group.Reports.AddFeature(new Placemark()
            {
                Name = timestamp.ToString("o"),
                Time = new SharpKml.Dom.Timestamp() { When = timestamp },
                Geometry = new SharpKml.Dom.Point()
                {
                    Coordinate = position,
                },
                StyleUrl = new Uri(type == ReportType.Local ? @"#LocalReportStyleMap" : @"#RemoteReportStyleMap", UriKind.Relative),
                Description = new Description()
                {
                    Text = string.Format(ReportDescriptionTemplate,
stats.GpsFix,
stats.GpsSatellites,
stats.TxFrames,
stats.TxFramesPerSecond,
stats.TxByteTotal,
stats.TxBytesPerSecond,
stats.RxFrames,
stats.RxFramesPerSecond,
stats.RxByteTotal,
stats.RxBytesPerSecond,
stats.DroppedFrames,
stats.TxFrameQueueDepth,
stats.TxFrameMaxQueueDepth,
stats.RxFrameQueueDepth,
stats.RxFrameMaxQueueDepth)
                }
            });

            // Altitude arrives in millimetres, so 123456 becomes 123.456 m. The as-cast with ?.
            // skips the track append when the Track geometry is not a LineString.
            position.Altitude = stats.GnssAltitude_mm / 1e3;
            (group.Track.Geometry as LineString)?.Coordinates.Add(position);
        }

        public static void WriteOut()
        {
            // Does nothing before Initialize. Each call rewrites the whole file, replacing what was
            // there.
            if (Root == null || FilePath == null) return;

            var file = KmlFile.Create(Root, false);
            // File.Create truncates any existing file, and the using block closes the stream even
            // if Save throws.
            using (var stream = File.Create(FilePath))
                file.Save(stream);
        }

        public enum ReportType
        {
            Local,
            Remote,
        }

        /// <summary>
        /// One folder per report type under Root: Reports collects the placemarks, and Track is a
        /// single extruded line at absolute altitude built from the reported positions.
        /// </summary>
        class Group
        {
            public Folder Reports { get; private set; }
            public Placemark Track { get; private set; }

            Folder group;

            public Group(Container root, string name)
            {
                group = new Folder()
                {
                    Name = name,
                    Visibility = true,
                    Open = true,
                };
                KmlLog.Root.AddFeature(group);

                Reports = new Folder()
                {
                    Name = "Reports",
                    Visibility = true,
                    Open = true,
                };
                // CheckHideChildren makes Reports a single checkbox in a viewer's list, without
                // listing each placemark.
                Reports.AddStyle(new SharpKml.Dom.Style() { List = new ListStyle() { ItemType = ListItemType.CheckHideChildren } });

                Track = new Placemark()
                {
                    Name = "Track",
                    Geometry = new LineString()
                    {
                        Extrude = true,
                        AltitudeMode = AltitudeMode.Absolute,
                        Coordinates = new CoordinateCollection(),
                    },
                };

                group.AddFeature(Reports);
                group.AddFeature(Track);
            }
        }
    };
}
