/*
 * Builds linear regression files from surface observation files and a zone station file. The
 * button handler loads every observation file once into per-file dictionaries keyed by station,
 * then walks each zone's non-main stations. For each one it uses pair to match main-station and
 * station values and regression to fit A and B, then writes one five-kind set of text files. If no
 * observations are found, every fit falls back to A = 1, B = 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using renvofen.micaps3;

namespace graphicForecastEditor
{
    /// <summary>
    /// 重新建立相关方程：对分区文件中每个分区的非主站，按地面实况资料求与主站的线性回归方程
    /// y = B + A·x，写出 tt、uu、ff（02、05…23 时各一个）与 tm、um（日最高、日最低各一个）方程文件。
    /// </summary>
    public partial class makeequation : Form
    {
        public makeequation()
        {
            InitializeComponent();
        }

        private void makeequation_Load(object sender, EventArgs e)
        {
            // Default zone file is the region file with ".ini" replaced by "nx.ini", e.g.
            // "region.ini" becomes "regionnx.ini".
            textBox1.Text = classGFE.RegionFile.Replace(".ini", "nx.ini");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "分区站点文件|*nx.ini";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = dialog.FileName;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The output folder is read from GFE.ini and prefixed directly to each file name, so
            // it must end with a path separator.
            IniFile gfe = new IniFile(AppDomain.CurrentDomain.BaseDirectory + "modual\\graphicforecasteditor\\GFE.ini");
            string equationPath = gfe.ReadString("相关方程", "correlativeequationpath", "");
            // 每个实况文件：时次与各站 TT、TD、FF
            List<string> days = new List<string>();
            List<int> hours = new List<int>();
            List<Dictionary<int, float[]>> records = new List<Dictionary<int, float[]>>();
            string surfacePath = gfe.ReadString("实况资料", "surfacepath", "");
            // Backslashes are turned into '/' before taking the directory; a missing folder leaves
            // records empty.
            string folder = Path.GetDirectoryName(surfacePath.Replace('\\', '/'));
            if (folder != null && Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*.000"))
                {
                    string name = Path.GetFileNameWithoutExtension(file);
                    // Only eight-character names count: the first six are kept as the day key and
                    // the last two must be digits for the hour.
                    if (name.Length != 8)
                        continue;
                    days.Add(name.Substring(0, 6));
                    hours.Add(int.Parse(name.Substring(6, 2)));
                    records.Add(readSurface(file));
                }
            }
            listBox1.Items.Clear();
            IniFile nx = new IniFile(textBox1.Text);
            int zones = nx.ReadInt("分区信息", "气候相似区", 0);
            for (int i = 1; i <= zones; i++)
            {
                // Station 1 of each zone is the main station and serves as x in every fit; ids go
                // through float, so "57494.0" truncates to 57494.
                int key = (int)Convert.ToSingle(nx.ReadString(i + "区", "站点1", "0"));
                int stations = nx.ReadInt(i + "区", "总站数", 0);
                for (int j = 2; j <= stations; j++)
                {
                    // The raw id string, not the parsed number, goes into the output file name.
                    string id = nx.ReadString(i + "区", "站点" + j, "");
                    int station = (int)Convert.ToSingle(id);
                    string[] kinds = { "tt", "uu", "ff", "tm", "um" };
                    for (int k = 0; k < kinds.Length; k++)
                    {
                        string file = equationPath + kinds[k] + id + ".txt";
                        StringBuilder text = new StringBuilder();
                        // tt, uu and ff get eight blocks; tm and um get two, daily maximum then
                        // daily minimum.
                        for (int q = 0; q < (k < 3 ? 8 : 2); q++)
                        {
                            List<float> xs = new List<float>(), ys = new List<float>();
                            if (k < 3)
                            {
                                for (int r = 0; r < records.Count; r++)
                                {
                                    // Block q uses only records whose hour is q·3+2, e.g. q = 0 →
                                    // 02, q = 7 → 23.
                                    if (hours[r] == q * 3 + 2)
                                        pair(records[r], key, station, k, xs, ys);
                                }
                            }
                            else
                            {
                                // Daily extremes: tm pairs temperature and um pairs humidity
                                // within each day, then takes max or min separately for main
                                // station and station; days with no pairs are skipped.
                                foreach (string day in new HashSet<string>(days))
                                {
                                    List<float> dx = new List<float>(), dy = new List<float>();
                                    for (int r = 0; r < records.Count; r++)
                                    {
                                        if (days[r] == day)
                                            pair(records[r], key, station, k == 3 ? 0 : 1, dx, dy);
                                    }
                                    if (dx.Count == 0)
                                        continue;
                                    xs.Add(q == 0 ? dx.Max() : dx.Min());
                                    ys.Add(q == 0 ? dy.Max() : dy.Min());
                                }
                            }
                            float a, b;
                            regression(xs, ys, out a, out b);
                            // Each block is a label line, "线性", "A B", then "-".
                            text.Append((k < 3 ? C_cityRes.IntToString(q * 3 + 2) + "时" : (q == 0 ? "最高" : "最低")) + "\r\n线性\r\n" + a + " " + b + "\r\n-\r\n");
                        }
                        // Files are overwritten as UTF-8 without a byte order mark.
                        File.WriteAllText(file, text.ToString(), new UTF8Encoding(false));
                        listBox1.Items.Add(file);
                    }
                }
            }
        }

        /// <summary>
        /// 读一个第一类地面实况文件：站号 → {TT, TD, FF}。
        /// </summary>
        private static unsafe Dictionary<int, float[]> readSurface(string file)
        {
            Dictionary<int, float[]> result = new Dictionary<int, float[]>();
            // A null result means the file could not be read and yields an empty dictionary.
            float* vs = classGFE.ReadMicapsData1(file);
            if (vs == null)
                return result;
            // vs[4] holds the station count; each station is a 26-float record after a 5-float
            // header, with the station number first.
            for (int i = 0; i < (int)vs[4]; i++)
            {
                float* r = vs + 5 + 26 * i;
                // A repeated station number keeps the later record.
                result[(int)r[0]] = new float[] { r[19], r[16], r[7] };
            }
            classGFE.freecPointer(vs);
            return result;
        }

        /// <summary>
        /// 主站与该站同一时次的一对值：0 气温，1 相对湿度（由气温和露点求得），2 风速；9999 为缺测。
        /// </summary>
        private static void pair(Dictionary<int, float[]> record, int key, int station, int kind, List<float> xs, List<float> ys)
        {
            float[] x, y;
            // Both stations must appear in this record, or no pair is added.
            if (!record.TryGetValue(key, out x) || !record.TryGetValue(station, out y))
                return;
            // Temperature and humidity read index 0 and wind reads index 2; humidity also needs
            // index 1, so a missing value there drops the pair.
            int f = kind == 2 ? 2 : 0;
            if (x[f] == 9999 || y[f] == 9999 || (kind == 1 && (x[1] == 9999 || y[1] == 9999)))
                return;
            xs.Add(kind == 1 ? C_cityRes.countRH(x[0], x[1]) : x[f]);
            ys.Add(kind == 1 ? C_cityRes.countRH(y[0], y[1]) : y[f]);
        }

        /// <summary>
        /// 最小二乘直线 y = B + A·x；少于两对值时 A = 1，B = 0。
        /// </summary>
        private static void regression(List<float> xs, List<float> ys, out float a, out float b)
        {
            // Defaults make the equation y = x, kept when there are fewer than two pairs or when
            // all x are equal, which makes d zero.
            a = 1; b = 0;
            int n = xs.Count;
            if (n < 2)
                return;
            double sx = 0, sy = 0, sxx = 0, sxy = 0;
            for (int i = 0; i < n; i++)
            {
                sx += xs[i]; sy += ys[i]; sxx += xs[i] * xs[i]; sxy += xs[i] * ys[i];
            }
            double d = n * sxx - sx * sx;
            if (d == 0)
                return;
            // With x = {1,2,3} and y = {3,5,7}: n = 3, sx = 6, sy = 15, sxx = 14, sxy = 34, d = 6,
            // so A = 2 and B = 1.
            a = (float)((n * sxy - sx * sy) / d);
            b = (float)((sy - a * sx) / n);
        }
    }
}
