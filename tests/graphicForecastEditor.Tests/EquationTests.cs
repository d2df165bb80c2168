/*
 * Checks that the equation builder fits per-station linear equations from surface observation
 * files. The test writes three days of three-hourly files for two stations and a zone listing
 * those two plus 54527. It points the shared ini at the input and output folders, presses the
 * build button and reads the equation files back. Station 54513's values are exact linear
 * functions of 54511's, so the fitted coefficients are known.
 */
using System.IO;
using System.Linq;
using System.Text;
using graphicForecastEditor;
using renvofen.micaps3;
using Xunit;

namespace graphicForecastEditor.Tests
{
    public class EquationTests
    {
        /// <summary>
        /// Builds one 26-value station line with longitude 116 and latitude 39. It puts ff, td and
        /// tt at indices 7, 16 and 19 and leaves zero everywhere else.
        /// </summary>
        private static string Record(int id, float ff, float td, float tt)
        {
            float[] r = new float[26];
            r[0] = id; r[1] = 116; r[2] = 39; r[7] = ff; r[16] = td; r[19] = tt;
            return string.Join(" ", r.Select(v => v.ToString())) + "\n";
        }

        [Fact]
        public void BuildsLinearEquationsFromTheSurfaceFiles()
        {
            using (Fixture f = new Fixture())
            {
                Directory.CreateDirectory(f.Dir + "surface");
                Directory.CreateDirectory(f.Dir + "eq");
                for (int day = 8; day <= 10; day++)
                    for (int hour = 2; hour <= 23; hour += 3)
                    {
                        // key changes with every file, so the fit has spread; day 8, hour 2 gives
                        // 10 + 8 + 0.667 ≈ 18.67.
                        float key = 10 + day + hour / 3f;
                        // Day 8, hour 2 is named 15060802.000. In every file 54513's tt is 54511's
                        // + 2 and its ff is twice 54511's.
                        File.WriteAllText(f.Dir + "surface/1506" + day.ToString("00") + hour.ToString("00") + ".000",
                            "diamond 1 test\n15 06 " + day + " " + hour + " 2\n" + Record(54511, day, key - 5, key) + Record(54513, 2 * day, key - 3, key + 2));
                    }
                f.Write("zonesnx.ini", "[分区信息]\n气候相似区=1\n[1区]\n总站数=3\n站点1=54511\n站点2=54513\n站点3=54527");
                IniFile ini = new IniFile(Fixture.Ini);
                ini.WriteString("实况资料", "surfacepath", f.Dir + "surface/");
                ini.WriteString("相关方程", "correlativeequationpath", f.Dir + "eq/");
                makeequation window = new makeequation();
                window.Show();
                window.textBox1.Text = f.Dir + "zonesnx.ini";
                window.button2.PerformClick();
                Assert.Equal(10, window.listBox1.Items.Count);
                string[] tt = Lines(f.Dir + "eq/tt54513.txt");
                Assert.Equal(32, tt.Length);
                Assert.Equal(new[] { "08时", "线性" }, tt.Skip(8).Take(2));
                float[] ab = tt[10].Split(' ').Select(float.Parse).ToArray();
                // tt(54513) = 1·tt(54511) + 2 gives 1 and 2.
                Assert.Equal(1.0, ab[0], 3);
                Assert.Equal(2.0, ab[1], 3);
                float[] ff = Lines(f.Dir + "eq/ff54513.txt")[2].Split(' ').Select(float.Parse).ToArray();
                // ff(54513) = 2·ff(54511) gives 2 and 0.
                Assert.Equal(2.0, ff[0], 3);
                Assert.Equal(0.0, ff[1], 3);
                string[] tm = Lines(f.Dir + "eq/tm54513.txt");
                Assert.Equal(8, tm.Length);
                Assert.Equal(2.0, tm[6].Split(' ').Select(float.Parse).ToArray()[1], 3);
                Assert.True(Lines(f.Dir + "eq/uu54513.txt")[2].Split(' ').Select(float.Parse).First() > 0);
                // 54527 has no record in any surface file and gets the pair 1 0.
                Assert.Equal("1 0", Lines(f.Dir + "eq/tt54527.txt")[2]);
            }
        }

        private static string[] Lines(string file)
        {
            // Blank lines are dropped, so every index above counts only nonblank lines.
            return File.ReadAllLines(file, Encoding.UTF8).Where(l => l != "").ToArray();
        }
    }
}
