/*
 * Imports one channel's AirX rows for one day: the button opens a file dialog, turns each line
 * into a row and inserts the rows through OleDb, then closes on success or shows the error.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace ZenleLor.Plugins
{
    public class LoadAirxFrm : Form
    {
        public LoadAirxFrm(int channelid, DateTime date, string ConnectionString)
        {
            Text = "AirX: " + channelid + ", " + date.ToShortDateString();
            Button btnLoad = new Button { Text = "AirX...", Dock = DockStyle.Fill };
            btnLoad.Click += delegate
            {
                OpenFileDialog dlg = new OpenFileDialog();
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    try
                    {
                        OleDbDataAdapter da = new OleDbDataAdapter("SELECT ChannelID, AirTime, Name FROM AirX", ConnectionString);
                        // Gives the adapter the INSERT command that Update needs for the added
                        // rows.
                        new OleDbCommandBuilder(da);
                        DataTable airx = new DataTable();
                        // Only the column layout is loaded, so Rows.Add fills ChannelID, AirTime
                        // and Name by position.
                        da.FillSchema(airx, SchemaType.Source);
                        // For the line "06:30;News", AirTime is date plus 6.5 hours; a line
                        // without ';' throws before Update, so nothing is saved.
                        foreach (string line in File.ReadAllLines(dlg.FileName))
                            airx.Rows.Add(channelid, date + TimeSpan.Parse(line.Split(';')[0]), line.Split(';')[1]);
                        da.Update(airx);
                        Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message);
                    }
            };
            Controls.Add(btnLoad);
        }
    }
}
