// Stand-in for ZenleLor Media, the program that loads this plug-in.
using System;
using System.Windows.Forms;

namespace ZenleLor.Common
{
    public enum FDPrg { ZenleLorMedia }

    public enum FDPrgCategory { Other }

    public interface IPlugin
    {
        string Name { get; }
        int Execute(IWin32Window win, string ConnectionString);
    }

    public class ToolStripDateTimePicker : ToolStripControlHost
    {
        public ToolStripDateTimePicker(string name) : base(new DateTimePicker(), name) { }
        public DateTime Value { get { return ((DateTimePicker)Control).Value; } }
    }

    public class ToolStripCmbBox : ToolStripComboBox
    {
        public ToolStripCmbBox(string name) : base(name) { }
        public object SelectedValue { get { return SelectedItem; } }
    }

    public class MainFrm : Form
    {
        static void Main(string[] args)
        {
            Application.Run(new MainFrm((IPlugin)Activator.CreateInstance(Type.GetType("ZenleLor.Plugin.SgAirxLoad, SgLoadAirx")), args[0]));
        }

        public MainFrm(IPlugin plugin, string ConnectionString)
        {
            ToolStripCmbBox chnl = new ToolStripCmbBox("Chnl");
            chnl.Items.AddRange(new object[] { 1, 2, 3 });
            chnl.SelectedIndex = 1;
            ToolStrip toolStrip2 = new ToolStrip(new ToolStripDateTimePicker("DateBlock"), chnl) { Name = "toolStrip2" };
            toolStrip2.Items.Add(plugin.Name).Click += delegate { plugin.Execute(this, ConnectionString); };
            Controls.Add(toolStrip2);
        }
    }
}
