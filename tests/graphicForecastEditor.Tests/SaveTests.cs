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
        private static StationInfo Station(int i) { return classGFE.c.arryStations[i]; }

        [Fact]
        public void TwopointToolCorrectsAlongTheStrip()
        {
            using (Fixture f = new Fixture())
            {
                Fixture.Answer<frmline>(d =>
                {
                    d.textBox1.Text = "10";
                    d.textBox2.Text = "20";
                    d.button1.PerformClick();
                    d.Close();
                });
                f.Click("twopoint", 116.47f, 39.80f);
                f.Click("twopoint", 117.07f, 39.08f);
                Assert.Equal(new[] { 10f, 20f }, new[] { Station(0), Station(1) }.Select(s => s.eFcstrest[0].温度));
                Assert.InRange(Station(2).eFcstrest[0].温度, 10.1f, 19.9f);
            }
        }

        [Fact]
        public void UndoLinksRestoreTheirScope()
        {
            using (Fixture f = new Fixture())
            {
                foreach (StationInfo s in classGFE.c.arryStations)
                {
                    s.eFcstrest[0].温度 = 0; s.eFcstrest[1].温度 = 0; s.eFcstrest[0].相对湿度 = 0;
                }
                Fixture.Answer<SelectFunc>(d => Fixture.ClickControl(d.linkLabel1), true);
                Fixture.AnswerMessage(DialogResult.OK);
                f.Click("cancel", 118, 41);
                Assert.Equal(new[] { 23f, 0f, 0f }, new[] { Station(0).eFcstrest[0].温度, Station(0).eFcstrest[1].温度, Station(0).eFcstrest[0].相对湿度 });
                Fixture.Answer<SelectFunc>(d => { d.checkBox1.Checked = false; Fixture.ClickControl(d.linkLabel3); });
                f.Click("cancel", 118, 41);
                Assert.Equal(25f, Station(0).eFcstrest[1].温度);
                Fixture.Answer<SelectFunc>(d => { d.checkBox1.Checked = false; Fixture.ClickControl(d.linkLabel2); });
                f.Click("cancel", 118, 41);
                Assert.Equal(60f, Station(0).eFcstrest[0].相对湿度);
            }
        }
    }
}
