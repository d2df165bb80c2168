namespace graphicForecastEditor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ColorBlock : UserControl
    {
        public int ColorIndex;
        private IContainer components;
        public Color MainColor;
        public Label MyLabel;
        public int MyWidth;
        public int MyHeight;
        public PictureBox pictureBox1;
        public bool Selected;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.pictureBox1.Location = new Point(15, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(53, 37);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.pictureBox1);
            base.Margin = new Padding(2);
            base.Name = "ColorBlock";
            base.Size = new Size(86, 69);
            base.Load += new EventHandler(this.ColorBlock_Load);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }

        public bool IsSelected
        {
            get
            {
                return this.Selected;
            }
            set
            {
                this.Selected = value;
                if (this.IsSelected)
                {
                    base.BackColor = Color.Black;
                    renvofen.micaps3.classGFE.colorindex = this.ColorIndex;
                    if (this.MyLabel != null)
                    {
                        this.MyLabel.Text = "选择：" + renvofen.micaps3.classGFE.colorindex.ToString();
                    }
                }
                else
                {
                    base.BackColor = this.MainColor;
                }
            }
        }
    }
}
