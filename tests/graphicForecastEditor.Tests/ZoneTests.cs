/*
 * Covers the two grouping tools. The region tool selects the districts inside a drawn box and
 * gives them a group number. It saves a region ini and a companion nx ini that lists the stations
 * of each group. The color tool uses a picked color index as a county's group, paints that color
 * on the map, then saves the groups and reads them back.
 */
using System.Linq;
using System.Windows.Forms;
using graphicForecastEditor;
using renvofen.micaps3;
using Xunit;

namespace graphicForecastEditor.Tests
{
    public class ZoneTests
    {
        [Fact]
        public void RegionToolBuildsAndSavesAOneStationZone()
        {
            using (Fixture f = new Fixture())
            {
                // The box around 116.3–116.6, 39.7–39.9 catches only 北京.
                EditTests.DrawArea(f, "region", 116.3f, 39.7f, 116.6f, 39.9f);
                addGroups groups = Application.OpenForms.OfType<addGroups>().Single();
                Assert.Equal(new object[] { "北京" }, groups.listBox2.Items.Cast<object>());
                groups.button2.PerformClick();
                // Saving before any group is made opens no modal dialog.
                Assert.Empty(Application.OpenForms.Cast<Form>().Where(d => d.Modal));
                groups.textBox1.Text = "7";
                groups.button1.PerformClick();
                Assert.Equal(new object[] { "北京 7", "*54511[北京]" }, groups.listBox1.Items.Cast<object>());
                Fixture.AnswerFile(f.Dir + "zones.ini");
                Fixture.AnswerMessage(DialogResult.OK);
                // Answering zones.ini also produces zonesnx.ini beside it.
                groups.button2.PerformClick();
                IniFile region = new IniFile(f.Dir + "zones.ini"), nx = new IniFile(f.Dir + "zonesnx.ini");
                Assert.Equal(7, region.ReadInt("1区", "颜色", 0));
                Assert.Equal("北京", region.ReadString("1区", "行政区1", ""));
                Assert.Equal(1, nx.ReadInt("1区", "总站数", 0));
                Assert.Equal("54511", nx.ReadString("1区", "站点1", ""));
                Assert.Equal(1, nx.ReadInt("制作人信息", "省地标示(省1,地2)", 0));
                Assert.Equal(7, f.Host.Layer.Countys[0].group);
                // Saving opens exactly one equation builder window.
                Assert.Single(Application.OpenForms.OfType<makeequation>());
                // 天津 moved from one new group to another leaves that group empty, its marker next to 北京's.
                for (int i = 3; i <= 5; i += 2)
                {
                    // The box around 天津 is drawn twice, and 天津 is given group 3 and then group 5.
                    EditTests.DrawArea(f, "region", 116.9f, 38.9f, 117.2f, 39.2f);
                    groups.textBox1.Text = i.ToString();
                    groups.button1.PerformClick();
                }
                Fixture.AnswerFile(f.Dir + "zones2.ini");
                Fixture.AnswerMessage(DialogResult.OK);
                groups.button2.PerformClick();
                region = new IniFile(f.Dir + "zones2.ini");
                // The two sections hold 北京 with 7 and 天津 with 5; the emptied group 3 takes neither
                // section.
                Assert.Equal(new[] { "7 北京", "5 天津" }, new[] { 1, 2 }.Select(i => region.ReadInt(i + "区", "颜色", 0) + " " + region.ReadString(i + "区", "行政区1", "")));
            }
        }

        [Fact]
        public void ColorToolGroupsADistrictAndSavesTheGroups()
        {
            using (Fixture f = new Fixture())
            {
                f.Click("color", 117.5f, 39.0f);
                // The picker opens as a child of the map's GL control.
                frmcolor picker = f.Host.Map.ViewWidget.glControl.Controls.OfType<frmcolor>().Single();
                ColorBlock[] blocks = picker.flowLayoutPanel1.Controls.OfType<ColorBlock>().ToArray();
                Fixture.ClickControl(blocks[9]);
                Fixture.ClickControl(blocks[11]);
                // Picking block 11 after block 9 leaves only 11 selected.
                Assert.False(blocks[9].IsSelected);
                f.Click("color", 117.5f, 39.0f);
                // The second click gives the county under the point group 11; the other county
                // keeps group 3.
                Assert.Equal(new[] { 3, 11 }, f.Host.Layer.Countys.Select(c => c.group));
                float x, y;
                f.Host.Map.ScrTY(117.5f, 39.0f, out x, out y);
                // The point's pixel in the GL buffer carries paixucolor[11].
                Assert.Equal(classGFE.paixucolor[11].ToArgb(), f.Host.Map.ViewWidget.glControl.Buffer.GetPixel((int)x, (int)y).ToArgb());
                f.Host.SendMouse(-1, 5, (int)x, (int)y);
                // Hovering over the point shows that county's group in the picker.
                Assert.Equal("当前：11", picker.label2.Text);
                Fixture.AnswerMessage(DialogResult.Yes);
                Fixture.AnswerFile(f.Dir + "groups.ini");
                // After the Yes and the file answer, the click with argument 2 saves the groups to
                // groups.ini.
                f.Click("color", 117.5f, 39.0f, 2);
                foreach (County c in f.Host.Layer.Countys) c.group = 0;
                // All groups are cleared first, so rereadini must restore them from the file
                // rather than from memory.
                f.Host.Layer.rereadini(f.Dir + "groups.ini");
                Assert.Equal(new[] { 3, 11 }, f.Host.Layer.Countys.Select(c => c.group));
            }
        }
    }
}
