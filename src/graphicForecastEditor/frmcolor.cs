using System;
using System.Windows.Forms;
using renvofen.micaps3;

namespace graphicForecastEditor
{
    /// <summary>
    /// 分组颜色：每个调色板颜色一个色块，点选后在地图上给行政区分组。
    /// </summary>
    public partial class frmcolor : Form
    {
        public frmcolor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds one 20×20 ColorBlock per entry of classGFE.paixucolor, in palette order, and
        /// gives every block the same label1 to report into.
        /// </summary>
        private void frmcolor_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < classGFE.paixucolor.Length; i++)
            {
                ColorBlock block = new ColorBlock();
                // ColorIndex keeps the block's position in paixucolor, so a selected block maps
                // back to its palette entry.
                block.ColorIndex = i;
                block.MainColor = classGFE.paixucolor[i];
                block.MyLabel = label1;
                block.MyWidth = 20;
                block.MyHeight = 20;
                block.Click += new EventHandler(block_Click);
                // A click can land on the block or on its inner picture box, so both are routed to
                // the same handler.
                block.pictureBox1.Click += new EventHandler(block_Click);
                flowLayoutPanel1.Controls.Add(block);
            }
        }

        /// <summary>
        /// 新选中一个色块时取消其他色块的选中。
        /// </summary>
        private void block_Click(object sender, EventArgs e)
        {
            // When the picture box was clicked, sender is not a ColorBlock, so its Parent, the
            // block itself, is taken as the picked one.
            Control picked = sender as ColorBlock ?? ((Control)sender).Parent;
            // Every control in the panel is a ColorBlock because the load handler adds nothing
            // else, so the cast in the loop holds.
            foreach (ColorBlock block in flowLayoutPanel1.Controls)
            {
                // This only clears the other blocks; setting the picked block's own state is left
                // to ColorBlock.
                if (block != picked && block.IsSelected)
                {
                    block.IsSelected = false;
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
