// Stand-in for SharpKml: the element types KmlLog builds, and KmlFile, which writes the tree as
// KML 2.2 XML.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using SharpKml.Base;

namespace SharpKml.Base
{
    public class Vector
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double? Altitude { get; set; }

        public Vector(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public override string ToString()
        {
            string text = string.Format(CultureInfo.InvariantCulture, "{0},{1}", Longitude, Latitude);
            return Altitude.HasValue ? text + string.Format(CultureInfo.InvariantCulture, ",{0}", Altitude.Value) : text;
        }
    }
}

namespace SharpKml.Dom
{
    public abstract class Element
    {
        internal abstract void Write(XmlWriter writer);

        /// <summary>Text that already is a CDATA section is written as it stands.</summary>
        internal static void WriteText(XmlWriter writer, string name, string text)
        {
            if (text == null)
            {
                return;
            }
            writer.WriteStartElement(name);
            if (text.StartsWith("<![CDATA[") && text.EndsWith("]]>"))
            {
                writer.WriteRaw(text);
            }
            else
            {
                writer.WriteString(text);
            }
            writer.WriteEndElement();
        }
    }

    public abstract class KmlObject : Element
    {
        public string Id { get; set; }

        internal void WriteStart(XmlWriter writer, string name)
        {
            writer.WriteStartElement(name);
            if (Id != null)
            {
                writer.WriteAttributeString("id", Id);
            }
        }
    }

    public enum StyleState { Normal, Highlight }
    public enum ListItemType { Check, CheckOffOnly, CheckHideChildren, RadioFolder }
    public enum AltitudeMode { ClampToGround, RelativeToGround, Absolute }

    public abstract class StyleSelector : KmlObject { }

    public class LabelStyle
    {
        public double? Scale { get; set; }
    }

    public class BalloonStyle
    {
        public string Text { get; set; }
    }

    public class IconStyle
    {
        public class IconLink
        {
            public Uri Href { get; }
            public IconLink(Uri href) { Href = href; }
        }

        public IconLink Icon { get; set; }
    }

    public class ListStyle
    {
        public ListItemType? ItemType { get; set; }
    }

    public class Style : StyleSelector
    {
        public LabelStyle Label { get; set; }
        public BalloonStyle Balloon { get; set; }
        public IconStyle Icon { get; set; }
        public ListStyle List { get; set; }

