/*
 * Executes the plug-in with a MainFrm host and records and closes the first open form on each
 * idle; it passes only with name "Load AirX" and one caption for channel 2 and today.
 */
using System;
using System.Windows.Forms;
using ZenleLor.Common;

class Tests
{
    static int Main()
    {
        IPlugin plugin = new ZenleLor.Plugin.SgAirxLoad();
        string shown = "";
        Application.Idle += delegate { Form frm = Application.OpenForms[0]; shown += frm.Text + ";"; frm.Close(); };
        plugin.Execute(new MainFrm(plugin, ""), "");
        int failed = plugin.Name == "Load AirX" && shown == "AirX: 2, " + DateTime.Today.ToShortDateString() + ";" ? 0 : 1;
        Console.WriteLine((1 - failed) + " passed, " + failed + " failed");
        return failed;
    }
}
