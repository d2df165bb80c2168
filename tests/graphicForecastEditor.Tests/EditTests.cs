/*
 * Exercises the editing tools through HostForm clicks at map coordinates: single-station dialogs,
 * the value prompt, drawn areas and district groups that correct every enclosed station, and the
 * tools that reshape or cut drawn lines. Dialogs are answered by handlers queued with
 * Fixture.Answer before the click that opens them, and consoleF.num picks the element being edited
 * (2 wind direction, 4 气压, 8 天气现象). Results are read from classGFE.c, and drawn lines from the
 * layer's private Linesarr, whose points are map coordinates, since the tests compare them with
 * latitudes.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using graphicForecastEditor;
using renvofen.micaps3;
using Xunit;

namespace graphicForecastEditor.Tests
{
    public class EditTests
    {
        [Fact]
        public void SingleToolLeftShowsAndEditsTheConsolesLeadTime()
        {
            using (Fixture f = new Fixture())
            {
                consoleF console = Application.OpenForms.OfType<consoleF>().Single();
                // Trackbar position 1 is the second lead time, labelled 6, so the single dialog
                // then edits eFcstrest[1].
                console.trackBar1.Value = 1;
                Assert.Equal("6", console.label1.Text);
                using (Bitmap label = new Bitmap(console.label1.Width, console.label1.Height))
                {
                    console.label1.DrawToBitmap(label, new Rectangle(Point.Empty, label.Size));
                    Assert.Contains(Fixture.Pixels(label), c => c.R < 100 && c.G < 100 && c.B < 100);
                }
                object shown = null;
                Fixture.Answer<frmSingle>(d =>
                {
                    // CopypropertyGrid shows the station's original FcstRest entry itself, while
                    // propertyGrid1 holds the editable result that button1 applies.
                    shown = d.CopypropertyGrid.SelectedObject;
                    ((editedForcasetResult)d.propertyGrid1.SelectedObject).温度 = 27.5f;
                    d.button1.PerformClick();
                    d.Close();
                });
                f.Click("single", 116.47f, 39.80f);
                Assert.Same(Fixture.Station(0).FcstRest[1], shown);
                Assert.Equal(27.5f, Fixture.Station(0).eFcstrest[1].温度);
            }
        }

        [Fact]
        public void SingleToolRightEmbedsTheStationWindow()
        {
            using (Fixture f = new Fixture())
            {
                // A right click (2) places a Frmone window inside the GL control instead of
                // opening a modal dialog; row 0, column 1 is the first-lead-time temperature, and
                // button2 applies it and disposes the window.
                f.Click("single", 117.07f, 39.08f, 2);
                Frmone window = f.Host.Map.ViewWidget.glControl.Controls.OfType<Frmone>().Single();
                window.dataGridView1.Rows[0].Cells[1].Value = "19.5";
                window.button2.PerformClick();
                Assert.Equal(19.5f, Fixture.Station(1).eFcstrest[0].温度);
                Assert.True(window.IsDisposed);
            }
        }

        [Fact]
        public void ValueToolAppliesADecimalAndRefusesOtherText()
        {
            using (Fixture f = new Fixture(false))
            {
                // With no forecast loaded, because the chooser was closed, the value tool must not
                // throw; this block asserts nothing beyond finishing.
                Fixture.Answer<FrmCu>(d => d.Close());
                f.Host.NewLayer();
                f.Click("xiugai", 116.70f, 39.50f);
            }
            using (Fixture f = new Fixture())
            {
                // The click picks station index 2, 54513, and the typed decimal becomes its
                // first-lead-time temperature.
                Fixture.AnswerInput("23.5");
                f.Click("xiugai", 116.70f, 39.50f);
                Assert.Equal(23.5f, Fixture.Station(2).eFcstrest[0].温度);
                // Text that fails IsinputRight leaves the value unchanged.
                Fixture.AnswerInput("abc");
                f.Click("xiugai", 116.70f, 39.50f);
                Assert.Equal(23.5f, Fixture.Station(2).eFcstrest[0].温度);
                // With element 4 the same prompt writes 气压 instead of 温度.
                consoleF.num = 4;
                Fixture.AnswerInput("1012.5");
                f.Click("xiugai", 116.70f, 39.50f);
                Assert.Equal(1012.5f, Fixture.Station(2).eFcstrest[0].气压);
            }
        }

        [Fact]
        public void IsinputRightAcceptsNumbersOnly()
        {
            graphicforecasteditorTestFormat.HaveTestFormat = true;
            classGFE layer = new classGFE();
            // Only an optional leading minus, digits and an optional fraction with digits on both
            // sides of the point pass; empty text, a bare leading or trailing point, an exponent,
            // a doubled sign and a comma fail.
            Assert.All(new[] { "12", "-3", "23.5", "-0.5" }, t => Assert.True(layer.IsinputRight(t)));
            Assert.All(new[] { "", "abc", "1.", ".5", "1e3", "--1", "1,5" }, t => Assert.False(layer.IsinputRight(t)));
        }

        [Fact]
        public void AddlineToolCorrectsTheStationsInTheArea()
        {
            using (Fixture f = new Fixture())
            {
                string[] listed = null;
                Fixture.Answer<regionCorrect>(d =>
                {
                    listed = d.listBox1.Items.Cast<string>().ToArray();
                    d.comboBox1.Text = "15";
                    d.button1.PerformClick();
                });
                // The rectangle encloses 54511 and 54513 but not 54527 at 117.07, 39.08, which
                // keeps 24; a value typed in comboBox1 is set on every listed station.
                DrawArea(f, "addline", 116.0f, 39.3f, 117.0f, 40.2f);
                Assert.Equal(new[] { "54511[北京]", "54513[廊坊]" }, listed);
                Assert.Equal(new[] { 15f, 24f, 15f }, classGFE.c.arryStations.Select(s => s.eFcstrest[0].温度));
            }
        }

        [Fact]
        public void AddlineGradientRunsNorthToSouth()
        {
            using (Fixture f = new Fixture())
            {
                Fixture.Answer<regionCorrect>(d =>
                {
                    d.textBox1.Text = "10";
                    d.textBox2.Text = "20";
                    d.button1.PerformClick();
                    d.Close();
                });
                // This box encloses all three stations, and the spread values must stay between
                // the two typed ends, 10 and 20.
                DrawArea(f, "addline", 116.0f, 39.0f, 117.5f, 40.0f);
                Assert.All(classGFE.c.arryStations, s => Assert.InRange(s.eFcstrest[0].温度, 10, 20));
                Assert.Equal(new[] { 15.4f, 14.8f, 15.2f }, classGFE.c.arryStations.Select(s => s.eFcstrest[0].温度));
            }
        }

        [Fact]
        public void FewerThanThreeClicksOpenNothing()
        {
            using (Fixture f = new Fixture())
            {
                // Two points and a right click do not make an area, so no dialog opens.
                f.Click("addline", 116.0f, 39.3f);
                f.Click("addline", 117.0f, 40.2f);
                f.Click("addline", 117.0f, 40.2f, 2);
                Assert.Empty(Application.OpenForms.OfType<regionCorrect>());
            }
        }

        [Fact]
        public void MarkToolReopensTheAreaDialog()
        {
            using (Fixture f = new Fixture())
            {
                // Closing the first dialog applies nothing but keeps the line; a mark click on its
                // southern edge reopens the dialog for the same stations.
                Fixture.Answer<regionCorrect>(d => d.Close());
                DrawArea(f, "addline", 116.0f, 39.3f, 117.0f, 40.2f);
                Fixture.Answer<regionCorrect>(d =>
                {
                    // numericUpDown1 is added to each value (45 turns 135 into 180 in the group
                    // test), so both enclosed temperatures drop by 2 while 54527 stays 24.
                    d.numericUpDown1.Value = -2;
                    d.button1.PerformClick();
                });
                f.Click("mark", 116.5f, 39.3f);
                Assert.Equal(new[] { 21f, 24f, 20f }, classGFE.c.arryStations.Select(s => s.eFcstrest[0].温度));
            }
        }

        [Fact]
        public void CutToolDeletesTheLineClickedAndRightClickAll()
        {
            using (Fixture f = new Fixture())
            {
                Fixture.Answer<regionCorrect>(d => d.Close());
                DrawArea(f, "addline", 116.0f, 39.3f, 117.0f, 40.2f);
                Fixture.Answer<regionCorrect>(d => d.Close());
                DrawArea(f, "addline", 118.0f, 40.5f, 118.5f, 41.0f);
                // The click lies on the first area's southern edge, so only that line goes; a
                // right click with the cut tool removes every line.
                f.Click("RENVOFEN_MICAPS3_MAIN_CUT", 116.5f, 39.3f);
                Assert.Single(Lines(f));
                f.Click("RENVOFEN_MICAPS3_MAIN_CUT", 116.5f, 39.3f, 2);
                Assert.Empty(Lines(f));
            }
        }

        [Fact]
        public void ChangelineToolReshapesTheLine()
        {
            using (Fixture f = new Fixture())
            {
                Fixture.Answer<regionCorrect>(d => d.Close());
                DrawArea(f, "addline", 116.0f, 39.3f, 117.0f, 40.2f);
                int before = Lines(f).Single().Length;
                // Left clicks starting on the line trace a new stretch dipping to 38.8; the right
                // click ends it, so the point count changes and a point south of 39.0 appears.
                f.Click("changeline", 116.2f, 39.3f);
                f.Click("changeline", 116.5f, 38.8f);
                f.Click("changeline", 116.8f, 39.3f);
                f.Click("changeline", 116.8f, 39.3f, 2);
                PointF[] line = Lines(f).Single();
                Assert.NotEqual(before, line.Length);
                Assert.Contains(line, p => p.Y < 39.0f);
            }
        }

        [Fact]
        public void SelectregionToolAppliesAWindDirectionToTheGroup()
        {
            using (Fixture f = new Fixture())
            {
                // Element 2 is wind direction; clicking inside a district group picks that group's
                // stations, here 54511 and 54513.
                consoleF.num = 2;
                string[] listed = null;
                Fixture.Answer<regionCorrect>(d =>
                {
                    listed = d.listBox1.Items.Cast<string>().ToArray();
                    // Combo index 3 sets 135 on both group stations, and 54527 stays 90.
                    d.comboBox1.SelectedIndex = 3;
                    d.button1.PerformClick();
                });
                f.Click("selectregion", 116.0f, 40.5f);
                Assert.Equal(new[] { "54511[北京]", "54513[廊坊]" }, listed);
                Assert.Equal(new[] { 135f, 90f, 135f }, classGFE.c.arryStations.Select(s => s.eFcstrest[0].风向));
                Fixture.Answer<regionCorrect>(d => { d.numericUpDown1.Value = 45; d.button1.PerformClick(); });
                f.Click("selectregion", 116.0f, 40.5f);
                Assert.Equal(new[] { 180f, 90f, 180f }, classGFE.c.arryStations.Select(s => s.eFcstrest[0].风向));
            }
        }

        [Fact]
        public void AreaDialogsWithNothingPickedChangeNoWindOrWeather()
        {
            using (Fixture f = new Fixture())
            {
                consoleF.num = 2;
                string caption = null;
                Fixture.Answer<regionCorrect>(d =>
                {
                    // For wind, the gradient ends are refused with a message box whose caption is
                    // checked below; clearing them and setting the step to 10 then applies a
                    // relative change, 90 becoming 100.
                    d.textBox1.Text = "10";
                    d.textBox2.Text = "20";
                    d.button1.PerformClick();
                    d.textBox1.Text = d.textBox2.Text = "";
                    d.numericUpDown1.Value = 10;
                    d.button1.PerformClick();
                }, true);
                Fixture.Answer(m => m.GetType().Name.Contains("MessageBox"), m => { caption = m.Text; m.DialogResult = DialogResult.OK; });
                DrawArea(f, "addline", 116.0f, 39.3f, 117.0f, 40.2f);
                Assert.Equal("精细化预报订正平台V1.0", caption);
                Assert.Equal(new[] { 100f, 90f, 100f }, classGFE.c.arryStations.Select(s => s.eFcstrest[0].风向));

                // Pressing apply with nothing entered changes nothing.
                Fixture.Answer<regionCorrect>(d => { d.button1.PerformClick(); d.Close(); });
                f.Click("selectregion", 116.0f, 40.5f);
                Assert.Equal(new[] { 100f, 90f, 100f }, classGFE.c.arryStations.Select(s => s.eFcstrest[0].风向));

                // For 天气现象 (element 8) a numeric step changes nothing, while a code typed in
                // comboBox1 is set on the enclosed stations.
                consoleF.num = 8;
                Fixture.Answer<regionCorrect>(d =>
                {
                    d.numericUpDown1.Value = 3;
                    d.button1.PerformClick();
                    d.Close();
                });
                DrawArea(f, "addline", 116.0f, 39.3f, 117.0f, 40.2f);
                Assert.All(classGFE.c.arryStations, s => Assert.Equal(1f, s.eFcstrest[0].天气现象));

                Fixture.Answer<regionCorrect>(d => { d.comboBox1.Text = "7"; d.button1.PerformClick(); d.Close(); });
                DrawArea(f, "addline", 116.0f, 39.3f, 117.0f, 40.2f);
                Assert.Equal(new[] { 7f, 1f, 7f }, classGFE.c.arryStations.Select(s => s.eFcstrest[0].天气现象));

                // The group tool likewise ignores the step for weather.
                Fixture.Answer<regionCorrect>(d => { d.numericUpDown1.Value = 2; d.button1.PerformClick(); d.Close(); });
                f.Click("selectregion", 116.0f, 40.5f);
                Assert.Equal(new[] { 7f, 1f, 7f }, classGFE.c.arryStations.Select(s => s.eFcstrest[0].天气现象));
            }
        }

        [Fact]
        public void GeometryHelpers()
        {
            graphicforecasteditorTestFormat.HaveTestFormat = true;
            classGFE layer = new classGFE();
            PointF[] square = { new PointF(0, 0), new PointF(2, 0), new PointF(2, 2), new PointF(0, 2), new PointF(0, 0) };
            // The square is closed by repeating its first corner.
            Assert.True(classGFE.IsInPolygon(square, new PointF(1, 1)));
            Assert.False(classGFE.IsInPolygon(square, new PointF(3, 1)));
            // A point just above the segment's middle gives its perpendicular distance, 0.01; past
            // the end at (3,0) the distance is to the nearest endpoint (2,0), 1.
            Assert.Equal(0.01, layer.disPoint2seam(0, 0, 2, 0, 1, 0.01f), 4);
            Assert.Equal(1.0, layer.disPoint2seam(0, 0, 2, 0, 3, 0), 4);
            // Both results fit the angle at the first point: 45 degrees for (1,1) and 135 for
            // (-1,1), compared with just under pi/2.
            Assert.True(layer.angle(new PointF(0, 0), new PointF(2, 0), new PointF(1, 1)) < 1.5707);
            Assert.True(layer.angle(new PointF(0, 0), new PointF(2, 0), new PointF(-1, 1)) >= 1.5707);
        }

        /// <summary>
        /// Clicks the four corners in turn, then right clicks (mouse id 2) on the last corner to
        /// close the area.
        /// </summary>
        public static void DrawArea(Fixture f, string tool, float lon1, float lat1, float lon2, float lat2)
        {
            f.Click(tool, lon1, lat1);
            f.Click(tool, lon2, lat1);
            f.Click(tool, lon2, lat2);
            f.Click(tool, lon1, lat2);
            f.Click(tool, lon1, lat2, 2);
        }

        /// <summary>
        /// Reads the private Linesarr by reflection as an ArrayList of PointF arrays; renaming the
        /// field or changing its element type breaks this helper.
        /// </summary>
        private static PointF[][] Lines(Fixture f)
        {
            return ((System.Collections.ArrayList)typeof(classGFE).GetField("Linesarr", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(f.Host.Layer)).Cast<PointF[]>().ToArray();
        }
    }
}
