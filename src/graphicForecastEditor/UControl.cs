/*
 * Shows one 20-pixel status tile filled red, green or yellow for ready values 0, 1 and 2, with a
 * black frame while selected. Hovering adds or removes Color.Blue's channels through Convert255,
 * and a click selects the tile and publishes myIndex to consoleF.num.
 */
namespace graphicForecastEditor
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class UControl : UserControl
    {
        public UControl(int ready, bool select, int dex)
        {
            this.InitializeComponent();
            // Isready repaints the control's own BackColor, so it runs before Isselect; the other
            // order would overwrite a selected tile's black frame.
            this.Isready = ready;
            this.Isselect = select;
            this.Index = dex;
        }

        private int Convert255(int X)
        {
            // Wraps by 255 so the hover tint undoes itself: a blue channel of 0 becomes 255 on
            // enter and 0 again on leave, and any input from -255 to 510 lands in 0 to 255.
            if (X > 255)
            {
                return (X - 255);
            }
            if (X < 0)
            {
                return (X + 255);
            }
            return X;
        }

        private void UControl_Load(object sender, EventArgs e)
        {
            this.label1.Parent = this.pictureBox1;
            base.Height = 20;
            base.Width = 20;
            this.pictureBox1.Width = base.Width - 4;
            this.pictureBox1.Height = base.Height - 4;
            this.pictureBox1.Left = 2;
            this.pictureBox1.Top = 2;
            // Centres the label in the 16-pixel picture box that now holds it. An auto-sized label
            // 12 wide gets Left = (16 - 12) / 2 = 2.
            this.label1.Left = (this.pictureBox1.Width - this.label1.Width) / 2;
            this.label1.Top = (this.pictureBox1.Height - this.label1.Height) / 2;
        }

        public int myIndex
        {
            get
            {
                return this.Index;
            }
            set
            {
                this.Index = value;
            }
        }

        public string 标签
        {
            get
            {
                return this.label1.Text;
            }
            set
            {
                this.label1.Text = value;
            }
        }

        public Color 颜色
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }
    }
}
