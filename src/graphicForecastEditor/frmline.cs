/*
 * Dialog holding two endpoint boxes and a one-decimal-or-integer choice; its own code only builds
 * the controls.
 */
using System.Windows.Forms;

namespace graphicForecastEditor
{
    /// <summary>
    /// 两点线性订正：两端的订正值与取舍方式（由图层处理确定按钮）。
    /// </summary>
    public partial class frmline : Form
    {
        public frmline()
        {
            InitializeComponent();
        }
    }
}
