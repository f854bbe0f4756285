using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using GMap.NET;
using GMap.NET.WindowsForms;

namespace SkyLinkApp
{
    /// <summary>
    /// UI helpers called as extension methods. The "TS" ones are thread safe: from a thread other
    /// than the control's they run through Invoke.
    /// </summary>
    public static class ControlExtensions
    {
        /// <summary>Points kept per chart series; older points scroll off.</summary>
        const int ChartWindow = 60;

        static T InvokeTS<T>(this Control control, Func<T> function)
        {
            return control.InvokeRequired ? (T)control.Invoke(function) : function();
        }

        static void InvokeTS(this Control control, Action action)
        {
            control.InvokeTS(() => { action(); return true; });
        }

        public static void SetTextTS(this Control control, string text)
        {
            control.InvokeTS(() => control.Text = text);
        }

        public static void SetVisibleTS(this Control control, bool visible)
        {
            control.InvokeTS(() => control.Visible = visible);
        }

        /// <summary>Green when state is true, red when false.</summary>
        public static void SetLEDState(this Control control, bool state)
        {
            control.SetLEDColor(state ? Color.Green : Color.Red);
        }

        public static void SetLEDColor(this Control control, Color color)
        {
            control.InvokeTS(() => control.BackColor = color);
        }

        public static void SetCheckedTS(this RadioButton button, bool isChecked)
        {
            button.InvokeTS(() => button.Checked = isChecked);
        }

        /// <summary>The button's state, or defaultValue while no button of its group is checked.</summary>
        public static bool GetCheckedTS(this RadioButton button, bool defaultValue)
        {
            return button.InvokeTS(() => button.Parent.Controls.OfType<RadioButton>().Any(b => b.Checked) ? button.Checked : defaultValue);
        }

        /// <summary>Values outside the box's range are held at its nearest limit.</summary>
        public static void SetValueTS(this NumericUpDown box, decimal value)
        {
            box.InvokeTS(() => box.Value = Math.Min(box.Maximum, Math.Max(box.Minimum, value)));
        }

        public static decimal GetValueTS(this NumericUpDown box)
        {
            return box.InvokeTS(() => box.Value);
        }

        public static void SetMaxTS(this NumericUpDown box, decimal maximum)
        {
            box.InvokeTS(() => box.Maximum = maximum);
        }

        /// <summary>Selects the entry equal to item; an item the list does not hold changes nothing.</summary>
        public static void SetSelectedItem(this ComboBox comboBox, object item)
        {
            comboBox.InvokeTS(() =>
            {
                int index = comboBox.Items.IndexOf(item);
                if (index >= 0)
                {
                    comboBox.SelectedIndex = index;
                }
            });
        }

        public static object GetSelectedItem(this ComboBox comboBox, object defaultValue = null)
        {
            return comboBox.InvokeTS(() => comboBox.SelectedItem ?? defaultValue);
        }

        /// <summary>Appends a point to the named series, keeping the last ChartWindow points.</summary>
        public static void AddNewChartData(this Chart chart, double value, string seriesName)
        {
            chart.InvokeTS(() =>
            {
                DataPointCollection points = chart.Series[seriesName].Points;
                points.AddY(value);
                while (points.Count > ChartWindow)
                {
                    points.RemoveAt(0);
                }
                chart.Invalidate();
            });
        }

        public static void SetChartSeriesEnabledTS(this Chart chart, string seriesName, bool enabled)
        {
            chart.InvokeTS(() =>
            {
                chart.Series[seriesName].Enabled = enabled;
                chart.Invalidate();
            });
        }

        /// <summary>Centres the map on a position given in degrees × 10^7.</summary>
        public static void updateMapPosition(this GMapControl map, int latitude_ddE7, int longitude_ddE7)
        {
            map.InvokeTS(() => map.Position = new PointLatLng(latitude_ddE7 / 1e7, longitude_ddE7 / 1e7));
        }
    }
}
