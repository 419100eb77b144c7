/*
 * Reads the date and channel chosen on the host form's "toolStrip2" tool strip and opens a modal
 * load dialog for them. Name and Description switch to Russian text when the current culture's
 * LCID is 1049 and to English otherwise. If a tool strip item can't be read, Execute shows the
 * exception message and keeps its default.
 */
using System;
using System.Windows.Forms;
using ZenleLor.Common;
using System.Data.OleDb;
using System.Globalization;

namespace ZenleLor.Plugin
{
    public class SgAirxLoad : IPlugin
    {
        string NameRu = "Загрузка AirX";
        string NameEn = "Load AirX";
        public string Name
        {
            get
            {
                return (CultureInfo.CurrentCulture.LCID==1049) ? NameRu : NameEn;
            }
        }

        string DescriptionRu = "Загрузка AirX сформированного в \"RegionSoft CRM Media\"";
        string DescriptionEn = "Load AirX from \"RegionSoft CRM Media\"";
        public string Description
        {
            get
            {
                return (CultureInfo.CurrentCulture.LCID == 1049) ? DescriptionRu : DescriptionEn;
            }
        }
        public ZenleLor.Common.FDPrg Product
        {
            get
            {
                return FDPrg.ZenleLorMedia;
            }
        }
        public ZenleLor.Common.FDPrgCategory Category
        {
            get
            {
                return FDPrgCategory.Other;
            }
        }

        public int Execute(IWin32Window win, string ConnectionString)
        { 
            // Searches nested controls as well; if nothing is found, ctrls[0] throws inside the
            // try blocks below, so both defaults stay.
            Control[] ctrls = ((Form)win).Controls.Find("toolStrip2", true);
            // Today's date is kept when the date picker can't be read.
            DateTime date = DateTime.Now.Date;
            try
            {
                date = ((ToolStripDateTimePicker)(ctrls[0] as ToolStrip).Items["DateBlock"]).Value.Date;
            }
            catch (Exception ex)
            {
                MessageBox.Show(win, ex.Message);
            }

            // Channel 1 is kept if the read fails, for example when a null SelectedValue makes the
            // int cast throw.
            int channelid = 1;
            try
            {
                channelid = (int)((ToolStripCmbBox)(ctrls[0] as ToolStrip).Items["Chnl"]).SelectedValue;
            }
            catch (Exception ex)
            {
                MessageBox.Show(win, ex.Message);
            }
            
            // The dialog is disposed once ShowDialog returns.
            using (ZenleLor.Plugins.LoadAirxFrm frm = new ZenleLor.Plugins.LoadAirxFrm(channelid, date, ConnectionString))
            {
                frm.ShowDialog();
            }

            return 0;   
        }
    }
}
