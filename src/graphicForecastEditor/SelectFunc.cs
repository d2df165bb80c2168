/*
 * Menu of three undo scopes plus a confirm-first checkbox; clicking any link closes the menu.
 */
using System;
using System.Windows.Forms;

namespace graphicForecastEditor
{
    /// <summary>
    /// 撤销菜单：三种撤销范围由图层处理，撤销后菜单关闭。
    /// </summary>
    public partial class SelectFunc : Form
    {
        public SelectFunc()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 撤销前是否先确认。
        /// </summary>
        public bool awoked
        {
            get { return checkBox1.Checked; }
        }

        /// <summary>
        /// All three links share this handler, and it ignores sender.
        /// </summary>
        private void linkLabel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
