/*
 * Defines the JSON shape of a saved device configuration: a fixed version, a station type, port
 * baud rates stored as strings, a pulse polarity, an identifier and framing settings.
 */
#pragma warning disable CS0649

using Newtonsoft.Json;
using System;

namespace SkyLinkApp
{
    public class DeviceConfigFile
    {
        [JsonIgnore] public static int RequiredVersion => 1;
        [JsonProperty(Required = Required.Always)]
        public int Version => RequiredVersion;

        /// <summary>
        /// If this field is missing from the JSON, Newtonsoft deserialization fails.
        /// </summary>
        [JsonProperty(Required = Required.Always)]
        public byte stationType;
        public string userPortBaudRate = "57600";
        public string gpsPortBaudRate = "115200";
        public string controlPortBaudRate = "115200";
        public byte utcPulsePolarity;

        public Guid Uuid { get; set; }

        #region Skylink

        public byte framingMethod;
        public byte framingMTU = 240;

        #endregion Skylink
    }
}
