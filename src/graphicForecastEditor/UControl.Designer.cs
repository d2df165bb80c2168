namespace graphicForecastEditor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class UControl : UserControl
    {
        private IContainer components;
        private bool isselect;
        private string backImagePath;
        private int isready;
        public Label label1;
        public PictureBox pictureBox1;
        private int Index;
        public ToolTip toolTip1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void AddColor(Control Ctrl, Color OldColor)
        {
            int rTemp = Color.Blue.R;
            int gTemp = Color.Blue.G;
            int bTemp = Color.Blue.B;
            int rSet = OldColor.R;
            int gSet = OldColor.G;
            int bSet = OldColor.B;
            Ctrl.BackColor = Color.FromArgb(this.Convert255(rTemp + rSet), this.Convert255(gTemp + gSet), this.Convert255(bTemp + bSet));
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.toolTip1 = new ToolTip(this.components);
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Location = new Point(29, 28);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(79, 59);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseLeave += new EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.MouseClick += new MouseEventHandler(this.pictureBox1_MouseClick);
            this.pictureBox1.MouseEnter += new EventHandler(this.pictureBox1_MouseEnter);
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label1.Location = new Point(46, 53);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "label1";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.MouseLeave += new EventHandler(this.label1_MouseLeave);
            this.label1.MouseClick += new MouseEventHandler(this.label1_MouseClick);
            this.label1.MouseEnter += new EventHandler(this.label1_MouseEnter);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.label1);
            base.Controls.Add(this.pictureBox1);
            base.Margin = new Padding(1);
            base.Name = "UControl";
            base.Size = new Size(133, 114);
            base.Load += new EventHandler(this.UControl_Load);
            base.MouseLeave += new EventHandler(this.UControl_MouseLeave);
            base.MouseClick += new MouseEventHandler(this.UControl_MouseClick);
            base.MouseEnter += new EventHandler(this.UControl_MouseEnter);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public bool Isselect
        {
            get
            {
                return this.isselect;
            }
            set
            {
                this.isselect = value;
                if (this.isselect)
                {
                    base.BackColor = Color.Black;
                }
                else
                {
                    switch (this.isready)
                    {
                        case 0:
                            base.BackColor = Color.Red;
                            this.pictureBox1.BackColor = Color.Red;
                            break;

                        case 1:
                            base.BackColor = Color.Green;
                            this.pictureBox1.BackColor = Color.Green;
                            break;

                        case 2:
                            base.BackColor = Color.Yellow;
                            this.pictureBox1.BackColor = Color.Yellow;
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        public int Isready
        {
            get
            {
                return this.isready;
            }
            set
            {
                this.isready = value;
                switch (this.isready)
                {
                    case 0:
                        base.BackColor = Color.Red;
                        this.pictureBox1.BackColor = Color.Red;
                        break;

                    case 1:
                        base.BackColor = Color.Green;
                        this.pictureBox1.BackColor = Color.Green;
                        break;

                    case 2:
                        base.BackColor = Color.Yellow;
                        this.pictureBox1.BackColor = Color.Yellow;
                        break;

                    default:
                        break;
                }
            }
        }

        private void label1_MouseClick(object sender, MouseEventArgs e)
        {
            this.Isselect = true;
            consoleF.num = this.myIndex;
        }

        private void label1_MouseEnter(object sender, EventArgs e)
        {
            this.AddColor(this.pictureBox1, this.pictureBox1.BackColor);
        }

        private void label1_MouseLeave(object sender, EventArgs e)
        {
            this.RemoveColor(this.pictureBox1, this.pictureBox1.BackColor);
        }

        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            this.Isselect = true;
            consoleF.num = this.myIndex;
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            this.AddColor(this.pictureBox1, this.pictureBox1.BackColor);
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            this.RemoveColor(this.pictureBox1, this.pictureBox1.BackColor);
        }

        private void RemoveColor(Control Ctrl, Color OldColor)
        {
            int rTemp = Color.Blue.R;
            int gTemp = Color.Blue.G;
            int bTemp = Color.Blue.B;
            int rSet = OldColor.R;
            int gSet = OldColor.G;
            int bSet = OldColor.B;
            Ctrl.BackColor = Color.FromArgb(this.Convert255(rSet - rTemp), this.Convert255(gSet - gTemp), this.Convert255(bSet - bTemp));
        }

        public string selectedPic
        {
            get
            {
                return this.backImagePath;
            }
            set
            {
                this.backImagePath = value;
            }
        }

        private void UControl_MouseClick(object sender, MouseEventArgs e)
        {
            this.Isselect = true;
            consoleF.num = this.myIndex;
        }

        private void UControl_MouseEnter(object sender, EventArgs e)
        {
            this.AddColor(this.pictureBox1, this.pictureBox1.BackColor);
        }

        private void UControl_MouseLeave(object sender, EventArgs e)
        {
            this.RemoveColor(this.pictureBox1, this.pictureBox1.BackColor);
        }
    }
}
