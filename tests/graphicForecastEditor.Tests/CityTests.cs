/*
 * Checks the diamond 8 city-forecast path end to end through the host window: the file is opened,
 * station names are filled in, the console shows the city layout, and the ok tool writes a file
 * that ClassrffcReader reads back. Both tests read results from the static classGFE.c, so
 * whichever file was opened last decides what they see.
 */
using System.Linq;
using System.Windows.Forms;
using graphicForecastEditor;
using renvofen.micaps3;
using Xunit;

namespace graphicForecastEditor.Tests
{
    public class CityTests
    {
        private static string CityFile(Fixture f)
        {
            // The header's fifth value, 24, is what the tests expect as the lead time; in each
            // station row the ninth field is read as 后12小时温度 (18.5 for 54511) and the eleventh as
            // 后12小时风向 (225 for 54527).
            return f.Write("city.txt", "diamond 8 城镇预报\n15 06 12 08 24 2\n"
                + "54511 116.47 39.80 31.3 1 90 3 28.0 18.5 7 180 4\n54527 117.07 39.08 2.5 0 45 2 29.0 19.0 1 225 5\n");
        }

        [Fact]
        public void CityFileLoadsWithNamesAndItsConsole()
        {
            using (Fixture f = new Fixture(false))
            {
                f.Host.OpenFile(CityFile(f));
                Assert.True(classGFE.c.IsDiamond);
                Assert.Equal(new[] { "北京", "天津" }, classGFE.c.arrayStationscity.Select(s => s.Name));
                Assert.Equal(18.5f, classGFE.c.arrayStationscity[0].后12小时温度);
                Assert.Equal("24", classGFE.shiXiao8[0]);
                // A city file gives the console eight element controls.
                f.Click("console", 118, 41);
                Assert.Equal(8, Application.OpenForms.OfType<consoleF>().Single(c => c.Visible).uctorls.Length);
                // Opening an ordinary forecast into the same static reader must clear IsDiamond
                // and bring back the three-station list.
                f.Host.OpenFile(f.Forecast);
                Assert.False(classGFE.c.IsDiamond);
                Assert.Equal(3, classGFE.c.arryStations.Length);
            }
        }

        [Fact]
        public void OkToolSavesACityFileThatReadsBackUnchanged()
        {
            using (Fixture f = new Fixture(false))
            {
                f.Host.OpenFile(CityFile(f));
                f.Click("console", 118, 41);
                classGFE.c.arrayStationscity[1].前12小时温度 = 31.5f;
                System.IO.Directory.CreateDirectory(f.Dir + "saved");
                // Points the save folder at a fresh directory, then queues the answers before the
                // ok click: Yes, the save dialog's button2, then OK.
                new IniFile(Fixture.Ini).WriteString("预报文件路径", "保存路径", f.Dir + "saved/");
                Fixture.AnswerMessage(DialogResult.Yes);
                Fixture.Answer<frmSave>(d => d.button2.PerformClick(), true);
                Fixture.AnswerMessage(DialogResult.OK);
                f.Click("ok", 118, 41);
                ClassrffcReader reader = new ClassrffcReader();
                reader.ReadStationA(f.Dir + "saved/city.txt");
                Assert.True(reader.IsDiamond);
                Assert.Equal(new[] { "54511", "54527" }, reader.arrayStationscity.Select(s => s.ID));
                Assert.Equal(31.5f, reader.arrayStationscity[1].前12小时温度);
                // 225 was not edited, so this checks that untouched fields survive the round trip
                // along with the edit.
                Assert.Equal(225f, reader.arrayStationscity[1].后12小时风向);
                Assert.Equal("24", reader.arrayStationscity[0].SHIXIAO);
            }
        }
    }
}
