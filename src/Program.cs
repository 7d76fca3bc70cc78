/*
 * Starts the program by running the settings form on a KsaMotoryCom session built with default
 * AppSettings.
 */
using System;
using System.Windows.Forms;

namespace Obsalin
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FrmKsaMotoryComSetting(new AppSession("KsaMotoryCom", "KSA Motory", new AppSettings())));
        }
    }
}
