/*
 * Drives the editor's map tools through the fixture and checks the station forecasts in
 * classGFE.c.arryStations, or in the file a save writes. Every dialog a click will open is
 * answered before that click, in the order the tool opens them. Stations are held in the order
 * 54511, 54527, 54513, so indices 0, 1 and 2 name those stations throughout.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using graphicForecastEditor;
using renvofen.micaps3;
using Xunit;

namespace graphicForecastEditor.Tests
{
    public class SaveTests
    {
        [Fact]
        public void TwopointToolCorrectsAlongTheStrip()
        {
            using (Fixture f = new Fixture())
            {
                // The line dialog takes the two end values, 10 and 20, and is closed after its OK
                // button.
                Fixture.Answer<frmline>(d =>
                {
                    d.textBox1.Text = "10";
                    d.textBox2.Text = "20";
                    d.button1.PerformClick();
                    d.Close();
                });
                // The ends lie a tenth beyond 54511 and 54527 on the line through them, so both are in the strip.
                f.Click("twopoint", 116.41f, 39.872f);
                f.Click("twopoint", 117.13f, 39.008f);
                // Each end is a tenth of the station spacing beyond its station, so a straight
                // ramp over 1.2 spacings gives 54511 10 + 10·0.1/1.2 ≈ 10.83 and 54527 about
                // 19.17. The ranges leave slack around those values.
                Assert.InRange(Fixture.Station(0).eFcstrest[0].温度, 10.5f, 11.2f);
                Assert.InRange(Fixture.Station(1).eFcstrest[0].温度, 18.8f, 19.5f);
                // 54513 lies between the two stations, so its value must fall between theirs.
                Assert.InRange(Fixture.Station(2).eFcstrest[0].温度, Fixture.Station(0).eFcstrest[0].温度, Fixture.Station(1).eFcstrest[0].温度);
                // Every value the tool writes is rounded to one decimal.
                Assert.All(classGFE.c.arryStations, s => Assert.Equal(s.eFcstrest[0].温度, (float)Math.Round(s.eFcstrest[0].温度, 1)));
            }
        }

        [Fact]
        public void UndoLinksRestoreTheirScope()
        {
            using (Fixture f = new Fixture())
            {
                foreach (StationInfo s in classGFE.c.arryStations)
                {
                    // Zeroing both periods' temperature and the first period's humidity shows
                    // which of these fields each undo link brings back.
                    s.eFcstrest[0].温度 = 0; s.eFcstrest[1].温度 = 0; s.eFcstrest[0].相对湿度 = 0;
                }
                Fixture.Answer<SelectFunc>(d => Fixture.ClickControl(d.linkLabel1), true);
                Fixture.AnswerMessage(DialogResult.OK);
                f.Click("cancel", 118, 41);
                // linkLabel1 restored only the first period's temperature, 23; the second period's
                // temperature and the humidity stay zero.
                Assert.Equal(new[] { 23f, 0f, 0f }, new[] { Fixture.Station(0).eFcstrest[0].温度, Fixture.Station(0).eFcstrest[1].温度, Fixture.Station(0).eFcstrest[0].相对湿度 });
                // With checkBox1 cleared no message answer is queued; linkLabel3 brings back the
                // second period's temperature.
                Fixture.Answer<SelectFunc>(d => { d.checkBox1.Checked = false; Fixture.ClickControl(d.linkLabel3); });
                f.Click("cancel", 118, 41);
                Assert.Equal(25f, Fixture.Station(0).eFcstrest[1].温度);
                Fixture.Answer<SelectFunc>(d => { d.checkBox1.Checked = false; Fixture.ClickControl(d.linkLabel2); });
                f.Click("cancel", 118, 41);
                // linkLabel2 brings back the humidity, 60.
                Assert.Equal(60f, Fixture.Station(0).eFcstrest[0].相对湿度);
            }
        }

        [Fact]
        public void OkToolSavesAFileThatReadsBackWithTheEdits()
        {
            using (Fixture f = new Fixture())
            {
                // Edits to 54527 that must survive the write and the read-back.
                Fixture.Station(1).eFcstrest[1].温度 = 31.5f;
                Fixture.Station(1).eFcstrest[0].气压 = 1005.5f;
                new IniFile(Fixture.Ini).WriteString("预报文件路径", "保存路径", f.Dir);
                SaveWithOkTool(f, null, d => d.button1.PerformClick());
                ClassrffcReader reader = new ClassrffcReader();
                // The proposed name is used, so exactly one file matching this pattern must be in
                // the folder.
                reader.ReadStationA(Directory.GetFiles(f.Dir, "Z_SEVP_C_CCCC_*_P_RFFC_SPCC-ER03_201506120800_02403.TXT").Single());
                // The file keeps the in-memory station order.
                Assert.Equal(new[] { "54511", "54527", "54513" }, reader.arryStations.Select(s => s.ID));
                Assert.Equal(31.5f, reader.arryStations[1].eFcstrest[1].温度);
                Assert.Equal(1005.5f, reader.arryStations[1].eFcstrest[0].气压);
            }
        }

        [Fact]
        public void InterpolationWeightsByInverseSquareDistanceWithHeightCorrection()
        {
            using (Fixture f = new Fixture())
            {
                // Two output points: 54511 itself, and town A1001 at 116.77, 39.44 with height
                // 112.0.
                string towns = f.Write("towns.txt", "城镇站点表\n2\n54511 北京 116.47 39.80 31.3\nA1001 某镇 116.77 39.44 112.0");
                new IniFile(Fixture.Ini).WriteString("设置", "需插值输出站点文件", towns);
                string saved = f.Dir + "result.TXT";
                SaveWithOkTool(f, saved, d => d.button2.PerformClick());
                f.Write("townlist.txt", "2\n54511 北京 116.47 39.80 31.3\nA1001 某镇 116.77 39.44 112.0");
                new IniFile(Fixture.Ini).WriteString("设置", "站点信息文件", f.Name + "townlist.txt");
                ClassrffcReader reader = new ClassrffcReader();
                reader.ReadStationA(saved);
                // A station that is itself a source keeps its own value, 23.
                Assert.Equal(23f, reader.arryStations[0].eFcstrest[0].温度);
                double[] t = { 23, 24, 22 }, h = { 31.3, 2.5, 12.0 }, lon = { 116.47, 117.07, 116.70 }, lat = { 39.80, 39.08, 39.50 };
                // The squared degree distances from A1001 are about 0.2196, 0.2196 and 0.0085. The
                // third station therefore weighs about 118 against about 4.6 for each of the
                // others.
                double[] d2 = t.Select((v, i) => (116.77 - lon[i]) * (116.77 - lon[i]) + (39.44 - lat[i]) * (39.44 - lat[i])).ToArray();
                double w = d2.Sum(d => 1 / d);
                // Weighted temperature ≈ 22.11 and weighted height ≈ 12.35; the lapse term (112 −
                // 12.35)·−0.0065 ≈ −0.65 brings the result to about 21.46, checked to one decimal.
                double temp = t.Select((v, i) => v / d2[i]).Sum() / w + (112.0 - h.Select((v, i) => v / d2[i]).Sum() / w) * -0.0065;
                Assert.Equal(temp, reader.arryStations[1].eFcstrest[0].温度, 1);
            }
        }

        /// <summary>The OK tool: Yes to the question, the action on FormCZ, the file name (null: the proposed one), the saved message.</summary>
        private static void SaveWithOkTool(Fixture f, string file, Action<FormCZ> town)
        {
            Fixture.AnswerMessage(DialogResult.Yes);
            Fixture.Answer(town);
            Fixture.AnswerFile(file);
            Fixture.AnswerMessage(DialogResult.OK);
            f.Click("ok", 118, 41);
        }
    }
}
