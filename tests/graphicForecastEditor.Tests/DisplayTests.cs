/*
 * Checks what the layer shows once the fixture's forecast is loaded: the station list and lead
 * times, station marks that are dark until a value is edited and then red, the edit list, a second
 * file toggled by the switch tool, files set through the property grid, and the console's stored
 * element. Pixel checks count matching colours beside a station's screen point.
 */
using System.Linq;
using graphicForecastEditor;
using renvofen.micaps3;
using Xunit;

namespace graphicForecastEditor.Tests
{
    public class DisplayTests
    {
        [Fact]
        public void OpenFileLoadsStationsValuesAndDistrictGroups()
        {
            using (Fixture f = new Fixture())
            {
                Assert.Equal(new[] { "54511", "54527", "54513" }, classGFE.c.arryStations.Select(s => s.ID));
                Assert.Equal("北京", classGFE.c.arryStations[0].Name);
                Assert.Equal(26.0f, classGFE.c.arryStations[1].eFcstrest[1].温度);
                // eFcstrest[1] is the second lead time, "6"; Countys carries one group per
                // district.
                Assert.Equal(new[] { "3", "6" }, classGFE.shiXiao);
                Assert.Equal(new[] { 3, 5 }, f.Host.Layer.Countys.Select(c => c.group));
            }
        }

        [Fact]
        public void StationDrawShowsAnEditedValueInRed()
        {
            using (Fixture f = new Fixture())
            {
                Assert.True(f.PixelsBeside(116.47f, 39.80f, c => c.R < 60 && c.G < 60 && c.B < 60) > 5);
                Assert.Equal(0, f.PixelsBeside(116.47f, 39.80f, Fixture.Red));
                // Changing a first-lead-time temperature marks the station as edited; the red
                // appears only after Refresh.
                classGFE.c.arryStations[0].eFcstrest[0].温度 = 28;
                f.Host.Map.GraphicsData.Refresh();
                Assert.True(f.PixelsBeside(116.47f, 39.80f, Fixture.Red) > 5);
            }
        }

        [Fact]
        public void EditInfoListsExactlyTheEditedStations()
        {
            using (Fixture f = new Fixture())
            {
                classGFE.c.arryStations[1].eFcstrest[0].温度 = 30;
                classGFE.c.arryStations[2].eFcstrest[1].温度 = 30;
                f.Host.Map.GraphicsData.Refresh();
                // The edit at the second lead time is not listed, so the list covers one lead
                // time; an entry reads ID, name in brackets, old value, arrow, new value.
                Assert.Equal(new object[] { "54527[天津] 24 → 30" }, f.Host.Layer.editinfo.listBox1.Items.Cast<object>());
            }
        }

        [Fact]
        public void SwitchToolAddsAndRemovesTheSecondFilesStations()
        {
            using (Fixture f = new Fixture())
            {
                string other = f.Write("other.txt", "ZCZC\nFSCI50 BABJ 120315\n2015061200时城镇精细化预报\nSCMOC 2015061200\n1\n"
                    + Fixture.Station("54600 118.50 40.50 10.0", 31.0f, 32.0f) + "NNNN");
                // readDisPlayStation only loads the second file; its station 54600 stays undrawn
                // until the switch tool is clicked, and a second click hides it again.
                classGFE.c.readDisPlayStation(other);
                Assert.Equal(0, f.PixelsBeside(118.5f, 40.5f, c => c.R < 60 && c.G < 60 && c.B < 60));
                f.Click("switch", 118, 41);
                Assert.True(f.PixelsBeside(118.5f, 40.5f, c => c.R < 60 && c.G < 60 && c.B < 60) > 5);
                f.Click("switch", 118, 41);
                Assert.Equal(0, f.PixelsBeside(118.5f, 40.5f, c => c.R < 60 && c.G < 60 && c.B < 60));
            }
        }

        [Fact]
        public void PropertyGridRegionAndStationFilesAreRead()
        {
            using (Fixture f = new Fixture())
            {
                C_GRAPHICFORECASTEDITOR_Property property = (C_GRAPHICFORECASTEDITOR_Property)f.Host.Layer.GetPropertyInstance();
                property.分区文件 = f.Write("region2.ini", "[面订正分区信息]\n总区数=2\n行政区总数=2\n[1区]\n行政区数=1\n颜色=7\n行政区1=天津\n[2区]\n行政区数=1\n颜色=9\n行政区1=北京");
                f.Host.Map.GraphicsData.Refresh();
                // Each county takes its zone's 颜色: 北京 is in zone 2 and gets 9, 天津 is in zone 1 and
                // gets 7, while Countys keeps its own order.
                Assert.Equal(new[] { 9, 7 }, f.Host.Layer.Countys.Select(c => c.group));
                property.站点文件 = f.Write("station2.txt", "1\n54511 首都 116.47 39.80 31.3");
                f.Host.Map.GraphicsData.Refresh();
                // Setting 站点文件 writes the path to the ini file and reloads the station list, now
                // one station named 首都.
                Assert.Equal(f.Dir + "station2.txt", new IniFile(Fixture.Ini).ReadString("设置", "站点信息文件", ""));
                Assert.Equal("首都", classGFE.c.arryStations.Single().Name);
                ClassrffcReader reader = classGFE.c;
                f.Host.Map.GraphicsData.Refresh();
                // A refresh with no property change must keep the same reader instance rather than
                // reading the files again.
                Assert.Same(reader, classGFE.c);
            }
        }

        [Fact]
        public void ConsoleToolClosesAndReopensOnTheStoredElement()
        {
            using (Fixture f = new Fixture())
            {
                // consoleF.num holds the stored element: the first console click closes the open
                // console, and the reopened one starts on element 1, 相对湿度, with that control
                // selected.
                consoleF.num = 1;
                f.Click("console", 118, 41);
                Assert.True(Application().OfType<consoleF>().All(c => c.IsDisposed || !c.Visible));
                f.Click("console", 118, 41);
                consoleF console = Application().OfType<consoleF>().Single(c => c.Visible);
                Assert.Equal("相对湿度", console.要素);
                Assert.True(console.uctorls[1].Isselect);
                // new int[21] is 21 zeros, so "99" must give an all-zero result of that length.
                Assert.Equal(new int[21], console.dataready("99"));
            }
        }

        /// <summary>
        /// Copies OpenForms into a list so the checks see a snapshot; the name hides
        /// System.Windows.Forms.Application, which is why the body spells it out in full.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<System.Windows.Forms.Form> Application()
        {
            return System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList();
        }
    }
}
