// Stand-in for IPAddressControlLib: an IP address entry that behaves as a text box.
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : TextBox
    {
        public bool AllowInternalTab { get; set; }
        public bool AutoHeight { get; set; }
    }
}
