/*
 * Loads a fixed set of GFE.ini entries into a grid, one row per section and key, plus one
 * product-flag row when a flag is set. Only the value column can be edited. On OK, only the values
 * that differ from the file are written back; Cancel writes nothing.
 */
using System;
using System.Windows.Forms;
using renvofen.micaps3;

namespace graphicForecastEditor
{
    /// <summary>
    /// 参数设置：编辑 GFE.ini 中平台读取的各项，确定后写回改动的值。
    /// </summary>
    public partial class Frmconfig : Form
    {
        /// <summary>
        /// Each row holds a section and a key, and the grid shows them in this order; adding a pair
        /// here adds a row to both loading and saving.
        /// </summary>
        private static string[,] keys = {
            { "设置", "站点信息文件" }, { "设置", "地理信息文件" }, { "设置", "面订正分区文件" }, { "设置", "发报中心" },
            { "设置", "需插值输出站点文件" }, { "设置", "单位名称" }, { "设置", "单位级别" },
            { "预报文件路径", "保存路径" }, { "预报文件路径", "中央台" }, { "预报文件路径", "区域中心" }, { "预报文件路径", "本省客观" },
            { "预报文件路径", "本省指导" }, { "预报文件路径", "地市订正预报" },
            { "预报文件名标识", "国家气象中心指导预报" }, { "预报文件名标识", "区域气象中心指导预报" },
            { "预报文件名标识", "本省客观预报" }, { "预报文件名标识", "本省指导产品" },
            { "测站信息", "stationpath" }, { "相关方程", "correlativeequationpath" }, { "实况资料", "surfacepath" },
            { "省地标示", "mendertype" } };
        /// <summary>
        /// Loading and saving both use this one reader, built once for each form.
        /// </summary>
        private IniFile ini = new IniFile(AppDomain.CurrentDomain.BaseDirectory + "modual\\graphicforecasteditor\\GFE.ini");

        public Frmconfig()
        {
            InitializeComponent();
        }

        private void Frmconfig_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < keys.GetLength(0); i++)
            {
                dataGridView1.Rows.Add(keys[i, 0], keys[i, 1], ini.ReadString(keys[i, 0], keys[i, 1], ""));
            }
            // The product-type row is keyed by the current ProductFlag, so it appears only when
            // classGFE.c and its flag are both set.
            if (classGFE.c != null && classGFE.c.ProductFlag != null)
            {
                dataGridView1.Rows.Add("产品类型标识", classGFE.c.ProductFlag, ini.ReadString("产品类型标识", classGFE.c.ProductFlag, ""));
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited; otherwise the last typed value would not be
            // saved.
            dataGridView1.EndEdit();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                string section = row.Cells[0].Value.ToString();
                string key = row.Cells[1].Value.ToString();
                // Convert.ToString turns a null cell into an empty string, and the read below also
                // defaults to empty, so a missing key with a blank cell is not written.
                string value = Convert.ToString(row.Cells[2].Value);
                // Writes only changed values; for example, a value typed as 5 over a stored 5
                // causes no write.
                if (value != ini.ReadString(section, key, ""))
                {
                    ini.WriteString(section, key, value);
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
