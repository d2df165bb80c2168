/*
 * Dialog shell whose only logic preselects the first combo box entry on construction, so comboBox1
 * must already hold at least one item.
 */
using System.Windows.Forms;

namespace graphicForecastEditor
{
    /// <summary>
    /// 预报分区：把所选行政区与站点编成组（由图层处理添加与保存按钮）。
    /// </summary>
    public partial class addGroups : Form
    {
        public addGroups()
        {
            InitializeComponent();
            comboBox1.SelectedIndex = 0;
        }
    }
}