        internal override void Write(XmlWriter writer)
        {
            WriteStart(writer, "Style");
            if (Icon?.Icon != null)
            {
                writer.WriteStartElement("IconStyle");
                writer.WriteStartElement("Icon");
                writer.WriteElementString("href", Icon.Icon.Href.ToString());
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            if (Label?.Scale != null)
            {
                writer.WriteStartElement("LabelStyle");
                writer.WriteElementString("scale", Kml.Format(Label.Scale.Value));
                writer.WriteEndElement();
            }
            if (Balloon != null)
            {
                writer.WriteStartElement("BalloonStyle");
                WriteText(writer, "text", Balloon.Text);
                writer.WriteEndElement();
            }
            if (List?.ItemType != null)
            {
                writer.WriteStartElement("ListStyle");
                writer.WriteElementString("listItemType", Kml.Camel(List.ItemType.ToString()));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }

    public class Pair
    {
        public StyleState State { get; set; }
        public Uri StyleUrl { get; set; }
    }

    public class StyleMapCollection : StyleSelector
    {
        readonly List<Pair> pairs = new List<Pair>();

        public void Add(Pair pair)
        {
            pairs.Add(pair);
        }

        internal override void Write(XmlWriter writer)
        {
            WriteStart(writer, "StyleMap");
            foreach (Pair pair in pairs)
            {
                writer.WriteStartElement("Pair");
                writer.WriteElementString("key", Kml.Camel(pair.State.ToString()));
                writer.WriteElementString("styleUrl", pair.StyleUrl.OriginalString);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }

    public class Description
    {
        public string Text { get; set; }
    }

    public class Timestamp
    {
        public DateTime? When { get; set; }
    }

    public abstract class Feature : KmlObject
    {
        readonly List<StyleSelector> styles = new List<StyleSelector>();

        public string Name { get; set; }
        public bool? Visibility { get; set; }
        public bool? Open { get; set; }
        public Description Description { get; set; }
        public Timestamp Time { get; set; }
        public Uri StyleUrl { get; set; }

        public void AddStyle(StyleSelector style)
        {
            styles.Add(style);
        }

        internal void WriteFeature(XmlWriter writer)
        {
            WriteText(writer, "name", Name);
            if (Visibility.HasValue)
            {
                writer.WriteElementString("visibility", Visibility.Value ? "1" : "0");
            }
            if (Open.HasValue)
            {
                writer.WriteElementString("open", Open.Value ? "1" : "0");
            }
            WriteText(writer, "description", Description?.Text);
            if (Time?.When != null)
            {
                writer.WriteStartElement("TimeStamp");
                writer.WriteElementString("when", XmlConvert.ToString(Time.When.Value, XmlDateTimeSerializationMode.RoundtripKind));
                writer.WriteEndElement();
            }
            if (StyleUrl != null)
            {
                writer.WriteElementString("styleUrl", StyleUrl.OriginalString);
            }
            foreach (StyleSelector style in styles)
            {
                style.Write(writer);
            }
        }
    }

    public abstract class Container : Feature
    {
        readonly List<Feature> features = new List<Feature>();

        public void AddFeature(Feature feature)
        {
            features.Add(feature);
        }

        internal void WriteFeatures(XmlWriter writer)
        {
            foreach (Feature feature in features)
            {
                feature.Write(writer);
            }
        }
    }

    public class Folder : Container
    {
        internal override void Write(XmlWriter writer)
        {
            WriteStart(writer, "Folder");
            WriteFeature(writer);
            WriteFeatures(writer);
            writer.WriteEndElement();
        }
    }

    public abstract class Geometry : KmlObject { }

    public class Point : Geometry
    {
        public Vector Coordinate { get; set; }

        internal override void Write(XmlWriter writer)
        {
            WriteStart(writer, "Point");
            writer.WriteElementString("coordinates", Coordinate.ToString());
            writer.WriteEndElement();
        }
    }

    public class CoordinateCollection : List<Vector> { }

    public class LineString : Geometry
    {
        public bool? Extrude { get; set; }
        public AltitudeMode? AltitudeMode { get; set; }
        public CoordinateCollection Coordinates { get; set; }

        internal override void Write(XmlWriter writer)
        {
            WriteStart(writer, "LineString");
            if (Extrude.HasValue)
            {
                writer.WriteElementString("extrude", Extrude.Value ? "1" : "0");
            }
            if (AltitudeMode.HasValue)
            {
                writer.WriteElementString("altitudeMode", Kml.Camel(AltitudeMode.Value.ToString()));
            }
            writer.WriteElementString("coordinates", string.Join(" ", Coordinates ?? new CoordinateCollection()));
            writer.WriteEndElement();
        }
    }

    public class Placemark : Feature
    {
        public Geometry Geometry { get; set; }

        internal override void Write(XmlWriter writer)
        {
            WriteStart(writer, "Placemark");
            WriteFeature(writer);
            Geometry?.Write(writer);
            writer.WriteEndElement();
        }
    }

    static class Kml
    {
        public static string Format(double value) => value.ToString(CultureInfo.InvariantCulture);
        public static string Camel(string name) => char.ToLowerInvariant(name[0]) + name.Substring(1);
    }
}

namespace SharpKml.Engine
{
    public class KmlFile
    {
        readonly Dom.Element root;

        KmlFile(Dom.Element root)
        {
            this.root = root;
        }

        /// <summary>
        /// The duplicates flag is ignored and ids are never checked in this stub, unlike SharpKml,
        /// where passing false makes Create throw if the tree holds repeated ids.
        /// </summary>
        public static KmlFile Create(Dom.Element root, bool duplicates)
        {
            return new KmlFile(root);
        }

        public void Save(Stream stream)
        {
            var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartElement("kml", "http://www.opengis.net/kml/2.2");
                root.Write(writer);
                writer.WriteEndElement();
            }
        }
    }
}
