/*
 * Converts hop table values between numbers and text: frequencies in Hz become decimal MHz
 * strings, and sync words become 0x-prefixed hex. The JSON converter hands its work to the hex
 * type converter, so JSON files hold the same text. Parsing and formatting ignore the caller's
 * culture and always use invariant rules.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Newtonsoft.Json;

namespace SkyLinkApp
{
    /// <summary>
    /// Shows a frequency in Hz as MHz text, 915250000 as "915.25", and reads such text back.
    /// </summary>
    public class MhzStringTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Invariant decimal text is scaled to Hz, so "915.25" gives 915250000. The cast drops
            // any fraction of a hertz. It throws OverflowException for negative or too large
            // values.
            return value is string text
                ? (object)(ulong)(decimal.Parse(text, CultureInfo.InvariantCulture) * 1000000)
                : base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Dividing by a decimal keeps the value exact, and "0.######" drops trailing zeros, so
            // 915000000 gives "915". Values that are not boxed as ulong go to the base converter.
            return destinationType == typeof(string) && value is ulong hz
                ? (hz / 1000000m).ToString("0.######", CultureInfo.InvariantCulture)
                : base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// Shows a sync word as hex text, "0x7C6F2D2C", and reads such text back.
    /// </summary>
    public class HexStringTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Base 16 parsing accepts an optional 0x prefix, so "7C6F2D2C" parses as well.
            return value is string text ? (object)Convert.ToUInt32(text, 16) : base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // X8 pads to eight digits, so 31 becomes "0x0000001F".
            return destinationType == typeof(string) && value is uint word
                ? string.Format("0x{0:X8}", word)
                : base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// Writes a sync word into hop table files as its hex text and reads it back.
    /// </summary>
    public class HexStringJsonConverter : JsonConverter
    {
        static readonly HexStringTypeConverter hex = new HexStringTypeConverter();

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(uint);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(hex.ConvertToInvariantString(value));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // The token is turned into text before hex parsing, so a JSON number 10 reads back as
            // 16. A null token leaves Value null and throws.
            return hex.ConvertFromInvariantString(reader.Value.ToString());
        }
    }
}
