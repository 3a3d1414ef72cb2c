/*
 * Starts the message loop on an STA thread with visual styles, running the main SkyMD5 form until
 * it closes.
 */
using System;
using System.Windows.Forms;

namespace SkyMD5
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SkyMD5());
        }
    }
}
