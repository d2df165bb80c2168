/*
 * Correction dialog whose own code only builds two property grids and closes on button2; filling
 * the grids and applying the change happen in the caller.
 */
using System;
using System.Windows.Forms;

namespace graphicForecastEditor
{
    /// <summary>
    /// 单站订正：左边为原预报（只读），右边为订正值；应用后图层重绘。
    /// </summary>
    public partial class frmSingle : Form
    {
        public frmSingle()
        {
            InitializeComponent();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
