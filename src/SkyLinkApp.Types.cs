/*
 * Defines the form's nested helper types: communication-mode enums, a connection-parameter holder
 * and a radio capability hierarchy. The base Radio's field initializers describe a device that is
 * not connected. Each subclass constructor overwrites only the fields in which its model differs.
 * GetRadioType maps a Radio.Type value to a fresh instance of the matching class, and callers then
 * read capability flags, MTU, frequency limits and mode names from that instance.
 */
using CsvHelper;
using Gdl90;
using Gdl90.SkyLink;
using GMap.NET;
using GMap.NET.WindowsForms;
using Newtonsoft.Json;
using SharpKml.Base;
using SharpKml.Engine;
using SkyLinkApp.Properties;
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Message = Gdl90.Message;

namespace SkyLinkApp
{
    public partial class SkyLinkApp : Form
    {
        /// <summary>
        /// This enum is byte-backed with Serial = 0, UDP = 1, TCP = 2 and EthernetDirect = 3.
        /// SkyLinkComms declares its own private COM_MODE without EthernetDirect, and the two are
        /// separate types.
        /// </summary>
        public enum COM_MODE : byte
        {
            Serial = 0,
            UDP,
            TCP,
            EthernetDirect
        }

        public enum FormDataGroup : byte
        {
            Local_Data = 0,
            Remote_Data,
        }
        /// <summary>
        /// This is a plain holder whose constructor copies each argument into the matching field
        /// unchanged.
        /// </summary>
        public class ComModeParms
        {
            public string deviceName;
            public string ipAddress;
            public COM_MODE mode;
            public string ipPort;
            public object comPort;
            public object baudRate;

            public ComModeParms(string _devName, string _ipAddress, COM_MODE _mode, string _ipPort, object _comPort, object _baudRate)
            {
                deviceName = _devName;
                ipAddress = _ipAddress;
                mode = _mode;
                ipPort = _ipPort;
                comPort = _comPort;
                baudRate = _baudRate;
            }
        }
        public class Radio
        {
            /// <summary>
            /// The first four members count up from 0, so Unknown is 3. NotConnected is set
            /// explicitly to -1 and stays outside that sequence.
            /// </summary>
            public enum Type
            {
                MicroLink = 0,
                SkyLink,
                MicroSkyLink,
                Unknown,
                NotConnected = -1,
            }

            /// <summary>
            /// These defaults describe no connected radio: empty mode lists, an MTU of 240, all
            /// feature flags off and zero offsets.
            /// </summary>
            public Type type = Type.NotConnected;
            public string name = "Not Connected";
            public string[] operationalModes = { };
            /// <summary>
            /// The two mode arrays can differ in length and order. SkyLink lists DEPRECATED in
            /// operationalModes but leaves it out of supportedOperationalModes.
            /// </summary>
            public string[] supportedOperationalModes = { };
            public decimal maxMTU = 240;
            public bool secondaryFirmwareVersionEnable = false;
            public bool hopTableControlsEnable = false;
            public bool txRxMaskControlsEnable = false;
            public ulong radioFrequencyOffsetV2 = 0, radioFrequencyOffset = 0, radioMinFrequency = 0, radioMaxFrequency = 9999999999;
            public bool supportsRadioStatus = false;
            public bool usesSecondaryFirmware = false;

            /// <summary>
            /// This compares only the type field, so a MicroSkyLink is not compatible with a
            /// SkyLink even though it derives from it.
            /// </summary>
            public bool isCompatible(Radio radio) {
                return this.type == radio.type;
            }

            /// <summary>
            /// The base version returns "Unknown" for every code, and SkyLink overrides it.
            /// </summary>
            public virtual string convertFaultCodeToString(byte faultCode) {
                return "Unknown";
            }
        }

        /// <summary>
        /// MicroLink keeps the base MTU of 240 and the base frequency limits. Of the subclasses
        /// here, it alone turns on txRxMaskControlsEnable.
        /// </summary>
        public class MicroLink : Radio
        {
            public MicroLink()
            {
                type = Radio.Type.MicroLink;
                name = "microLink";
                operationalModes = new string[] { "STANDBY", "ACTIVE", "OVERRIDE_TX_RX_MASK", "SNIFFER_HOP_TABLE_MASK", "SNIFFER_OVERRIDE" };
                supportedOperationalModes = new string[] { "STANDBY", "ACTIVE", "OVERRIDE_TX_RX_MASK", "SNIFFER_HOP_TABLE_MASK", "SNIFFER_OVERRIDE" };
                hopTableControlsEnable = true;
                txRxMaskControlsEnable = true;
                radioFrequencyOffsetV2 = 902500000;
            }
        }

        public class SkyLink : Radio
        {
            public SkyLink()
            {
                type = Radio.Type.SkyLink;
                name = "SkyLink";
                operationalModes = new string[] { "STANDBY", "DEPRECATED", "ACTIVE" };
                supportedOperationalModes = new string[] { "STANDBY", "ACTIVE" };
                maxMTU = 216;
                secondaryFirmwareVersionEnable = true;
                radioFrequencyOffset = 5000000000;
                // The allowed range is 5,030,000,000 to 5,091,000,000. The V2 offset equals the
                // minimum, so relative to it the range runs from 0 to 61,000,000.
                radioMinFrequency = 5030000000;
                radioMaxFrequency = 5091000000;
                radioFrequencyOffsetV2 = 5030000000;
                supportsRadioStatus = true;
                usesSecondaryFirmware = true;
                hopTableControlsEnable = true;
            }

            /// <summary>
            /// Codes 0, 1 and 2 have text, and any other byte, for example 7, falls to "Unknown".
            /// </summary>
            public override string convertFaultCodeToString(byte faultCode) {
                switch(faultCode) {
                    case 0:
                        return "Operational";
                    case 1:
                        return "FPGA Fault";
                    case 2:
                        return "RF Fault";
                    default:
                        return "Unknown";
                }
            }
        }

        /// <summary>
        /// The SkyLink constructor runs first, so this class inherits every SkyLink capability
        /// setting and its fault-code text, and changes only type and name.
        /// </summary>
        public class MicroSkyLink : SkyLink
        {
            public MicroSkyLink()
            {
                this.type = Radio.Type.MicroSkyLink;
                this.name = "MicroSkyLink";
            }
        }

        /// <summary>
        /// All fields other than type and name keep the base Radio defaults.
        /// </summary>
        public class UnknownRadio : Radio
        {
            public UnknownRadio() {
                this.type = Radio.Type.Unknown;
                this.name = "Unknwon";
            }
        }

        /// <summary>
        /// The radio class for a type read from a serial number; a type this program does not know
        /// gives an UnknownRadio.
        /// </summary>
        public static void GetRadioType(Radio.Type type, out Radio radio)
        {
            // NotConnected gives a plain Radio with its disconnected defaults. Every branch
            // assigns the out parameter.
            switch (type)
            {
                case Radio.Type.MicroLink:
                    radio = new MicroLink();
                    break;
                case Radio.Type.SkyLink:
                    radio = new SkyLink();
                    break;
                case Radio.Type.MicroSkyLink:
                    radio = new MicroSkyLink();
                    break;
                case Radio.Type.NotConnected:
                    radio = new Radio();
                    break;
                default:
                    radio = new UnknownRadio();
                    break;
            }
        }
    }
}
