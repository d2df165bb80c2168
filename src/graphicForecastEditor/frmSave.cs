/*
 * Output-file dialog: the browse button fills textBox1 with a chosen path, and the actual saving
 * is left to whoever handles button2 on the public controls.
 */
using System;
using System.Windows.Forms;

namespace graphicForecastEditor
{
    /// <summary>
    /// 保存城镇预报文件（由图层处理保存按钮）。
    /// </summary>
    public partial class frmSave : Form
    {
        public frmSave()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            // Seeding the dialog with the typed path opens it on that name.
            dialog.FileName = textBox1.Text;
            // On cancel the typed path stays as it was.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = dialog.FileName;
            }
        }
    }
}
