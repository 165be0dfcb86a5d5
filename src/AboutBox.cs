/*
 * Shows the about dialog and replaces the placeholder version label with the running assembly's
 * version.
 */
using System.Reflection;
using System.Windows.Forms;

namespace U_HID
{
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            labelVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
