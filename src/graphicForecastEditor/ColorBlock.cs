/*
 * Draws a colour swatch whose fields MyWidth, MyHeight, MainColor, ColorIndex, Selected and
 * MyLabel are set before Load sizes it. A click anywhere on the swatch sets IsSelected, which
 * turns its 2-pixel frame black and writes ColorIndex into the shared
 * renvofen.micaps3.classGFE.colorindex.
 */
namespace graphicForecastEditor
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ColorBlock : UserControl
    {
        public ColorBlock()
        {
            this.InitializeComponent();
        }

        private void ColorBlock_Click(object sender, EventArgs e)
        {
            this.IsSelected = true;
        }

        private void ColorBlock_Load(object sender, EventArgs e)
        {
            base.Width = this.MyWidth;
            base.Height = this.MyHeight;
            this.pictureBox1.BackColor = this.MainColor;
            this.pictureBox1.Location = new Point(2, 2);
            // Subtracting 4 and placing the box at (2, 2) leaves a 2-pixel frame of the control's
            // own BackColor on every side; MyWidth 30 gives a 26-wide box.
            this.pictureBox1.Width = this.MyWidth - 4;
            this.pictureBox1.Height = this.MyHeight - 4;
            if (this.Selected)
            {
                base.BackColor = Color.Black;
                // A block created as selected takes over the global colour index, unless that
                // index is currently 999, in which case it is left alone.
                if (renvofen.micaps3.classGFE.colorindex != 999)
                {
                    renvofen.micaps3.classGFE.colorindex = this.ColorIndex;
                    this.MyLabel.Text = "当前：" + renvofen.micaps3.classGFE.colorindex.ToString();
                }
            }
            else
            {
                // Giving the frame the fill colour hides the border until selection turns it
                // black.
                base.BackColor = this.pictureBox1.BackColor;
            }
            this.pictureBox1.Click += new EventHandler(this.ColorBlock_Click);
            base.Click += new EventHandler(this.ColorBlock_Click);
        }
    }
}
