/*
 * Lists the forecast files found in the two folders named under 预报文件路径 in GFE.ini, one folder per
 * list box, so the caller can pick one file from each; cancelling clears both selections before
 * closing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using renvofen.micaps3;

namespace graphicForecastEditor
{
    /// <summary>
    /// 启动时选择预报文件：listBox2 为中央台预报，listBox1 为本省指导预报。
    /// </summary>
    public partial class FrmCu : Form
    {
        public FrmCu()
        {
            InitializeComponent();
        }

        private void FrmCu_Load(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(AppDomain.CurrentDomain.BaseDirectory + "modual\\graphicforecasteditor\\GFE.ini");
            fillFiles(listBox2, ini.ReadString("预报文件路径", "中央台", ""));
            fillFiles(listBox1, ini.ReadString("预报文件路径", "本省指导", ""));
        }

        /// <summary>
        /// Fills the box with the full path of every file directly inside the folder, in
        /// Array.Sort's default string order; an empty or missing folder leaves the box empty.
        /// </summary>
        private void fillFiles(ListBox box, string folder)
        {
            box.Items.Clear();
            if (folder == "" || !Directory.Exists(folder))
                return;
            string[] files = Directory.GetFiles(folder);
            Array.Sort(files);
            box.Items.AddRange(files);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Cancel clears both selections, so any code that reads the lists after the dialog
            // closes finds nothing chosen; OK keeps them.
            listBox1.SelectedIndex = -1;
            listBox2.SelectedIndex = -1;
            Close();
        }
    }
}
