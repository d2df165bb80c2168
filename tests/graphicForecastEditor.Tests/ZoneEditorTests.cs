/*
 * Covers the zone editor that the point tool opens. It loads a zone's stations and equations into
 * C_cityRes and shows them in a grid. A chart changes the key station's series, and the other
 * stations are derived through their equations. Results reach classGFE.c.arryStations only on
 * save. Private handlers and fields of drawF and zsdz are reached through reflection, and the
 * chart is driven with the real cursor and screen.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using graphicForecastEditor;
using renvofen.micaps3;
using Xunit;

namespace graphicForecastEditor.Tests
{
    public class ZoneEditorTests
    {
        /// <summary>A zone of 北京 (group 3): key station 54511 and 54513, whose temperature is the key station's + 2.</summary>
        private static zsdz OpenZone(Fixture f)
        {
            // One zone holds 54511 as its first station and 54513 as its second.
            f.Write("regionnx.ini", "[分区信息]\n总站数=2\n气候相似区=1\n[1区]\n总站数=2\n站点1=54511\n站点2=54513");
            // The same block is repeated for all eight entries, so every period uses the
            // coefficients 1 and 2.
            f.Write("tt54513.txt", string.Concat(Enumerable.Repeat("时\n线性\n1 2\n-\n", 8)));
            new IniFile(Fixture.Ini).WriteString("相关方程", "correlativeequationpath", f.Dir);
            // The point lies in 北京, which opens the editor on zone index 0.
            f.Click("point", 116.0f, 40.5f);
            // Only a visible editor is taken, so a hidden one still listed in OpenForms is not
            // picked.
            return Application.OpenForms.OfType<zsdz>().Single(z => z.Visible);
        }

        [Fact]
        public void PointToolOpensTheZoneEditorOnTheClickedZone()
        {
            using (Fixture f = new Fixture())
            {
                zsdz editor = OpenZone(f);
                Assert.Equal(0, C_cityRes.currentareaindex);
                Assert.Equal("54513", C_cityRes.forecaststationID[0, 1]);
                Assert.Equal("线性", C_cityRes.equationkind[0, 1, 0, 5]);
                // The key station's two periods, 23 and 25, are copied from its forecast.
                Assert.Equal(new[] { 23f, 25f }, C_cityRes.YBDATA[0, 0].TT);
                Assert.Equal(2, editor.dataGridView1.Rows.Count);
                // The 54513 row shows 22, its stored first-period temperature, not the 25 the
                // equation would give.
                Assert.Equal(22f, editor.dataGridView1.Rows[1].Cells[5].Value);
            }
        }

        [Fact]
        public void ChartSaveDerivesTheOtherStationsThroughTheirEquations()
        {
            using (Fixture f = new Fixture())
            {
                zsdz editor = OpenZone(f);
                // Clicking cell column 5, row 0 (the key station's temperature) opens the chart
                // for 气温.
                typeof(zsdz).GetMethod("dataGridView1_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(editor, new object[] { editor.dataGridView1, new DataGridViewCellEventArgs(5, 0) });
                drawF chart = Application.OpenForms.OfType<drawF>().Single();
                Assert.Equal("气温", C_cityRes.headertext);
                // A chart counts as drawn only once its red title appears on the screen.
                Assert.True(Drawn(chart, "skpictureBox") && Drawn(chart, "ybpictureBox"));
                // A click in the forecast chart, with the form away from the screen's corner, sets the point under the cursor.
                chart.Location = new Point(200, 150);
                Application.DoEvents();
                Control box = (Control)typeof(drawF).GetField("ybpictureBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chart);
                // The cursor is placed on the box point that data_chang_ybx(1) and
                // data_chang_yby(24) give, so the click sets yby[1] to about 24.
                Cursor.Position = box.PointToScreen(new Point((int)Math.Round(chart.data_chang_ybx(1)), (int)Math.Round(chart.data_chang_yby(24))));
                typeof(drawF).GetMethod("ybpictureBox_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chart, new object[] { box, EventArgs.Empty });
                Assert.InRange(chart.yby[1], 23.9f, 24.1f);
                chart.yby[0] = 30;
                ToolStripMenuItem save = (ToolStripMenuItem)typeof(drawF).GetField("保存返回ToolStripMenuItem1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chart);
                save.PerformClick();
                // Saving the chart writes 30 for the key station and 30·1 + 2 = 32 for 54513.
                Assert.Equal(30f, C_cityRes.YBDATA[0, 0].TT[0]);
                Assert.Equal(32f, C_cityRes.YBDATA[0, 1].TT[0]);
                zsdz back = Application.OpenForms.OfType<zsdz>().Single(z => z.Visible);
                // The zone save copies 54513's 32 into station index 2 and closes the editor.
                back.保存返回ToolStripMenuItem.PerformClick();
                Assert.Equal(32f, classGFE.c.arryStations[2].eFcstrest[0].温度);
                Assert.True(back.IsDisposed);
            }
        }

        /// <summary>Whether the red title shows on the screen within two seconds: the chart draws on the screen alone.</summary>
        private static bool Drawn(drawF chart, string name)
        {
            Control box = (Control)typeof(drawF).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chart);
            System.Diagnostics.Stopwatch wait = System.Diagnostics.Stopwatch.StartNew();
            // Copies the box's screen area on each pass, pumping messages between copies, until a
            // red pixel turns up or two seconds pass.
            using (Bitmap shown = new Bitmap(box.Width, box.Height))
            using (Graphics g = Graphics.FromImage(shown))
                do
                {
                    Application.DoEvents();
                    g.CopyFromScreen(box.PointToScreen(Point.Empty), Point.Empty, shown.Size);
                    if (Fixture.Pixels(shown).Any(Fixture.Red)) return true;
                } while (wait.ElapsedMilliseconds < 2000);
            return false;
        }

        [Fact]
        public void ZoneEditorCommitsOrDiscards()
        {
            using (Fixture f = new Fixture())
            {
                zsdz editor = OpenZone(f);
                // 54513's second period is changed only in C_cityRes, so after the discard the
                // forecast still holds 21.
                C_cityRes.YBDATA[0, 1].TT[1] = 40;
                editor.放弃返回ToolStripMenuItem.PerformClick();
                Assert.Equal(21f, classGFE.c.arryStations[2].eFcstrest[1].温度);
                // The discarded editor is gone, so a fresh one is opened for the save case.
                editor = OpenZone(f);
                C_cityRes.YBDATA[0, 1].TT[1] = 40;
                editor.保存返回ToolStripMenuItem.PerformClick();
                Assert.Equal(40f, classGFE.c.arryStations[2].eFcstrest[1].温度);
                Assert.True(editor.IsDisposed);
            }
        }

        [Fact]
        public void PointToolWithoutTheZonesStationFileOrOutsideDistrictsOpensNothing()
        {
            using (Fixture f = new Fixture())
            {
                bool asked = false;
                // Without regionnx.ini the point tool shows a message box; any form whose type
                // name contains MessageBox is answered OK.
                Fixture.Answer(d => d.GetType().Name.Contains("MessageBox"), d => { asked = true; d.DialogResult = DialogResult.OK; });
                f.Click("point", 116.0f, 40.5f);
                Assert.True(asked);
                Assert.Empty(Application.OpenForms.OfType<zsdz>());
                // This point lies outside every district, so nothing opens.
                f.Click("point", 119.0f, 41.3f);
                Assert.Empty(Application.OpenForms.OfType<zsdz>());
            }
        }
    }
}
