/*
 * Shows one zone's forecast in a read-only grid, reading the zone, its stations and their data
 * from static C_cityRes fields. Clicking a data cell writes its row, column and header into
 * C_cityRes, shows a new drawF and closes this form. The menu items forward their clicks to the
 * static handlers, with this form as sender.
 */
using System;
using System.Windows.Forms;
using renvofen.micaps3;

namespace graphicForecastEditor
{
    /// <summary>
    /// 分区预报订正：当前分区每个站点一行、每个要素一列；点击格子打开该站该要素的 drawF。
    /// </summary>
    public partial class zsdz : Form
    {
        /// <summary>
        /// 列号即 drawF 的 ybcol（1–16）。
        /// </summary>
        private static string[] headers = { "降雨量", "天气现象", "风向", "风速", "气温", "相对湿度", "天空状况", "能见度",
            "12小时降水", "12小时总云量", "12小时天气", "最低温度", "最高温度", "最小相对湿度", "最大相对湿度", "24小时降水" };
        /// <summary>
        /// Kept parallel to headers: fields[k] fills grid column k+1, which is titled headers[k].
        /// </summary>
        private static string[] fields = { "RR", "WW", "FF", "DD", "TT", "RH", "NN", "VV", "R12", "N12", "W12", "TN", "TX", "RN", "RX", "R24" };

        /// <summary>
        /// 图层的提交与放弃处理，drawF 返回时新建的窗口也使用它们。
        /// </summary>
        public static EventHandler 保存返回, 放弃返回;

        public zsdz()
        {
            InitializeComponent();
            // The static handler is read on each click, so it may be set after construction; while
            // it is null the click does nothing.
            保存返回ToolStripMenuItem.Click += delegate(object sender, EventArgs e) { if (保存返回 != null) 保存返回(this, e); };
            放弃返回ToolStripMenuItem.Click += delegate(object sender, EventArgs e) { if (放弃返回 != null) 放弃返回(this, e); };
        }

        private void zsdz_Load(object sender, EventArgs e)
        {
            int zone = C_cityRes.currentareaindex;
            dataGridView1.Columns.Add("station", "站点");
            foreach (string header in headers)
            {
                dataGridView1.Columns.Add(header, header);
            }
            for (int j = 0; j < C_cityRes.climatesimilitudestationnum[zone]; j++)
            {
                object[] cells = new object[headers.Length + 1];
                cells[0] = C_cityRes.forecaststationID[zone, j] + "[" + C_cityRes.forecaststationName[zone, j] + "]";
                for (int k = 0; k < fields.Length; k++)
                {
                    // Each name must be a public GFEClass field holding a float array, and only
                    // element 0 is shown.
                    cells[k + 1] = ((float[])typeof(GFEClass).GetField(fields[k]).GetValue(C_cityRes.YBDATA[zone, j]))[0];
                }
                dataGridView1.Rows.Add(cells);
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Skips the header row (-1) and the station column 0; clicking column 3 gives ybcol 3
            // and headertext headers[2].
            if (e.RowIndex < 0 || e.ColumnIndex < 1)
                return;
            C_cityRes.ybrow = e.RowIndex;
            C_cityRes.ybcol = e.ColumnIndex;
            C_cityRes.headertext = headers[e.ColumnIndex - 1];
            new drawF().Show();
            Close();
        }
    }
}
