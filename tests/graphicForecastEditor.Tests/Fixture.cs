using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using HostWindow;
using graphicForecastEditor;
using renvofen.micaps3;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace graphicForecastEditor.Tests
{
    /// <summary>Test-made files (station file, base map, region file, forecast) and a host window on them.</summary>
    public class Fixture : IDisposable
    {
        static Fixture()
        {
            // The test host's base folder has no trailing separator, as the layer's paths expect.
            // Mono's file dialog can open on the desktop folder and stops with a message where it is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            string appBase = AppDomain.CurrentDomain.BaseDirectory;
            if (!appBase.EndsWith("/"))
            {
                AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
                setup.ApplicationBase = appBase + "/";
            }
        }

        public static string Ini { get { return AppDomain.CurrentDomain.BaseDirectory + "modual\\graphicforecasteditor\\GFE.ini"; } }
        /// <summary>The files GFE.ini names lie in the plug-in folder: the layer takes a path without a drive letter as relative to it.</summary>
        public readonly string Name = "t" + Guid.NewGuid().ToString("N") + "/";
        public readonly string Dir;
        public readonly string Forecast;
        public readonly HostForm Host;
        private readonly string savedIni = File.ReadAllText(Ini, Encoding.Default);

        public Fixture(bool open = true)
        {
            Dir = AppDomain.CurrentDomain.BaseDirectory + "modual/graphicforecasteditor/" + Name;
            Directory.CreateDirectory(Dir);
            Write("station.txt", "3\n54511 北京 116.47 39.80 31.3\n54527 天津 117.07 39.08 2.5\n54513 廊坊 116.70 39.50 12.0");
            Write("basemap.txt", "示例底图\n2\n北京\n5\n115.5 39.5\n117.5 39.5\n117.5 41.0\n115.5 41.0\n115.5 39.5\n"
                + "天津\n5\n116.8 38.6\n118.0 38.6\n118.0 39.4\n116.8 39.4\n116.8 38.6");
            Write("region.ini", "[面订正分区信息]\n总区数=2\n行政区总数=2\n[1区]\n行政区数=1\n颜色=3\n行政区1=北京\n[2区]\n行政区数=1\n颜色=5\n行政区1=天津");
            Forecast = Write("Z_SEVP_C_BABJ_20150612031500_P_RFFC_SCMOC-ER03_201506120800_02403.TXT",
                "ZCZC\nFSCI50 BABJ 120315\n2015061200时城镇精细化预报\nSCMOC 2015061200\n3\n"
                + Station("54511 116.47 39.80 31.3", 23.0f, 25.0f) + Station("54527 117.07 39.08 2.5", 24.0f, 26.0f)
                + Station("54513 116.70 39.50 12.0", 22.0f, 21.0f) + "NNNN");
            IniFile ini = new IniFile(Ini);
            ini.WriteString("设置", "站点信息文件", Name + "station.txt");
            ini.WriteString("设置", "地理信息文件", Name + "basemap.txt");
            ini.WriteString("设置", "面订正分区文件", Name + "region.ini");
            Host = new HostForm(115, 119, 38, 41.5f);
            Host.Show();
            if (open) Host.OpenFile(Forecast);
        }

        /// <summary>A station header and two lead-time rows (3 and 6) with the given temperatures.</summary>
        public static string Station(string head, float t3, float t6)
        {
            return head + " 2 21\n"
                + "3 " + t3.ToString("0.0") + " 60.0 90.0 3.4 1005.0 0.0 20.0 10.0 1.0 20.0 28.0 18.0 80.0 40.0 0.0 0.0 30.0 10.0 1.0 90.0 3.0\n"
                + "6 " + t6.ToString("0.0") + " 55.0 135.0 2.0 1004.0 0.0 20.0 10.0 1.0 20.0 28.0 18.0 80.0 40.0 0.0 0.0 30.0 10.0 1.0 90.0 3.0\n";
        }

        /// <summary>The i-th loaded station.</summary>
        public static StationInfo Station(int i)
        {
            return classGFE.c.arryStations[i];
        }

        public string Write(string name, string text)
        {
            File.WriteAllText(Dir + name, text, Encoding.Default);
            return Dir + name;
        }

        /// <summary>Clicks on the map at a lon/lat with the given tool (0 left, 2 right).</summary>
        public void Click(string tool, float lon, float lat, int button = 0)
        {
            float x, y;
            Host.Map.ScrTY(lon, lat, out x, out y);
            Host.CurrentTool = tool.Contains("_") ? tool : "RENVOFEN_MICAPS3_GRAPHICFORECASTEDITOR_" + tool;
            Host.SendMouse(button, 0, (int)Math.Round(x), (int)Math.Round(y));
        }

        private static readonly System.Collections.Generic.Queue<Func<Form, bool>> answers = new System.Collections.Generic.Queue<Func<Form, bool>>();
        private static Timer timer;

        /// <summary>Queues an answer: the action runs on the next shown form of type T (modal dialogs are answered so, in order).</summary>
        public static void Answer<T>(Action<T> action, bool later = false) where T : Form
        {
            Answer(f => f is T, f => action((T)f), later);
        }

        public static void Answer(Func<Form, bool> match, Action<Form> action, bool later = false)
        {
            // Later: the action runs after the tick returns, so a dialog it opens can be answered in turn.
            answers.Enqueue(f => { if (!match(f)) return false; if (later) f.BeginInvoke(new Action(() => action(f))); else action(f); return true; });
            if (timer != null) return;
            timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (answers.Count == 0) return;
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Visible && f.IsHandleCreated && answers.Peek()(f))
                    {
                        answers.Dequeue();
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>Answers the next message box.</summary>
        public static void AnswerMessage(DialogResult result)
        {
            Answer(f => f.GetType().Name.Contains("MessageBox"), f => f.DialogResult = result);
        }

        /// <summary>Answers the next file dialog with the file name, or with the proposed one where it is null.</summary>
        public static void AnswerFile(string path)
        {
            Answer(f => f.GetType().FullName.Contains("FileDialog") || f.GetType().Name == "DialogForm", f =>
            {
                foreach (Control c in All(f))
                    if (path != null && c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle != ComboBoxStyle.DropDownList) c.Text = path;
                foreach (Control c in All(f))
                    if (c is Button && ((Button)c).DialogResult == DialogResult.None && (c.Text.Contains("Save") || c.Text.Contains("Open") || c.Text.Contains("保存") || c.Text.Contains("打开"))) ((Button)c).PerformClick();
            }, false);
        }

        public static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        /// <summary>Clicks a control that has no PerformClick, such as a LinkLabel.</summary>
        public static void ClickControl(Control control)
        {
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Answers the next input box with the text.</summary>
        public static void AnswerInput(string text)
        {
            Answer(f => f.Modal && All(f).Any(c => c is TextBox), f =>
            {
                All(f).OfType<TextBox>().First().Text = text;
                f.DialogResult = DialogResult.OK;
            });
        }

        /// <summary>Counts the pixels of a colour in the text box beside a station on the map.</summary>
        public int PixelsBeside(float lon, float lat, Func<System.Drawing.Color, bool> colour)
        {
            float x, y;
            Host.Map.ScrTY(lon, lat, out x, out y);
            int count = 0;
            for (int i = (int)x + 2; i < x + 45; i++)
                for (int j = (int)y + 2; j < y + 22; j++)
                    if (colour(Host.Map.ViewWidget.glControl.Buffer.GetPixel(i, j))) count++;
            return count;
        }

        public static System.Collections.Generic.IEnumerable<System.Drawing.Color> Pixels(System.Drawing.Bitmap image)
        {
            return Enumerable.Range(0, image.Width * image.Height).Select(i => image.GetPixel(i % image.Width, i / image.Width));
        }

        public static bool Red(System.Drawing.Color c) { return c.R > 200 && c.G < 80 && c.B < 80; }

        public void Dispose()
        {
            answers.Clear();
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form != Host).ToList()) form.Dispose();
            Host.Close();
            Host.Dispose();
            File.WriteAllText(Ini, savedIni, Encoding.Default);
            Directory.Delete(Dir, true);
            graphicforecasteditorTestFormat.HaveTestFormat = false;
            // A region file set in the property grid makes every later ReadFile keep the forecast it holds.
            typeof(classGFE).GetField("changeRegionFilePath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
        }
    }
}
