/*
 * Only builds the dialog's designer controls; this class attaches no handler to the Apply button.
 */
using System.Windows.Forms;

namespace graphicForecastEditor
{
    /// <summary>
    /// 区域订正：对所列站点赋值、加增量或按方向做梯度订正（由图层处理应用按钮）。
    /// </summary>
    public partial class regionCorrect : Form
    {
        public regionCorrect()
        {
            InitializeComponent();
        }
    }
}
