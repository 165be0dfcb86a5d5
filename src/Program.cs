using System;
using System.Windows.Forms;

namespace U_HID
{
    static class Program
    {
        /// <summary>
        /// With no argument the window opens; with the path of a .hid file every attached board is
        /// programmed from it and the program closes.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1(args));
        }
    }
}
