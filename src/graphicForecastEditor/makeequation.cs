using System;
using System.Windows.Forms;
using renvofen.micaps3;

namespace graphicForecastEditor
{
    /// <summary>
    /// 重新建立相关方程。
    /// </summary>
    public partial class makeequation : Form
    {
        public makeequation()
        {
            InitializeComponent();
        }

        private void makeequation_Load(object sender, EventArgs e)
        {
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
            throw new NotImplementedException("Equation builder window (makeequation)");
        }
    }
}
