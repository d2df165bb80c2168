/*
 * Tool window holding only a docked list box, which callers fill through the public listBox1
 * field.
 */
using System.Windows.Forms;

namespace graphicForecastEditor
{
    /// <summary>
    /// 编辑信息窗口：列出当前要素、当前时次被订正过的站点。
    /// </summary>
    public partial class editInfo : Form
    {
        public editInfo()
        {
            InitializeComponent();
        }
    }
}
