/*
 * Drives two dialogs through answers queued before the action that opens them: the config dialog,
 * whose grid writes keys to the ini file, and the file chooser shown for a new layer, which lists
 * the folders named in the ini file.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using graphicForecastEditor;
using renvofen.micaps3;
using Xunit;

namespace graphicForecastEditor.Tests
{
    public class DialogTests
    {
        [Fact]
        public void ConfigToolWritesAChangedKey()
        {
            using (Fixture f = new Fixture())
            {
                Fixture.Answer<Frmconfig>(d =>
                {
                    // Column 1 holds the key name and column 2 its value; button1 saves.
                    DataGridViewRow row = d.dataGridView1.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "发报中心");
                    row.Cells[2].Value = "BEPK";
                    d.button1.PerformClick();
                });
                f.Click("config", 118, 41);
                IniFile ini = new IniFile(Fixture.Ini);
                Assert.Equal("BEPK", ini.ReadString("设置", "发报中心", ""));
                // A key that was not touched in the grid keeps its value.
                Assert.Equal(f.Name + "station.txt", ini.ReadString("设置", "站点信息文件", ""));
            }
        }

        [Fact]
        public void NewLayerListsBothFoldersAndLoadsTheChoice()
        {
            using (Fixture f = new Fixture(false))
            {
                Directory.CreateDirectory(f.Dir + "gfd");
                Directory.CreateDirectory(f.Dir + "npfd");
                File.Copy(f.Forecast, f.Dir + "gfd/a.TXT");
                // The empty file must still appear in the list.
                File.WriteAllText(f.Dir + "npfd/b.TXT", "");
                IniFile ini = new IniFile(Fixture.Ini);
                ini.WriteString("预报文件路径", "中央台", f.Dir + "gfd/");
                ini.WriteString("预报文件路径", "本省指导", f.Dir + "npfd/");
                string[] listed = null;
                Fixture.Answer<FrmCu>(d =>
                {
                    // listBox2 is read first, so files from the 中央台 folder come before those from
                    // 本省指导. Picking index 0 loads a.TXT, a copy of the fixture's forecast, hence
                    // three stations.
                    listed = d.listBox2.Items.Cast<string>().Concat(d.listBox1.Items.Cast<string>()).ToArray();
                    d.listBox2.SelectedIndex = 0;
                    d.button1.PerformClick();
                });
                f.Host.NewLayer();
                Assert.Equal(new[] { f.Dir + "gfd/a.TXT", f.Dir + "npfd/b.TXT" }, listed);
                Assert.Equal(3, classGFE.c.arryStations.Length);
            }
        }
    }
}
