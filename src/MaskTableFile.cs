/*
 * Holds per-hop transmit and receive enable flags, and the JSON file shape that stores them.
 * GenerateDefaultMaskTable builds one entry per hop with both directions on. MaskTableFile wraps
 * such a list with a fixed version number and an identifier for serialization.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SkyLinkApp
{
    public class MaskElement : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public int index { get; set; }
        public bool transmitEnabled { get; set; }
        public bool receiveEnabled { get; set; }

        public MaskElement() { }
        public MaskElement(bool txEnabled, bool rxEnabled, int i = 0)
        {
            transmitEnabled = txEnabled;
            receiveEnabled = rxEnabled;
            index = i;
        }

        public static void GenerateDefaultMaskTable(out List<MaskElement> maskTable)
        {
            maskTable = new List<MaskElement>();

            // Each index equals its list position, so entry i describes hop i, and
            // HopElement.NUM_HOPS sets the length.
            for (int i = 0; i < HopElement.NUM_HOPS; i++)
            {
                maskTable.Add(new MaskElement(true, true, i));
            }
        }
    }
    public class MaskTableFile
    {
        [JsonIgnore] static public int RequiredVersion => 1;
        /// <summary>
        /// Version has no setter and always reports RequiredVersion, so every written file carries
        /// 1.
        /// </summary>
        [JsonProperty(Required = Required.Always)]
        public int Version => RequiredVersion;

        [JsonProperty(Required = Required.Always)]
        public IList<MaskElement> Entries { get; set; }

        public Guid Uuid { get; set; }
    }
}
