/*
 * Edits one forecast element for one station on a full-screen form. The upper picture box compares
 * observations at 25 times with several reference forecasts. The lower one plots the editable
 * series next to a grid of the same values. The constructor copies the element into yby and fills
 * the grid. drawF_Load then reads the reference series, fixes the axis ranges and pixel scales,
 * and triggers the Paint handler that draws both charts. Clicks on the lower chart and grid edits
 * change yby and redraw only that chart. Saving copies yby back into C_cityRes.YBDATA; discarding
 * or resetting never writes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
namespace graphicForecastEditor
{
    /// <summary>
    /// Every draw method turns data into pixels through the margins d_left, d_right, d_top and
    /// d_button, the axis ranges *_y_min and *_y_max, and the pixel scales *_deltx and *_delty.
    /// drawF_Load sets all of these before the first paint. Every handler reads C_cityRes.ybcol,
    /// ybrow, currentareaindex and headertext to pick the element, station row and chart style.
    /// </summary>
    public class drawF : Form
    {
        /// <summary>
        /// Owns toolTip1, so the Dispose override releases the tooltip along with this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The upper chart has a fixed 25 x positions, one per entry of C_cityRes.sktime. Only
        /// draw_skxy clears it, so that call has to come first whenever this box is redrawn.
        /// </summary>
        private System.Windows.Forms.PictureBox skpictureBox;
        /// <summary>
        /// The lower chart has one x position per entry of yby. It is the only chart wired to Click
        /// and MouseMove, and the only one redrawn after an edit.
        /// </summary>
        private System.Windows.Forms.PictureBox ybpictureBox;
        /// <summary>
        /// Row index equals the yby index. The click handler writes the cell at the same index, and
        /// CellEndEdit reads the edited row back into yby at that index.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn1;
        private DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn2;
        private DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn3;
        private DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn4;
        private DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn5;
        private DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn6;
        /// <summary>
        /// Shows the time and value under the cursor, written by ybpictureBox_MouseMove. The
        /// constructor empties it.
        /// </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The three menu items run the save, discard and reset handlers defined at the end of the
        /// class.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem 保存返回ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 放弃ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 重置ToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        /// <summary>
        /// Column2 is a numeric up/down column limited to -1000..1000 with one decimal place, as
        /// set in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn Column2;
        /// <summary>
        /// 实况图横坐标比例尺
        /// </summary>
        public float sk_deltx;
        /// <summary>
        /// 实况图纵坐标比例尺
        /// </summary>
        public float sk_delty;
        /// <summary>
        /// 预报图横坐标比例尺
        /// </summary>
        public float yb_deltx;
        /// <summary>
        /// 预报图纵坐标比例尺
        /// </summary>
        public float yb_delty;
        /// <summary>
        /// 实况图纵坐标最大值
        /// </summary>
        public int sk_y_max;
        /// <summary>
        /// 实况图纵坐标最小值
        /// </summary>
        public int sk_y_min;
        /// <summary>
        /// 预报图纵坐标最大值
        /// </summary>
        public int yb_y_max;
        /// <summary>
        /// 预报图纵坐标最小值
        /// </summary>
        public int yb_y_min;
        /// <summary>
        /// 图形上边距离
        /// </summary>
        public int d_top;
        /// <summary>
        /// 图形下边的高度
        /// </summary>
        public int d_button;
        /// <summary>
        /// 图形左边的宽度
        /// </summary>
        public int d_left;
        /// <summary>
        /// 图形右边的宽度
        /// </summary>
        public int d_right;
        /// <summary>
        /// 表格显示列数
        /// </summary>
        public int tblx;
        /// <summary>
        /// 当前图要素的预报值(只要这3小时间隔预报值)
        /// </summary>
        public float[] yby;
        /// <summary>
        /// 当前图要素实况值(按刻度时间获得)
        /// </summary>
        public float[] sky;
        /// <summary>
        /// 绘图实况点的实效数组 
        /// </summary>
        public string[] ybtimeSS;
        /// <summary>
        /// 初值场预报值数组,并按刻度获取的值
        /// </summary>
        public float[] GFDsk;
        /// <summary>
        /// 客观预报场预报值数组,并按刻度获取的值
        /// </summary>
        public float[] RFDsk;
        /// <summary>
        /// 省指客观场预报值数组,并按刻度获取的值
        /// </summary>
        public float[] PFDsk;
        /// <summary>
        /// 省客观场预报值数组,并按刻度获取的值
        /// </summary>
        public float[] NEWPFDsk;
        /// <summary>
        /// 省指导场预报值数组,并按刻度获取的值
        /// </summary>
        public float[] PWDFDsk;
        /// <summary>
        /// 初值场预报值数组
        /// </summary>
        public float[] GFDyb;
        /// <summary>
        /// 客观预报场预报值数组
        /// </summary>
        public float[] RFDyb;
        /// <summary>
        /// 省指客观场预报值数组
        /// </summary>
        public float[] PFDyb;
        /// <summary>
        /// 省客观场预报值数组
        /// </summary>
        public float[] NEWPFDyb;
        /// <summary>
        /// The five ...skYN flags mark which reference series were read for the upper chart.
        /// drawF_Load clears them all and sets one only after its file read returns success. Paint
        /// draws a series only when its flag is set.
        /// </summary>
        public bool GFDskYN;
        public bool RFDskYN;
        public bool PFDskYN;
        public bool NEWPFDskYN;
        public bool PWDFDskYN;
        /// <summary>
        /// The four ...ybYN flags gate the lower chart's reference lines. They are set only when
        /// tblx is 2 and the series holds a value below 999. NEWPFDybYN also needs mendertype 2,
        /// which every draw test repeats.
        /// </summary>
        public bool GFDybYN;
        public bool RFDybYN;
        public bool PFDybYN;
        public bool NEWPFDybYN;
        /// <summary>
        /// Builds the layout and the working copy of the forecast. Reference data, ranges and
        /// scales come later in drawF_Load, so nothing is drawn here.
        /// </summary>
        public drawF()
        {
            // Must run first: every sizing step below reads controls that InitializeComponent
            // creates.
            InitializeComponent();
            //对象的尺寸应与屏幕尺寸一致(要不定义新对象=很大的多行数据)
            this.Width = System.Windows.Forms.Screen.GetWorkingArea(this).Width; 
            this.Height = System.Windows.Forms.Screen.GetWorkingArea(this).Height;
            // The picture boxes sit 3 px below the menu and 3 px from the left edge.
            skpictureBox.Top = this.menuStrip1.Height + 3;
            skpictureBox.Left = 3;
            // The grid is anchored to the right, so resizing the form above has already moved it.
            // Its Left now bounds the chart width, with 3 px kept on each side.
            skpictureBox.Width = this.dataGridView1.Left - 6;
            // Each chart gets half the height left after the menu and a 44 px allowance. With a
            // working area 1040 high and a 24 px menu, each is (1040-24-44)/2 = 486 px.
            skpictureBox.Height = (this.Height - this.menuStrip1.Height - 44) / 2;
            ybpictureBox.Left = 3;
            // The lower chart starts 3 px under the upper one and copies its size, so both share
            // one x scale width.
            ybpictureBox.Top = skpictureBox.Bottom + 3;
            ybpictureBox.Height = skpictureBox.Height;
            ybpictureBox.Width = skpictureBox.Width;
            dataGridView1.Top = skpictureBox.Top;
            // The grid is shortened by label1's height so the label fits directly beneath it at
            // the same width.
            dataGridView1.Height = this.Height - this.menuStrip1.Height - this.label1.Height - 44;
            label1.Left = dataGridView1.Left;
            label1.Top = dataGridView1.Bottom + 3;
            label1.Width = dataGridView1.Width;
            label1.Text = "";
            //获取预报数组
            yby = new float[C_cityRes.cityfcstsc];
            // Fills yby from C_cityRes.YBDATA for the current area and row, in the field chosen by
            // ybcol. yby's length, cityfcstsc, sets the number of steps on the lower chart and
            // rows in the grid.
            getyby(C_cityRes.YBDATA, yby);
            //获得要显示的行列数
            this.dataGridView1.ColumnCount = 2;
            // ColumnCount 2 keeps the designer's Column1 and Column2 unchanged. Only their Name
            // changes; the header texts come from the designer.
            dataGridView1.Columns[0].Name = "预报时间";
            dataGridView1.Columns[1].Name = "预报值";
            int i;
            // Clear empties the grid on the first pass, which sets Count to 0, so the loop runs at
            // most once.
            for (i = 0; i <= dataGridView1.Rows.Count - 1; i++)
            {
                dataGridView1.Rows.Clear();
                //行数减少到0
            }
            // One buffer with an entry per column is reused for every row added below.
            string[] row = new string[dataGridView1.ColumnCount];
            int j;
            for (j = 0; j <= dataGridView1.ColumnCount - 1; j++)
            {
                row[j] = "";
            }
            // One label per forecast step. draw_ybxy uses these as x-axis labels, and MouseMove
            // shows them in label1.
            ybtimeSS = new string[C_cityRes.cityfcstsc];
            int K1;
            C_cityRes.fcsttime fctime;
            for (K1 = 0; K1 <= C_cityRes.cityfcstsc - 1; K1++)
            {
                // Step K1 is startfcsttime offset by cityfcstsd[K1+1], so the offset list is read
                // from index 1.
                fctime = C_cityRes.getfcsttime(C_cityRes.startfcsttime, C_cityRes.cityfcstsd[K1 + 1]);
                // Year, month, day and hour are concatenated. draw_ybxy later reads characters 8
                // and 9 of this text back as the hour.
                row[0] = fctime.fcstyear.ToString() + C_cityRes.IntToString(fctime.fcstmonth) + C_cityRes.IntToString(fctime.fcstday) + C_cityRes.IntToString(fctime.fcsthour);
                ybtimeSS[K1] = row[0];
                // The value column holds the float's ToString text; CellEndEdit parses it back
                // with Convert.ToSingle.
                row[1] = yby[K1].ToString();
                dataGridView1.Rows.Add(row);
            }
        }
        /// <summary>
        /// Standard designer disposal: releases the container when disposing, then lets Form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. dataGridView1 receives Column1 and Column2, and Column2's decimal
        /// arrays encode the bounds 1000 and -1000 (the sign flag is in the last int). The Paint,
        /// Load, Click, MouseMove, CellEndEdit and menu handlers are wired here. The sizes set here
        /// are replaced by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
            this.ybpictureBox = new System.Windows.Forms.PictureBox();
            this.skpictureBox = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dataGridViewNumericUpDownColumn1 = new DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
            this.dataGridViewNumericUpDownColumn2 = new DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
            this.dataGridViewNumericUpDownColumn3 = new DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
            this.dataGridViewNumericUpDownColumn4 = new DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
            this.dataGridViewNumericUpDownColumn5 = new DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewNumericUpDownColumn6 = new DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.保存返回ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.放弃ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ybpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.skpictureBox)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Info;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dataGridView1.Location = new System.Drawing.Point(522, 27);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(184, 150);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "预报时间";
            this.Column1.Name = "Column1";
            this.Column1.Width = 80;
            // 
            // Column2
            // 
            this.Column2.DecimalPlaces = 1;
            this.Column2.HeaderText = "预报值";
            this.Column2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Column2.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.Column2.Name = "Column2";
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column2.Width = 80;
            // 
            // ybpictureBox
            // 
            this.ybpictureBox.BackColor = System.Drawing.Color.White;
            this.ybpictureBox.Location = new System.Drawing.Point(3, 172);
            this.ybpictureBox.Name = "ybpictureBox";
            this.ybpictureBox.Size = new System.Drawing.Size(495, 199);
            this.ybpictureBox.TabIndex = 1;
            this.ybpictureBox.TabStop = false;
            this.ybpictureBox.Click += new System.EventHandler(this.ybpictureBox_Click);
            this.ybpictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ybpictureBox_MouseMove);
            // 
            // skpictureBox
            // 
            this.skpictureBox.BackColor = System.Drawing.Color.White;
            this.skpictureBox.Location = new System.Drawing.Point(3, 23);
            this.skpictureBox.Name = "skpictureBox";
            this.skpictureBox.Size = new System.Drawing.Size(495, 153);
            this.skpictureBox.TabIndex = 0;
            this.skpictureBox.TabStop = false;
            // 
            // dataGridViewNumericUpDownColumn1
            // 
            this.dataGridViewNumericUpDownColumn1.HeaderText = "预报值";
            this.dataGridViewNumericUpDownColumn1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dataGridViewNumericUpDownColumn1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn1.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.dataGridViewNumericUpDownColumn1.Name = "dataGridViewNumericUpDownColumn1";
            this.dataGridViewNumericUpDownColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNumericUpDownColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewNumericUpDownColumn1.Width = 80;
            // 
            // dataGridViewNumericUpDownColumn2
            // 
            this.dataGridViewNumericUpDownColumn2.HeaderText = "预报值";
            this.dataGridViewNumericUpDownColumn2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dataGridViewNumericUpDownColumn2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn2.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.dataGridViewNumericUpDownColumn2.Name = "dataGridViewNumericUpDownColumn2";
            this.dataGridViewNumericUpDownColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNumericUpDownColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewNumericUpDownColumn2.Width = 80;
            // 
            // dataGridViewNumericUpDownColumn3
            // 
            this.dataGridViewNumericUpDownColumn3.HeaderText = "预报值";
            this.dataGridViewNumericUpDownColumn3.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dataGridViewNumericUpDownColumn3.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn3.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.dataGridViewNumericUpDownColumn3.Name = "dataGridViewNumericUpDownColumn3";
            this.dataGridViewNumericUpDownColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNumericUpDownColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewNumericUpDownColumn3.Width = 80;
            // 
            // dataGridViewNumericUpDownColumn4
            // 
            this.dataGridViewNumericUpDownColumn4.HeaderText = "预报值";
            this.dataGridViewNumericUpDownColumn4.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dataGridViewNumericUpDownColumn4.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn4.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.dataGridViewNumericUpDownColumn4.Name = "dataGridViewNumericUpDownColumn4";
            this.dataGridViewNumericUpDownColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNumericUpDownColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewNumericUpDownColumn4.Width = 80;
            // 
            // dataGridViewNumericUpDownColumn5
            // 
            this.dataGridViewNumericUpDownColumn5.HeaderText = "预报值";
            this.dataGridViewNumericUpDownColumn5.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dataGridViewNumericUpDownColumn5.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn5.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.dataGridViewNumericUpDownColumn5.Name = "dataGridViewNumericUpDownColumn5";
            this.dataGridViewNumericUpDownColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNumericUpDownColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewNumericUpDownColumn5.Width = 80;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "预报时间";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewTextBoxColumn1.Width = 80;
            // 
            // dataGridViewNumericUpDownColumn6
            // 
            this.dataGridViewNumericUpDownColumn6.HeaderText = "预报值";
            this.dataGridViewNumericUpDownColumn6.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dataGridViewNumericUpDownColumn6.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn6.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.dataGridViewNumericUpDownColumn6.Name = "dataGridViewNumericUpDownColumn6";
            this.dataGridViewNumericUpDownColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNumericUpDownColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewNumericUpDownColumn6.Width = 80;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "预报值";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 80;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.LavenderBlush;
            this.label1.Location = new System.Drawing.Point(520, 334);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(186, 37);
            this.label1.TabIndex = 7;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // 保存返回ToolStripMenuItem1
            // 
            this.保存返回ToolStripMenuItem1.Name = "保存返回ToolStripMenuItem1";
            this.保存返回ToolStripMenuItem1.Size = new System.Drawing.Size(65, 20);
            this.保存返回ToolStripMenuItem1.Text = "保存返回";
            this.保存返回ToolStripMenuItem1.Click += new System.EventHandler(this.保存返回ToolStripMenuItem1_Click);
            // 
            // 放弃ToolStripMenuItem
            // 
            this.放弃ToolStripMenuItem.Name = "放弃ToolStripMenuItem";
            this.放弃ToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.放弃ToolStripMenuItem.Text = "放弃返回";
            this.放弃ToolStripMenuItem.Click += new System.EventHandler(this.放弃ToolStripMenuItem_Click);
            // 
            // 重置ToolStripMenuItem
            // 
            this.重置ToolStripMenuItem.Name = "重置ToolStripMenuItem";
            this.重置ToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.重置ToolStripMenuItem.Text = "重置";
            this.重置ToolStripMenuItem.Click += new System.EventHandler(this.重置ToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.保存返回ToolStripMenuItem1,
            this.放弃ToolStripMenuItem,
            this.重置ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(708, 24);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // drawF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GreenYellow;
            this.ClientSize = new System.Drawing.Size(708, 372);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.ybpictureBox);
            this.Controls.Add(this.skpictureBox);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "drawF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "drawF";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.drawF_Paint);
            this.Load += new System.EventHandler(this.drawF_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ybpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.skpictureBox)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// 获取当前预报要素的预报值数组
        /// </summary>
        /// <param name="drawGFE"></param>
        /// <param name="yaosu"></param>
        public void getyby(C_cityRes.GFE[,] drawGFE, float[] yaosu)
        {
            // Copies cityfcstsc values into yaosu from one array field of
            // drawGFE[currentareaindex, ybrow], chosen by C_cityRes.ybcol from 1 to 16. yaosu and
            // the chosen field need at least cityfcstsc entries. Any other ybcol leaves yaosu
            // untouched, which leaves a new array all zeros.
            int i;
            // The case numbers map to fields in the same order the save handler uses to write
            // back, so a value read here returns to the field it came from.
            switch (C_cityRes.ybcol)
            {
                case 1:
                    {
                        for (i = 0; i < C_cityRes.cityfcstsc; i++)
                        {
                            // The station indices are the same in every case; only the field read
                            // changes.
                            yaosu[i] = drawGFE[C_cityRes.currentareaindex, C_cityRes.ybrow].RR[i];
                        }

                        break;
                    }
                case 2:
                    {
                        for (i = 0; i < C_cityRes.cityfcstsc; i++)
                        {
                            yaosu[i] = drawGFE[C_cityRes.currentareaindex, C_cityRes.ybrow].WW[i];
                        }

                        break;
                    }
                case 3:
                    {
                        for (i = 0; i < C_cityRes.cityfcstsc; i++)
                        {
                            yaosu[i] = drawGFE[C_cityRes.currentareaindex, C_cityRes.ybrow].FF[i];
                        }

                        break;
                    }
                case 4:
                    {
                        for (i = 0; i < C_cityRes.cityfcstsc; i++)
                        {
                            yaosu[i] = drawGFE[C_cityRes.currentareaindex, C_cityRes.ybrow].DD[i];
                        }

                        break;
                    }
                case 5:
                    {
                        for (i = 0; i < C_cityRes.cityfcstsc; i++)
                        {
                            yaosu[i] = drawGFE[C_cityRes.currentareaindex, C_cityRes.ybrow].TT[i];
                        }

                        break;
                    }
                case 6:
                    {
                        for (i = 0; i < C_cityRes.cityfcstsc; i++)
                        {
                            yaosu[i] = drawGFE[C_cityRes.currentareaindex, C_cityRes.ybrow].RH[i];
                        }

                        break;
                    }
                case 7:
                    {
                        for (i = 0; i < C_cityRes.cityfcstsc; i++)
                        {
                            yaosu[i] = drawGFE[C_cityRes.currentareaindex, C_cityRes.ybrow].NN[i];
                        }

                        break;
                    }
                case 8:
                    {
                        for (i = 0; i < C_cityRes.cityfcstsc; i++)
                        {
                            yaosu[i] = drawGFE[C_cityRes.currentareaindex, C_cityRes.ybrow].VV[i];
                        }

                        break;
                    }
                case 9:
                    {
                        for (i = 0; i < C_cityRes.cityfcstsc; i++)
                        {
                            yaosu[i] = drawGFE[C_cityRes.currentareaindex, C_cityRes.ybrow].R12[i];
                        }

                        break;
                    }
                case 10:
                    {
                        for (i = 0; i < C_cityRes.cityfcstsc; i++)
                        {
                            yaosu[i] = drawGFE[C_cityRes.currentareaindex, C_cityRes.ybrow].N12[i];
                        }

                        break;
                    }
                case 11:
                    {
                        for (i = 0; i < C_cityRes.cityfcstsc; i++)
                        {
                            yaosu[i] = drawGFE[C_cityRes.currentareaindex, C_cityRes.ybrow].W12[i];
                        }
                        break;
                    }
                case 12:
                    {
                        for (i = 0; i < C_cityRes.cityfcstsc; i++)
                        {
                            yaosu[i] = drawGFE[C_cityRes.currentareaindex, C_cityRes.ybrow].TN[i];
                        }
                        break;
                    }
                case 13:
                    {
                        for (i = 0; i < C_cityRes.cityfcstsc; i++)
                        {
                            yaosu[i] = drawGFE[C_cityRes.currentareaindex, C_cityRes.ybrow].TX[i];
                        }
                        break;
                    }
                case 14:
                    {
                        for (i = 0; i < C_cityRes.cityfcstsc; i++)
                        {
                            yaosu[i] = drawGFE[C_cityRes.currentareaindex, C_cityRes.ybrow].RN[i];
                        }
                        break;
                    }
                case 15:
                    {
                        for (i = 0; i < C_cityRes.cityfcstsc; i++)
                        {
                            yaosu[i] = drawGFE[C_cityRes.currentareaindex, C_cityRes.ybrow].RX[i];
                        }
                        break;
                    }
                case 16:
                    {
                        for (i = 0; i < C_cityRes.cityfcstsc; i++)
                        {
                            yaosu[i] = drawGFE[C_cityRes.currentareaindex, C_cityRes.ybrow].R24[i];
                        }

                        break;
                    }
            }
        }
        /// <summary>
        /// 获取实况值
        /// </summary>
        public void getsky()
        {
            // Fills sky with 25 observations, slot i taken from C_cityRes.FCST_DM[i,
            // currentareaindex, ybrow]. sky must already hold 25 entries, which drawF_Load
            // provides. Cases with no observed field set all 25 slots to 999.9. The range and draw
            // methods skip that value, so the upper chart then shows axes with no red line.
            int i;
            switch (C_cityRes.ybcol)
            {
                case 1:
                    {
                        for (i = 0; i < 25; i++)
                        {
                            sky[i] = C_cityRes.FCST_DM[i, C_cityRes.currentareaindex, C_cityRes.ybrow].R6;
                        }

                        break;
                    }
                case 2:
                    {
                        for (i = 0; i < 25; i++)
                        {
                            // Every slot gets 999.9, so get_y_max and get_y_min fall back to 0 for
                            // these cases before padding.
                            sky[i] = 999.9f;
                        }

                        break;
                    }
                case 3:
                    {
                        for (i = 0; i < 25; i++)
                        {
                            sky[i] = C_cityRes.FCST_DM[i, C_cityRes.currentareaindex, C_cityRes.ybrow].DD;
                        }

                        break;
                    }
                case 4:
                    {
                        for (i = 0; i < 25; i++)
                        {
                            sky[i] = C_cityRes.FCST_DM[i, C_cityRes.currentareaindex, C_cityRes.ybrow].FF;
                        }

                        break;
                    }
                case 5:
                    {
                        for (i = 0; i < 25; i++)
                        {

                            sky[i] = C_cityRes.FCST_DM[i, C_cityRes.currentareaindex, C_cityRes.ybrow].TT;
                        }

                        break;
                    }
                case 6:
                    {
                        for (i = 0; i < 25; i++)
                        {

                            // This case computes its value from TT and TD through countRH instead
                            // of reading one stored field.
                            sky[i] = C_cityRes.countRH(C_cityRes.FCST_DM[i, C_cityRes.currentareaindex, C_cityRes.ybrow].TT, C_cityRes.FCST_DM[i, C_cityRes.currentareaindex, C_cityRes.ybrow].TD);
                        }

                        break;
                    }
                case 7:
                    {
                        for (i = 0; i < 25; i++)
                        {

                            // N is scaled by 10 before plotting, so 6 becomes 60.
                            sky[i] = (C_cityRes.FCST_DM[i, C_cityRes.currentareaindex, C_cityRes.ybrow].N * 10);
                        }

                        break;
                    }
                case 8:
                    {
                        for (i = 0; i < 25; i++)
                        {

                            sky[i] = C_cityRes.FCST_DM[i, C_cityRes.currentareaindex, C_cityRes.ybrow].VV;
                        }

                        break;
                    }
                case 9:
                    {
                        for (i = 0; i < 25; i++)
                        {
                            sky[i] = 999.9f;
                        }

                        break;
                    }
                case 10:
                    {
                        for (i = 0; i < 25; i++)
                        {
                            sky[i] = 999.9f;
                        }

                        break;
                    }
                case 11:
                    {
                        for (i = 0; i < 25; i++)
                        {
                            sky[i] = 999.9f;
                        }
                        break;
                    }
                case 12:
                    {
                        for (i = 0; i < 25; i++)
                        {
                            sky[i] = 999.9f;
                        }
                        break;
                    }
                case 13:
                    {
                        for (i = 0; i < 25; i++)
                        {
                            sky[i] = 999.9f;
                        }
                        break;
                    }
                case 14:
                    {
                        for (i = 0; i < 25; i++)
                        {
                            sky[i] = 999.9f;
                        }
                        break;
                    }
                case 15:
                    {
                        for (i = 0; i < 25; i++)
                        {
                            sky[i] = 999.9f;
                        }
                        break;
                    }
                case 16:
                    {
                        for (i = 0; i < 25; i++)
                        {
                            // Same slot pattern as the other cases, reading R24 for all 25 times.
                            sky[i] = (C_cityRes.FCST_DM[i, C_cityRes.currentareaindex, C_cityRes.ybrow].R24);
                        }

                        break;
                    }
            }
        }
        /// <summary>
        /// 获取最大值
        /// </summary>
        /// <param name="yaosuxl"></param>
        /// <remarks>
        /// 返回图形中需要绘图数组最大值加10
        /// </remarks>
        public float get_y_max(float[] yaosuxl)
        {
            // Finds the largest value below 999.9, so 999.9 and anything above it never count. The
            // -1000 start means nothing was found and is turned into 0. Headertext then picks the
            // padding. For example, 12.3, 25.4 and 999.9 under 气温 give 25.4 + 5 = 30.4, which
            // callers truncate to 30.
            float maxy;
            maxy = -1000;
            int j;
            for (j = 0; j < yaosuxl.Length; j++)
            {
                if ((yaosuxl[j] < 999.9f) && (maxy < yaosuxl[j]))
                {
                    maxy = yaosuxl[j];
                }
            }
            if (maxy == -1000)
            {
                maxy = 0;
            }
            // The switch also sets tblx: 1 gives bars, and 2 (for 相对湿度 and 气温) gives lines with
            // reference series. The default leaves tblx as it was. Since every call reads the same
            // headertext, the first call in drawF_Load fixes the chart style. Any tblx other than
            // 1 or 2 makes the lower chart show axes only.
            switch (C_cityRes.headertext)
            {
                case "降雨量":
                    {
                        maxy = maxy + 10;
                        tblx = 1;
                        break;
                    }
                case "天气现象":
                    {
                        maxy = maxy + 10;
                        tblx = 1;
                        break;
                    }
                case "风向":
                    {
                        // Wind direction ignores the data and always tops out at 360; sky
                        // condition below always tops out at 100.
                        maxy = 360;
                        tblx = 1;
                        break;
                    }
                case "风速":
                    {
                        maxy = maxy + 5;
                        tblx = 1;
                        break;
                    }
                case "相对湿度":
                    {
                        maxy = maxy + 5;
                        tblx = 2;
                        break;
                    }
                case "天空状况":
                    {
                        maxy = 100;
                        tblx = 1;
                        break;
                    }
                case "能见度":
                    {
                        maxy = maxy + 5;
                        tblx = 1;
                        break;
                    }
                case "气温":
                    {
                        maxy = maxy + 5;
                        tblx = 2;
                        break;
                    }
                default:
                    {
                        // Elements not listed are padded by 10 and leave tblx unchanged.
                        maxy = maxy + 10;
                        break;
                    }
            }
            return maxy;
        }
        /// <summary>
        /// 获取最小值
        /// </summary>
        /// <param name="yaosuxl"></param>
        /// <remarks>
        ///返回图形中需要绘图数组最小值减10
        /// </remarks>
        public float get_y_min(float[] yaosuxl)
        {
            // Mirrors get_y_max: takes the smallest value not equal to 999.9, with 1000 as the
            // nothing-found marker that becomes 0. Each listed element pins the minimum to 0.
            // Others, 气温 included, subtract 10, so a minimum of 12.3 gives 2.3, which callers
            // truncate to 2.
            float miny;
            miny = 1000;
            int j;
            for (j = 0; j < yaosuxl.Length; j++)
            {
                // The test here is "not equal to 999.9", while get_y_max uses "below 999.9". Only
                // the exact marker value is excluded from the minimum.
                if ((yaosuxl[j] != 999.9f) && (miny > yaosuxl[j]))
                {
                    miny = yaosuxl[j];
                }
            }
            //如果这个定义改变，与绘图函数中draw_ybxy主函数中要一致
            if (miny == 1000)
            {
                miny = 0;
            }
            switch (C_cityRes.headertext)
            {
                case "降雨量":
                    {
                        miny = 0;
                        break;
                    }
                case "天气现象":
                    {
                        miny = 0;
                        break;
                    }
                case "风向":
                    {
                        miny = 0;
                        break;
                    }
                case "风速":
                    {
                        miny = 0;
                        break;
                    }
                case "相对湿度":
                    {
                        miny = 0;
                        break;
                    }
                case "天空状况":
                    {
                        miny = 0;
                        break;
                    }
                case "能见度":
                    {
                        miny = 0;
                        break;
                    }
                default:
                    {
                        // Only the default case depends on the data; every listed element returns
                        // 0 whatever the values.
                        miny = miny - 10;
                        break;
                    }
            }
            return miny;
        }
        /// <summary>
        /// 获取按实况时间刻度的预报值
        /// </summary>
        /// <param name="ybzl"></param>
        /// <param name="ybtoskzl"></param>
        public void getsktimeyb(float[] ybzl, float[] ybtoskzl)
        {
            // Re-indexes a forecast series from forecast steps onto the 25 observation times. All
            // 25 slots start at 999.9, then each step whose day and hour match an entry of
            // C_cityRes.sktime copies its value into that slot. Steps outside the 25 times are
            // dropped, and times no step reaches keep 999.9, which leaves a gap in the upper
            // chart's line.
            C_cityRes.fcsttime tempTime;
            int i;
            for (i = 0; i < 25; i++)
            {
                ybtoskzl[i] = 999.9f;
            }
            //循环预报时次
            for (i = 0; i < C_cityRes.cityfcstsc; i++)
            {
                // Step i is placed at sktime[0] offset by cityfcstsd[i], with the offset list read
                // from index 0.
                tempTime = C_cityRes.getfcsttime(C_cityRes.sktime[0], C_cityRes.cityfcstsd[i]);
                //循环25个时次,并给实况对应并赋值
                int j;
                for (j = 0; j < 25; j++)
                {
                    // Only day and hour are compared, month and year play no part. For example, a
                    // step at day 5 hour 14 lands in whichever sktime entry has day 5 hour 14. A
                    // later step with the same day and hour overwrites it.
                    if ((tempTime.fcstday == C_cityRes.sktime[j].fcstday) & (tempTime.fcsthour == C_cityRes.sktime[j].fcsthour))
                    {
                        ybtoskzl[j] = ybzl[i];
                    }
                }
            }
        }
        /// <summary>
        /// 获取预报图横坐标比例尺
        /// </summary>
        /// <param name="pb"></param>
        /// <param name="xpointnum"></param>
        public float getdeltx(PictureBox pb, int xpointnum)
        {
            // Pixels between neighbouring x positions. The drawable width (box width minus d_left
            // and d_right) is spread over xpointnum-1 gaps, so the first point sits on the left
            // margin and the last on the right. A 495 px box with 50 px margins and 25 points
            // gives 395/24 ≈ 16.46.
            float deltx;
            deltx = (float)(pb.Width - this.d_left - this.d_right) / (xpointnum - 1);
            return deltx;
        }
        /// <summary>
        /// 转换实况横坐标,根据x点的数量、当前图片与屏幕坐标重叠部分及返回实际坐标点
        /// </summary>
        /// <param name="x_data"></param>
        public float data_chang_skx(float x_data)
        {
            float x_point = 0;
            // Turns an x index into a pixel on the upper chart. With sk_deltx 16.46, index 24 maps
            // to 50 + 395 = 445, which is the right margin of a 495 px box.
            x_point = (float)(this.d_left + x_data * sk_deltx);
            return x_point;
        }
        /// <summary>
        /// 根据x的刻度和图片重叠大小计算坐标点
        /// </summary>
        /// <param name="x_data"></param>
        public float data_chang_ybx(float x_data)
        {
            float x_point = 0;
            // Same mapping for the lower chart. draw_line and draw_ctangle pass whole step
            // indices; the legend code passes multiples of tblpositionx.
            x_point = (float)(this.d_left + (x_data * yb_deltx));
            return x_point;
        }
        /// <summary>
        /// 根据x坐标点与当前图片与屏幕坐标重叠数转换成预报点
        /// </summary>
        /// <param name="x_point"></param>
        public float x_chang_data(float x_point)
        {
            float x_data = 0;
            // Inverse of data_chang_ybx: turns a pixel into a fractional step index. With d_left
            // 50 and yb_deltx 20, pixel 113 gives 3.15, which the click handler rounds to step 3.
            x_data = (float)(x_point - this.d_left) / yb_deltx;
            return x_data;
        }
        /// <summary>
        /// 获取图形纵坐标比例尺
        /// </summary>
        /// <param name="pb"></param>
        /// <param name="y_max"></param>
        /// <param name="y_min"></param>
        public float getdelty(PictureBox pb, int y_max, int y_min)
        {

            float delty = 0;
            // Pixels per data unit: the height left after d_top and d_button, divided by the axis
            // range. A 486 px box has 486-60-80 = 346 px; with a range of 2..30 that gives 346/28
            // ≈ 12.36.
            delty = (float)(pb.Height - this.d_top - this.d_button) / (y_max - y_min);
            return delty;
        }
        /// <summary>
        /// 转换实况纵坐标,根据实况y的最大值、最小值和需要转换的值
        /// </summary>
        /// <param name="y_data"></param>
        public float data_chang_sky(float y_data)
        {

            float y_point = 0;
            // Screen y grows downward, so the value sk_y_min lands on the bottom margin line
            // (height - d_button) and larger values rise. sk_y_max lands exactly at d_top.
            y_point = (float)(this.skpictureBox.Height - this.d_button - (y_data - sk_y_min) * sk_delty);
            return y_point;
        }
        /// <summary>
        /// 根据y的最大值、最小值计算图中的y点
        /// </summary>
        /// <param name="y_data"></param>
        public float data_chang_yby(float y_data)
        {
            float y_point = 0;
            // Lower-chart counterpart. With height 486, minimum 2 and yb_delty 12.36, the value 16
            // maps to 486 - 80 - 14*12.36 ≈ 233.
            y_point = (float)(this.ybpictureBox.Height - this.d_button - (y_data - yb_y_min) * yb_delty);
            return y_point;
        }
        /// <summary>
        /// 根据y坐标点和图片与屏幕坐标重叠数转换成预报数据
        /// </summary>
        /// <param name="y_point"></param>
        public float y_chang_data(float y_point)
        {
            float y_data = 0;
            // Inverse of data_chang_yby: pixel 233 gives (406-233)/12.36 + 2 ≈ 16. The result is
            // not rounded, and the click handler stores it as it is.
            y_data = (float)(this.ybpictureBox.Height - this.d_button - y_point) / (float)(yb_delty) + yb_y_min;
            return y_data;
        }
        /// <summary>
        /// 开始绘制预报图横坐标
        /// </summary>
        /// <param name="pb"></param>
        public void draw_ybxy(PictureBox pb)
        {
            // Draws the lower chart's frame. That means a vertical grid line and a vertical time
            // label per step, horizontal lines and value labels across the axis range, the outer
            // box, and, when tblx is 2, a colour legend above the plot. It never clears the box,
            // so callers clear it first, or draw it over bars so the grid stays visible.
            float midx, midx1;
            float bottomy, topy;
            //---以下为时间数据定义
            string datatext = "";
            //---以下为图形生成
            Graphics newgrf = pb.CreateGraphics();
            int dotindex;
            Pen redpen = new Pen(Color.Black);
            Font newF = new Font("Arial", 9);
            SolidBrush drawbrush = new SolidBrush(Color.Black);
            StringFormat dataformat = new StringFormat();
            dataformat.FormatFlags = StringFormatFlags.DirectionVertical;//垂直生成文字
            // Loops over yby and reads ybtimeSS at the same index. The constructor and the reset
            // handler build both arrays with cityfcstsc entries.
            for (dotindex = 0; dotindex <= yby.Length - 1; dotindex++)
            {
                datatext = "";
                datatext = Convert.ToString(ybtimeSS[dotindex]);
                //绘制时间文字
                midx = this.data_chang_ybx(dotindex);
                bottomy = this.data_chang_yby(this.yb_y_min);
                topy = this.data_chang_yby(this.yb_y_max);
                // Characters 8 and 9 of the time label are read as the hour. A step whose hour
                // equals startfcsttime's hour gets a black line; every other step gets a dark grey
                // one.
                if (Convert.ToInt32(datatext.Substring(8, 2)) == C_cityRes.startfcsttime.fcsthour)
                {
                    //每天的8点绘制为黑色坐标
                    redpen = new Pen(Color.Black);
                    newgrf.DrawLine(redpen, midx, bottomy, midx, topy);
                }
                else
                {
                    redpen = new Pen(Color.DarkGray);
                    newgrf.DrawLine(redpen, midx, bottomy, midx, topy);
                }
                // Labels start at the bottom axis and run downward into the 80 px d_button margin,
                // which leaves room for the ten-character vertical text.
                PointF DrawPoint4 = new PointF(midx - (this.Font.Height) / 2, bottomy);
                //垂直显示文字，x坐标向左偏移1/2文字高度
                newgrf.DrawString(datatext, newF, drawbrush, DrawPoint4, dataformat);
            }

            //绘制预报y坐标线
            int tempInt;
            // tempInt spaces the grey lines and tempInt2 the black labelled lines. A range of at
            // most 10 marks every unit; up to 50, grey every 5 and labels every 10; up to 100, 10
            // and 20; above that, 50 and 100. A range of 2..30 puts labels at 10, 20 and 30.
            tempInt = 1;
            int tempInt2 = 1;
            if ((yb_y_max - yb_y_min) <= 10)
            {
                tempInt2 = 1; tempInt = 1;
            }
            if (((yb_y_max - yb_y_min) > 10) && ((yb_y_max - yb_y_min) <= 50))
            {
                tempInt = 5; tempInt2 = 10;
            }
            if (((yb_y_max - yb_y_min) > 50) && ((yb_y_max - yb_y_min) <= 100))
            {
                tempInt = 10; tempInt2 = 20;
            }
            if ((yb_y_max - yb_y_min) > 100)
            {
                tempInt = 50; tempInt2 = 100;
            }
            // Value labels on the y axis are drawn horizontally, unlike the vertical time labels
            // above.
            dataformat.FormatFlags = StringFormatFlags.DisplayFormatControl;
            int i;
            // Every integer in the range is visited, but lines appear only at multiples of
            // tempInt. Each tempInt2 is a multiple of tempInt, so at labelled values the grey line
            // is drawn between two black ones and black ends on top.
            for (i = this.yb_y_min; i <= this.yb_y_max; i++)
            {
                midx = this.data_chang_ybx(0);
                midx1 = this.data_chang_ybx(this.yby.Length - 1);
                bottomy = this.data_chang_yby(i);
                if ((i % tempInt2) == 0)
                {
                    datatext = i.ToString();
                    //x坐标向左偏移
                    PointF DrawPoint5 = new PointF(midx - (this.Font.Size) * (3), bottomy - (this.Font.Height) / 2);
                    newgrf.DrawString(datatext, newF, drawbrush, DrawPoint5, dataformat);
                }
                if ((i % tempInt2) == 0)
                {
                    redpen = new Pen(Color.Black);
                    newgrf.DrawLine(redpen, midx, bottomy, midx1, bottomy);
                }
                if ((i % tempInt) == 0)
                {
                    redpen = new Pen(Color.DarkGray);
                    newgrf.DrawLine(redpen, midx, bottomy, midx1, bottomy);
                }
                if ((i % tempInt2) == 0)
                {
                    redpen = new Pen(Color.Black);
                    newgrf.DrawLine(redpen, midx, bottomy, midx1, bottomy);
                }
            }
            //绘制左、下坐标
            redpen = new Pen(Color.Black);
            // The outer box spans from step 0 to the last step, at the pixel rows of yb_y_min and
            // yb_y_max.
            midx = this.data_chang_ybx(0);
            midx1 = this.data_chang_ybx((this.yby.Length - 1));
            bottomy = this.data_chang_yby(this.yb_y_min);
            topy = this.data_chang_yby(this.yb_y_max);
            newgrf.DrawLine(redpen, midx, bottomy, midx1, bottomy);
            newgrf.DrawLine(redpen, midx, bottomy, midx, topy);
            newgrf.DrawLine(redpen, midx1, bottomy, midx1, topy);
            newgrf.DrawLine(redpen, midx, topy, midx1, topy);
            //客观预报场，本地预报MM5等颜色，位置根据客观预报的有效时效决定不固定位置



            //判断是否绘制表格 2014/10/28 
            if (this.tblx == 2)
            {
                // Legend spacing in steps, computed as an integer division before it becomes a
                // float. With 24 steps, mendertype 2 gives 24/5 = 4 (entries at 0, 4, 8, 12, 16);
                // any other type gives 6 (entries at 0, 6, 12, 18).
                float tblpositionx = 0;
                if (C_cityRes.mendertype == 2)
                {
                    tblpositionx = yby.Length / 5;
                }
                else
                {
                    tblpositionx = yby.Length / 4;
                }

                PointF DrawPoint4 = new PointF();
                DrawPoint4 = default(PointF);
                // Each entry is a 20 px swatch placed 20 px above the plot, inside the 60 px d_top
                // margin, with its caption after it. The colours match Paint's draw_line calls:
                // blue GFDyb, green RFDyb, orange PFDyb, saddle brown NEWPFDyb, red yby.
                midx = this.data_chang_ybx(0); topy = this.data_chang_yby(this.yb_y_max) - 20;
                redpen = new Pen(Color.Blue);
                newgrf.DrawLine(redpen, midx, topy, midx + 20, topy);
                datatext = "国家气象中心预报";
                DrawPoint4 = new PointF(midx + 20, topy - (this.Font.Height / 2));
                drawbrush = new SolidBrush(Color.Blue);
                newgrf.DrawString(datatext, newF, drawbrush, DrawPoint4, dataformat);

                //绘制表格中全省指导场
                midx = this.data_chang_ybx(tblpositionx); topy = this.data_chang_yby(this.yb_y_max) - 20;
                redpen = new Pen(Color.Green);
                newgrf.DrawLine(redpen, midx, topy, midx + 20, topy);
                datatext = "区域中心指导预报";
                DrawPoint4 = new PointF(midx + 20, topy - (this.Font.Height / 2));
                drawbrush = new SolidBrush(Color.Green);
                newgrf.DrawString(datatext, newF, drawbrush, DrawPoint4, dataformat);
                //绘制表格中本省客观场
                midx = this.data_chang_ybx(2 * tblpositionx); topy = this.data_chang_yby(this.yb_y_max) - 20;
                redpen = new Pen(Color.Orange);
                newgrf.DrawLine(redpen, midx, topy, midx + 20, topy);
                datatext = "本省客观预报";
                DrawPoint4 = new PointF(midx + 20, topy - (this.Font.Height / 2));
                drawbrush = new SolidBrush(Color.Orange);
                newgrf.DrawString(datatext, newF, drawbrush, DrawPoint4, dataformat);
                // The brown entry appears only for mendertype 2, the same condition that gates the
                // NEWPFDyb line. The red entry then moves from slot 3 to slot 4.
                if (C_cityRes.mendertype == 2)
                {
                    midx = this.data_chang_ybx(3 * tblpositionx); topy = this.data_chang_yby(this.yb_y_max) - 20;
                    redpen = new Pen(Color.SaddleBrown);
                    newgrf.DrawLine(redpen, midx, topy, midx + 20, topy);
                    datatext = "本省指导预报";
                    DrawPoint4 = new PointF(midx + 20, topy - (this.Font.Height / 2));
                    drawbrush = new SolidBrush(Color.SaddleBrown);
                    newgrf.DrawString(datatext, newF, drawbrush, DrawPoint4, dataformat);
                    midx = this.data_chang_ybx(4 * tblpositionx);
                }
                else
                {
                    midx = this.data_chang_ybx(3 * tblpositionx);
                }
                topy = this.data_chang_yby(this.yb_y_max) - 20;
                redpen = new Pen(Color.Red);
                newgrf.DrawLine(redpen, midx, topy, midx + 20, topy);
                datatext = "预报";
                DrawPoint4 = new PointF(midx + 20, topy - (this.Font.Height / 2));
                drawbrush = new SolidBrush(Color.Red);
                newgrf.DrawString(datatext, newF, drawbrush, DrawPoint4, dataformat);

            }
            // Disposes only the Graphics object.
            newgrf.Dispose();
        }
        /// <summary>
        /// 绘制实况图的横坐标
        /// </summary>
        /// <param name="pb"></param>
        public void draw_skxy(PictureBox pb)
        {
            // Upper-chart counterpart of draw_ybxy, with a fixed 25 positions labelled from
            // C_cityRes.sktime. Unlike draw_ybxy it clears the box to white first. Paint therefore
            // calls it before the title and the lines, or it would erase them.
            float midx, midx1;
            float bottomy, topy;
            //---以下为时间数据定义
            string datatext = "";
            //---以下为图形生成
            Graphics newgrf = pb.CreateGraphics();
            int dotindex;
            Pen redpen = new Pen(Color.Black);
            newgrf.Clear(Color.White);
            Font newF = new Font("Arial", 9);
            SolidBrush drawbrush = new SolidBrush(Color.Black);
            StringFormat dataformat = new StringFormat();
            dataformat.FormatFlags = StringFormatFlags.DirectionVertical;//垂直生成文字
            // Labels are built straight from sktime's parts, not from ybtimeSS. Lines whose hour
            // equals sktime[0]'s hour are drawn black.
            for (dotindex = 0; dotindex <= 24; dotindex++)
            {
                datatext = "";
                datatext = C_cityRes.sktime[dotindex].fcstyear.ToString();
                datatext += C_cityRes.IntToString(C_cityRes.sktime[dotindex].fcstmonth);
                datatext += C_cityRes.IntToString(C_cityRes.sktime[dotindex].fcstday);
                datatext += C_cityRes.IntToString(C_cityRes.sktime[dotindex].fcsthour);
                //绘制时间文字
                midx = this.data_chang_skx(dotindex);
                bottomy = this.data_chang_sky(this.sk_y_min);
                topy = this.data_chang_sky(this.sk_y_max);
                if (Convert.ToInt32(datatext.Substring(8, 2)) == C_cityRes.sktime[0].fcsthour)
                {
                    //每天的8点绘制为黑色坐标
                    redpen = new Pen(Color.Black);
                    newgrf.DrawLine(redpen, midx, bottomy, midx, topy);
                }
                else
                {
                    redpen = new Pen(Color.DarkGray);
                    newgrf.DrawLine(redpen, midx, bottomy, midx, topy);
                }
                PointF DrawPoint3 = new PointF(midx - (this.Font.Height) / 2, bottomy);
                //垂直显示文字，x坐标向左偏移1/2文字高度
                newgrf.DrawString(datatext, newF, drawbrush, DrawPoint3, dataformat);

            }
            //绘制实况y坐标线
            int tempInt;
            tempInt = 1;
            int tempInt2 = 1;//分别区分最大值和最小值在绘制水平参考线时绘制重叠
            // Same range table as draw_ybxy. Value labels here are shifted left by two font sizes
            // rather than three.
            if ((sk_y_max - sk_y_min) <= 10)
            {
                tempInt2 = 1; tempInt = 1;
            }
            if (((sk_y_max - sk_y_min) > 10) && ((sk_y_max - sk_y_min) <= 50))
            {
                tempInt = 5; tempInt2 = 10;
            }
            if (((sk_y_max - sk_y_min) > 50) && ((sk_y_max - sk_y_min) <= 100))
            {
                tempInt = 10; tempInt2 = 20;
            }
            if ((sk_y_max - sk_y_min) > 100)
            {
                tempInt = 50; tempInt2 = 100;
            }
            dataformat.FormatFlags = StringFormatFlags.DisplayFormatControl;
            int i;
            for (i = this.sk_y_min; i <= this.sk_y_max; i++)
            {
                midx = this.data_chang_skx(0);
                // The right end is fixed at index 24, the last of the 25 observation slots.
                midx1 = this.data_chang_skx(24);
                bottomy = this.data_chang_sky(i);
                if ((i % tempInt2) == 0)
                {
                    datatext = i.ToString();
                    //x坐标向左偏移一个字符位置
                    PointF DrawPoint5 = new PointF(midx - (this.Font.Size) * 2, bottomy - (this.Font.Height) / 2);
                    newgrf.DrawString(datatext, newF, drawbrush, DrawPoint5, dataformat);
                }
                if ((i % tempInt2) == 0)
                {
                    redpen = new Pen(Color.Black);
                    newgrf.DrawLine(redpen, midx, bottomy, midx1, bottomy);
                }
                if ((i % tempInt) == 0)
                {
                    redpen = new Pen(Color.DarkGray);
                    newgrf.DrawLine(redpen, midx, bottomy, midx1, bottomy);
                }
                if ((i % tempInt2) == 0)
                {
                    redpen = new Pen(Color.Black);
                    newgrf.DrawLine(redpen, midx, bottomy, midx1, bottomy);
                }

            }
            ////绘制左、下坐标
            redpen = new Pen(Color.Black);
            midx = this.data_chang_skx(0);
            // sky always has 25 entries, so this is index 24, the same right edge as the
            // horizontal lines above.
            midx1 = this.data_chang_skx((sky.Length - 1));
            bottomy = this.data_chang_sky(this.sk_y_min);
            topy = this.data_chang_sky(this.sk_y_max);
            newgrf.DrawLine(redpen, midx, bottomy, midx1, bottomy);
            newgrf.DrawLine(redpen, midx, bottomy, midx, topy);
            newgrf.DrawLine(redpen, midx1, bottomy, midx1, topy);
            newgrf.DrawLine(redpen, midx, topy, midx1, topy);
            //客观预报场，本地预报MM5等颜色，位置根据客观预报的有效时效决定不固定位置

            float tblpositionx = 0;
            // Legend spacing is taken from yby's length even though this chart's x scale has 25
            // points. With 24 forecast steps, mendertype 2 gives 4 (entries at 0 to 20); otherwise
            // 24/5 = 4. This legend is drawn whatever tblx is and whichever flags are set.
            if (C_cityRes.mendertype == 2)
            {
                tblpositionx = yby.Length / 6;
            }
            else
            {
                tblpositionx = yby.Length / 5;
            }

            PointF DrawPoint4 = new PointF();
            DrawPoint4 = default(PointF);
            // The colours match Paint's draw_skline calls: red sky, blue GFDsk, green RFDsk,
            // orange PFDsk, saddle brown NEWPFDsk, yellow PWDFDsk.
            midx = this.data_chang_skx(0); topy = this.data_chang_sky(this.sk_y_max) - 20;
            redpen = new Pen(Color.Red);
            newgrf.DrawLine(redpen, midx, topy, midx + 20, topy);
            datatext = "实况";
            DrawPoint4 = new PointF(midx + 20, topy - (this.Font.Height / 2));
            drawbrush = new SolidBrush(Color.Red);
            newgrf.DrawString(datatext, newF, drawbrush, DrawPoint4, dataformat);
            //绘制表格中国家气象中心预报
            midx = this.data_chang_skx(tblpositionx); topy = this.data_chang_sky(this.sk_y_max) - 20;
            redpen = new Pen(Color.Blue);
            newgrf.DrawLine(redpen, midx, topy, midx + 20, topy);
            datatext = "国家气象中心预报";
            DrawPoint4 = new PointF(midx + 20, topy - (this.Font.Height / 2));
            drawbrush = new SolidBrush(Color.Blue);
            newgrf.DrawString(datatext, newF, drawbrush, DrawPoint4, dataformat);

            //绘制表格中全省指导场
            midx = this.data_chang_skx(2 * tblpositionx); topy = this.data_chang_sky(this.sk_y_max) - 20;
            redpen = new Pen(Color.Green);
            newgrf.DrawLine(redpen, midx, topy, midx + 20, topy);
            datatext = "区域中心指导预报";
            DrawPoint4 = new PointF(midx + 20, topy - (this.Font.Height / 2));
            drawbrush = new SolidBrush(Color.Green);
            newgrf.DrawString(datatext, newF, drawbrush, DrawPoint4, dataformat);
            //绘制表格中本省客观场
            midx = this.data_chang_skx(3 * tblpositionx); topy = this.data_chang_sky(this.sk_y_max) - 20;
            redpen = new Pen(Color.Orange);
            newgrf.DrawLine(redpen, midx, topy, midx + 20, topy);
            datatext = "本省客观预报";
            DrawPoint4 = new PointF(midx + 20, topy - (this.Font.Height / 2));
            drawbrush = new SolidBrush(Color.Orange);
            newgrf.DrawString(datatext, newF, drawbrush, DrawPoint4, dataformat);
            //绘制表格中本省指导场
            midx = this.data_chang_skx(4 * tblpositionx);
            // topy is not recomputed here; it still holds the value set for the previous entry,
            // which is the same row.
            redpen = new Pen(Color.SaddleBrown);
            newgrf.DrawLine(redpen, midx, topy, midx + 20, topy);
            datatext = "本省指导预报";
            DrawPoint4 = new PointF(midx + 20, topy - (this.Font.Height / 2));
            drawbrush = new SolidBrush(Color.SaddleBrown);
            newgrf.DrawString(datatext, newF, drawbrush, DrawPoint4, dataformat);
            // The yellow entry appears only for mendertype 2, the same condition Paint applies
            // before drawing PWDFDsk.
            if (C_cityRes.mendertype == 2)
            {

                //绘制表格中本地场格点场
                midx = this.data_chang_skx(5 * tblpositionx); topy = this.data_chang_sky(this.sk_y_max) - 20;
                redpen = new Pen(Color.Yellow);
                newgrf.DrawLine(redpen, midx, topy, midx + 20, topy);
                datatext = "本地预报";
                DrawPoint4 = new PointF(midx + 20, topy - (this.Font.Height / 2));
                drawbrush = new SolidBrush(Color.Yellow);
                newgrf.DrawString(datatext, newF, drawbrush, DrawPoint4, dataformat);
            }

            newgrf.Dispose();
        }
        /// <summary>
        /// 绘制实况图的标题
        /// </summary>
        /// <param name="pb"></param>
        /// <param name="titlestring"></param>
        public void draw_title(PictureBox pb, string titlestring)
        {
            // Draws the title in red 16-point text near the top centre of pb. Both offsets use the
            // form's Font, not the title font. With a 495 px box and a form font size of 9, the
            // anchor x is 247 - 18 = 229, and centre alignment centres the text on that x.
            Graphics newgrf = pb.CreateGraphics();
            StringFormat stringformat = new StringFormat();
            stringformat.Alignment = StringAlignment.Center;
            //居中对齐
            Font newF = new Font("隶书", 16);
            //显示字体文字
            SolidBrush drawbrush = new SolidBrush(Color.Red);
            //输出字体颜色是红色。
            PointF DrawPoint1 = new PointF(pb.Width / 2 - (this.Font.Size) * 2, (this.Font.Height) / 2);
            //向量的位置
            newgrf.DrawString(titlestring, newF, drawbrush, DrawPoint1, stringformat);
            newgrf.Dispose();
        }
        /// <summary>
        /// 绘制矩形
        /// </summary>
        /// <param name="pb"></param>
        public void draw_ctangle(PictureBox pb)
        {
            // Bar mode for tblx 1. For each step it first paints a white column from the top of
            // the plot, wiping the previous bar. It then paints a blue bar from the zero line up
            // to the value when that value is above 0 and below 999. Zero, negative and missing
            // values show no bar.
            float ctanglex, ctangley;
            float ctangleheight, ctanglewidth;
            //---以下为图形生成
            Graphics grfg = pb.CreateGraphics();
            int dotindex;
            Pen pn = new Pen(Color.Blue);
            SolidBrush sb = new SolidBrush(Color.Blue);
            SolidBrush sb1 = new SolidBrush(Color.White);
            for (dotindex = 0; dotindex <= yby.Length - 1; dotindex++)
            {
                //默认绘制白色背板
                ctanglex = (float)(this.data_chang_ybx(dotindex) - yb_deltx / 4);
                // Bars are half a step wide and centred on the step's x. With yb_deltx 16, a bar
                // is 8 px wide and starts 4 px left of the grid line.
                ctanglewidth = (float)(yb_deltx * 0.5);
                ctangley = this.data_chang_yby(this.yb_y_max);
                // The white column's height is the pixel y of value 0, so it reaches d_top pixels
                // below the zero line. It also covers the grid, which is why callers draw the axes
                // again afterwards.
                ctangleheight = this.data_chang_yby(0);
                grfg.FillRectangle(sb1, ctanglex, ctangley, ctanglewidth, ctangleheight);
                if ((yby[dotindex] > 0) && (yby[dotindex] < 999))
                {
                    ctangley = this.data_chang_yby(yby[dotindex]);
                    // Height runs from the value's pixel down to the zero line. With yb_delty 10,
                    // the value 5 gives a bar 50 px tall.
                    ctangleheight = (float)(this.data_chang_yby(0) - this.data_chang_yby(yby[dotindex]));
                    grfg.FillRectangle(sb, ctanglex, ctangley, ctanglewidth, ctangleheight);
                }
            }
            grfg.Dispose();
            pn.Dispose();
            sb.Dispose();
            sb1.Dispose();
        }
        /// <summary>
        /// 绘制折线
        /// </summary>
        /// <param name="pb"></param>
        /// <param name="drawcolor"></param>
        /// <param name="yaosu"></param>
        public void draw_line(PictureBox pb, Color drawcolor, float[] yaosu)
        {
            // Draws yaosu as a polyline over the lower chart's steps. Segment k joins steps k and
            // k+1 only when both values are below 999, so one missing value removes the segments
            // on both sides. The loop length comes from yby; every series passed is created with
            // cityfcstsc entries, the same as yby.
            float tybject, tybjectend, tybjecty, tybjectyend;
            //---以下为图形生成
            Graphics grfg = pb.CreateGraphics();
            int dotindex;
            Pen pn = new Pen(drawcolor);
            for (dotindex = 0; dotindex < yby.Length - 1; dotindex++)
            {
                tybject = this.data_chang_ybx(dotindex);
                tybjectend = this.data_chang_ybx(dotindex + 1);
                if ((yaosu[dotindex] < 999) & (yaosu[dotindex + 1] < 999))
                {
                    tybjecty = this.data_chang_yby(yaosu[dotindex]);
                    tybjectyend = this.data_chang_yby(yaosu[dotindex + 1]);
                    grfg.DrawLine(pn, tybject, tybjecty, tybjectend, tybjectyend);
                }
            }
            grfg.Dispose();
            pn.Dispose();
        }
        /// <summary>
        /// 绘制实况线条图
        /// </summary>
        /// <param name="pb"></param>
        /// <param name="drawcolor"></param>
        /// <param name="yaosu"></param>
        public void draw_skline(PictureBox pb, Color drawcolor, float[] yaosu)
        {
            // Same polyline rule for the upper chart, with a fixed 24 segments across 25 points.
            // yaosu needs 25 entries, and sky and every ...sk array are created with exactly that.
            float tskject, tskjectend, tskjecty, tskjectyend;
            //---以下为图形生成
            Graphics grfg = pb.CreateGraphics();
            int dotindex;
            Pen pn = new Pen(drawcolor);
            for (dotindex = 0; dotindex <= 23; dotindex++)
            {
                tskject = this.data_chang_skx(dotindex);
                tskjectend = this.data_chang_skx(dotindex + 1);
                if ((yaosu[dotindex] < 999) & (yaosu[dotindex + 1] < 999))
                {
                    tskjecty = this.data_chang_sky(yaosu[dotindex]);
                    tskjectyend = this.data_chang_sky(yaosu[dotindex + 1]);
                    grfg.DrawLine(pn, tskject, tskjecty, tskjectend, tskjectyend);
                }
            }
            grfg.Dispose();
            pn.Dispose();
        }
        /// <summary>
        /// 绘制窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void drawF_Paint(object sender, PaintEventArgs e)
        {
            //统一刷新显示内容，
            //可能诸如实况对比图的响应时间较长，且绘图过程刷新画面有轻微闪烁
            string titlestring = "";
            // The picture boxes are updated before the drawing so their pending paints are done
            // first and this pass is not overwritten; everything is drawn with CreateGraphics and
            // not with e.Graphics, so it lasts only until the next repaint.
            skpictureBox.Update();
            ybpictureBox.Update();
            //绘制实况预报对比图横坐标
            draw_skxy(skpictureBox);
            // The upper title is the station name for the current area and row, followed by
            // headertext and a fixed suffix.
            titlestring = C_cityRes.forecaststationName[C_cityRes.currentareaindex, C_cityRes.ybrow] + C_cityRes.headertext + "预报、实况对比图";
            draw_title(skpictureBox, titlestring);
            // The observations are drawn first, so the reference lines drawn after them in fixed
            // order end up on top where they cross.
            draw_skline(skpictureBox, Color.Red, sky);
            if (GFDskYN == true)
            {
                draw_skline(skpictureBox, Color.Blue, GFDsk);
            }
            if (RFDskYN == true)
            {
                draw_skline(skpictureBox, Color.Green, RFDsk);
            }
            if (PFDskYN == true)
            {
                draw_skline(skpictureBox, Color.Orange, PFDsk);
            }
            if (NEWPFDskYN == true)
            {
                draw_skline(skpictureBox, Color.SaddleBrown, NEWPFDsk);
            }
            // The yellow series needs mendertype 2 as well as its flag, matching its legend entry
            // in draw_skxy.
            if ((C_cityRes.mendertype == 2) && (PWDFDskYN == true))
            {
                draw_skline(skpictureBox, Color.Yellow, PWDFDsk);
            }
            //绘制预报图横坐标
            draw_ybxy(ybpictureBox);
            titlestring = C_cityRes.forecaststationName[C_cityRes.currentareaindex, C_cityRes.ybrow] + "精细化" + C_cityRes.headertext + "预报";
            draw_title(ybpictureBox, titlestring);
            // Bars cover the grid lines, so the axes are drawn a second time over them.
            if (tblx == 1)
            {
                //绘制矩形
                draw_ctangle(ybpictureBox);
                //重新绘制横坐标
                draw_ybxy(ybpictureBox);
            }
            // Line mode: the reference lines come first and the edited yby in red comes last, so
            // the series being edited stays on top.
            if (tblx == 2)
            {
                //绘制折线
                if (GFDybYN == true)
                {
                    draw_line(ybpictureBox, Color.Blue, GFDyb);
                }
                if (RFDybYN == true)
                {
                    draw_line(ybpictureBox, Color.Green, RFDyb);
                }
                if (PFDybYN == true)
                {
                    draw_line(ybpictureBox, Color.Orange, PFDyb);
                }
                if ((C_cityRes.mendertype == 2) && (NEWPFDybYN == true))
                {
                    draw_line(ybpictureBox, Color.SaddleBrown, NEWPFDyb);
                }
                draw_line(ybpictureBox, Color.Red, yby);
            }
            // Forces any region of the form still marked invalid to repaint now.
            this.Update();
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void drawF_Load(object sender, EventArgs e)
        {
            // Prepares everything Paint needs, in a fixed order: flags, margins, observations, the
            // upper range, the reference files, the lower range, the reference series for line
            // mode, and finally the scales that depend on the final ranges. Each file read can
            // only set its flag and widen the range; a failed read leaves the defaults in place.
            string fileinmsg = "";
            //告诉文件中是否打开成功
            string tempRFDfile = "";
            //临时场
            C_cityRes.GFE[,] tempYBDATA = null;
            //从文件中读取的数据
            int mtemp = 0;
            string fullfilename = "";
            // All flags start false on every load, so a series appears only when its read or data
            // check succeeds below.
            GFDskYN = false;
            RFDskYN = false;
            PFDskYN = false;
            NEWPFDskYN = false;
            PWDFDskYN = false;
            GFDybYN = false;
            RFDybYN = false;
            PFDybYN = false;
            NEWPFDybYN = false;
            //画图边界
            d_left = 50;
            // Margins in pixels. d_top leaves room for the title and the legend drawn 20 px above
            // the plot; d_button leaves room for the vertical time labels.
            d_right = 50;
            d_top = 60;
            d_button = 80;
            //获取实况值
            sky = new float[25];
            // getsky writes into sky, so the array must be created just before this call.
            getsky();
            //获取最大值、最小值
            sk_y_max = (int)(get_y_max(sky));
            // The int casts truncate toward zero: a padded minimum of 2.3 becomes 2 and a maximum
            // of 30.4 becomes 30.
            sk_y_min = (int)(get_y_min(sky));
            //按照当前原始场的数据读取如初值场、客观场、指导场等，并获取绘图数组最大值最小值
            tempRFDfile = C_cityRes.sktime[0].fcstyear.ToString();
            // The file name is built from sktime[0]'s year, month and day.
            tempRFDfile = tempRFDfile + C_cityRes.IntToString(C_cityRes.sktime[0].fcstmonth);
            tempRFDfile = tempRFDfile + C_cityRes.IntToString(C_cityRes.sktime[0].fcstday);
            //选择最近08000起报对应时间为08时的场
            tempRFDfile = tempRFDfile + C_cityRes.IntToString(C_cityRes.sktime[0].fcsthour - 8);
            // The hour part is sktime[0]'s hour minus 8 (an hour of 20 gives 12), followed by a
            // fixed suffix.
            tempRFDfile = tempRFDfile + "0099999.TXT";
            float[] tempYB;
            int I;
            // mtemp ends as the largest station count over all areas, so the shared buffer fits
            // any area. Counts of 3, 7 and 5 give a second dimension of 7.
            for (I = 0; I <= C_cityRes.climatesimilitudenum - 1; I++)
            {
                if (mtemp < C_cityRes.climatesimilitudestationnum[I])
                {
                    mtemp = C_cityRes.climatesimilitudestationnum[I];
                }
            }
            // One buffer serves every file read below. This works because getsktimeyb copies each
            // series into its own new 25-element array before the next read overwrites tempYBDATA
            // and tempYB.
            tempYBDATA = new C_cityRes.GFE[C_cityRes.climatesimilitudenum, mtemp];
            tempYB = new float[C_cityRes.cityfcstsc];
            // Each reference file name joins that source's path and prefix with the shared name.
            // The NEWPFD read below uses the PFD prefix, and the PWDFD read uses no prefix.
            fullfilename = C_cityRes.GFDpath + C_cityRes.GFDfnprefix + tempRFDfile;
            fileinmsg = C_cityRes.readybfile(fullfilename, tempYBDATA);
            // A read counts only when it returns exactly "success"; any other message leaves the
            // series flag false and the series undrawn.
            if (string.Compare(fileinmsg, "success") == 0)
            {
                GFDskYN = true;
                // getyby applies the current ybcol, area and row to the file's data, so every
                // reference series is the same element and station as the edited one.
                getyby(tempYBDATA, tempYB);
                GFDsk = new float[25];
                getsktimeyb(tempYB, GFDsk);
                // Each get_y_max and get_y_min call pads again by the element's margin, so the
                // final range is padded around whichever series holds the extreme value.
                if (get_y_max(GFDsk) > sk_y_max)
                {
                    sk_y_max = (int)(get_y_max(GFDsk));
                }
                if (get_y_min(GFDsk) < sk_y_min)
                {
                    sk_y_min = (int)(get_y_min(GFDsk));
                }
            }
            fullfilename = C_cityRes.RFDpath + C_cityRes.RFDfnprefix + tempRFDfile;
            fileinmsg = C_cityRes.readybfile(fullfilename, tempYBDATA);
            if (string.Compare(fileinmsg, "success") == 0)
            {
                RFDskYN = true;
                getyby(tempYBDATA, tempYB);
                RFDsk = new float[25];
                getsktimeyb(tempYB, RFDsk);
                if (get_y_max(RFDsk) > sk_y_max)
                {
                    sk_y_max = (int)(get_y_max(RFDsk));
                }
                if (get_y_min(RFDsk) < sk_y_min)
                {
                    sk_y_min = (int)(get_y_min(RFDsk));
                }
            }
            fullfilename = C_cityRes.PFDpath + C_cityRes.PFDfnprefix + tempRFDfile;
            fileinmsg = C_cityRes.readybfile(fullfilename, tempYBDATA);
            if (string.Compare(fileinmsg, "success") == 0)
            {
                PFDskYN = true;
                getyby(tempYBDATA, tempYB);
                PFDsk = new float[25];
                getsktimeyb(tempYB, PFDsk);
                if (get_y_max(PFDsk) > sk_y_max)
                {
                    sk_y_max = (int)(get_y_max(PFDsk));
                }
                if (get_y_min(PFDsk) < sk_y_min)
                {
                    sk_y_min = (int)(get_y_min(PFDsk));
                }
            }
            // The NEWPFD path is combined with PFDfnprefix.
            fullfilename = C_cityRes.NEWPFDpath + C_cityRes.PFDfnprefix + tempRFDfile;
            fileinmsg = C_cityRes.readybfile(fullfilename, tempYBDATA);
            if (string.Compare(fileinmsg, "success") == 0)
            {
                NEWPFDskYN = true;
                getyby(tempYBDATA, tempYB);
                NEWPFDsk = new float[25];
                getsktimeyb(tempYB, NEWPFDsk);
                if (get_y_max(NEWPFDsk) > sk_y_max)
                {
                    sk_y_max = (int)(get_y_max(NEWPFDsk));
                }
                if (get_y_min(NEWPFDsk) < sk_y_min)
                {
                    sk_y_min = (int)(get_y_min(NEWPFDsk));
                }
            }
            // The array is created before the mendertype check, so it exists even when no read
            // happens; its flag then stays false and it is not drawn.
            PWDFDsk = new float[25];
            if (C_cityRes.mendertype == 2)
            {
                fullfilename = C_cityRes.PWDFDpath + tempRFDfile;
                fileinmsg = C_cityRes.readybfile(fullfilename, tempYBDATA);
                if (string.Compare(fileinmsg, "success") == 0)
                {
                    PWDFDskYN = true;
                    getyby(tempYBDATA, tempYB);
                    getsktimeyb(tempYB, PWDFDsk);
                    if (get_y_max(PWDFDsk) > sk_y_max)
                    {
                        sk_y_max = (int)(get_y_max(PWDFDsk));
                    }
                    if (get_y_min(PWDFDsk) < sk_y_min)
                    {
                        sk_y_min = (int)(get_y_min(PWDFDsk));
                    }
                }
            }


            //绘制预报图的最大值最小值
            yb_y_max = (int)(get_y_max(yby));
            yb_y_min = (int)(get_y_min(yby));
            //判断是否列数小于等于3，这样才可以修改其数据，否则要素只能显示一行，不具有可比性。故图也没有绘图
            if (tblx == 2)
            {
                //GFD,RFD,PFD这已获取
                GFDyb = new float[C_cityRes.cityfcstsc];
                // The lower chart's reference series come from arrays already held in C_cityRes,
                // not from files. They use the same ybcol, area and row through getyby.
                getyby(C_cityRes.GFDDATA, GFDyb);
                // A series whose values are all 999 or more keeps its flag false, so it is neither
                // drawn nor allowed to stretch the axis.
                for (int tempI = 0; tempI <= C_cityRes.cityfcstsc - 1; tempI++)
                {
                    //当有大量漏报时，可能全部为漏报值，也会绘图查看，而且这样可判断哪些预报没有预报的
                    //这里2014/10/28纵坐标如没有值就不显示
                    if (GFDyb[tempI] < 999)
                    {
                        GFDybYN = true;
                    }
                }
                if (GFDybYN == true)
                {
                    // These comparisons widen the range set from yby above, so every series drawn
                    // stays inside the axis.
                    if (get_y_max(GFDyb) > yb_y_max)
                    {
                        yb_y_max = (int)(get_y_max(GFDyb));
                    }
                    if (get_y_min(GFDyb) < yb_y_min)
                    {
                        yb_y_min = (int)(get_y_min(GFDyb));
                    }
                }
                RFDyb = new float[C_cityRes.cityfcstsc];
                getyby(C_cityRes.RFDDATA, RFDyb);
                for (int tempI = 0; tempI <= C_cityRes.cityfcstsc - 1; tempI++)
                {
                    //当有大量漏报时，可能全部为漏报值，也会绘图查看，而且这样可判断哪些预报没有预报的
                    if (RFDyb[tempI] < 999)
                    {
                        RFDybYN = true;
                    }
                }
                if (RFDybYN == true)
                {
                    if (get_y_max(RFDyb) > yb_y_max)
                    {
                        yb_y_max = (int)(get_y_max(RFDyb));
                    }
                    if (get_y_min(RFDyb) < yb_y_min)
                    {
                        yb_y_min = (int)(get_y_min(RFDyb));
                    }
                }
                PFDyb = new float[C_cityRes.cityfcstsc];
                getyby(C_cityRes.PFDDATA, PFDyb);
                for (int tempI = 0; tempI <= C_cityRes.cityfcstsc - 1; tempI++)
                {
                    //当有大量漏报时，可能全部为漏报值，也会绘图查看，而且这样可判断哪些预报没有预报的
                    if (PFDyb[tempI] < 999)
                    {
                        PFDybYN = true;
                    }
                }
                if (PFDybYN == true)
                {
                    if (get_y_max(PFDyb) > yb_y_max)
                    {
                        yb_y_max = (int)(get_y_max(PFDyb));
                    }
                    if (get_y_min(PFDyb) < yb_y_min)
                    {
                        yb_y_min = (int)(get_y_min(PFDyb));
                    }
                }
                // The array is always created but filled only for mendertype 2; otherwise it stays
                // all zeros and its flag stays false.
                NEWPFDyb = new float[C_cityRes.cityfcstsc];
                if (C_cityRes.mendertype == 2)
                {
                    getyby(C_cityRes.NEWPFDDATA, NEWPFDyb);
                    for (int z = 0; z <= C_cityRes.cityfcstsc - 1; z++)
                    {
                        //当有大量漏报时，可能全部为漏报值，也会绘图查看，而且这样可判断哪些预报没有预报的
                        if (NEWPFDyb[z] < 999)
                        {
                            NEWPFDybYN = true;
                        }
                    }
                    if ((NEWPFDybYN == true))
                    {
                        if (get_y_max(NEWPFDyb) > yb_y_max)
                        {
                            yb_y_max = (int)(get_y_max(NEWPFDyb));
                        }
                        if (get_y_min(NEWPFDyb) < yb_y_min)
                        {
                            yb_y_min = (int)(get_y_min(NEWPFDyb));
                        }
                    }
                }
            }
            // A fresh array replaces the one filled above and the same PWDFD file is read into it.
            // As before, only a success sets the flag and may widen the upper range.
            PWDFDsk = new float[25];
            if (C_cityRes.mendertype == 2)
            {
                fullfilename = C_cityRes.PWDFDpath + tempRFDfile;
                fileinmsg = C_cityRes.readybfile(fullfilename, tempYBDATA);
                if (string.Compare(fileinmsg, "success") == 0)
                {
                    PWDFDskYN = true;
                    getyby(tempYBDATA, tempYB);
                    getsktimeyb(tempYB, PWDFDsk);
                    if (get_y_max(PWDFDsk) > sk_y_max)
                    {
                        sk_y_max = (int)(get_y_max(PWDFDsk));
                    }
                    if (get_y_min(PWDFDsk) < sk_y_min)
                    {
                        sk_y_min = (int)(get_y_min(PWDFDsk));
                    }
                }
            }
            //获取比例尺
            sk_deltx = getdeltx(skpictureBox, 25);
            sk_delty = getdelty(skpictureBox, sk_y_max, sk_y_min);
            yb_deltx = getdeltx(ybpictureBox, yby.Length);
            yb_delty = getdelty(ybpictureBox, yb_y_max, yb_y_min);
            // Invalidate followed by Update paints the form immediately, which runs drawF_Paint
            // with the new scales.
            this.Invalidate();
            this.Update();
        }
        /// <summary>
        /// 单击预报绘图区改变预报值，立即修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ybpictureBox_Click(object sender, EventArgs e)
        {
            // Sets the nearest forecast step to the value under the cursor, updates the grid and
            // yby, and redraws only the lower chart. The upper chart is left as it is.
            float x, y;
            float x_point = 0;
            float y_point = 0;
            float y_data = 0;
            float x_data = 0;
            int index = 0;
            System.Drawing.Point p = ybpictureBox.PointToClient(Control.MousePosition);
            // PointToClient already makes the point relative to the picture box, wherever the form
            // sits on the screen; keep this in step with ybpictureBox_MouseMove, which uses the
            // same arithmetic, so the hovered point and the clicked point stay the same.
            x = p.X;
            //获取相对坐标
            y = p.Y;
            //--通过坐标点获得y值
            y_data = y_chang_data(y);
            // x_data is rounded to the nearest step, with halves rounding up: 3.4 gives 3, 3.5 and
            // 3.6 give 4.
            x_data = x_chang_data(x);
            if ((x_data >= (int)(x_data) - 0.5) & (x_data < (int)(x_data) + 0.5))
            {
                index = (int)(x_data);
            }
            else
            {
                index = (int)(x_data) + 1;
            }
            // A click beyond the last step, or left of the first, changes nothing. y is not
            // checked, so a click above or below the plot sets a value outside the current axis
            // and triggers the rescale below.
            if ((index >= yby.Length) || (index < 0))
            {
                return;
            }
            //修改预报值，立即绘图
            dataGridView1.Rows[index].Cells[1].Value = Convert.ToString(y_data);
            // The value is stored unrounded; yby and the grid cell now hold the same number.
            yby[index] = y_data;
            //判断是否改变了最大值和最小值
            if ((y_data > yb_y_max) | (y_data < yb_y_min))
            {
                // The range is recomputed from yby alone. With a range of 2..30, a click at 33.2
                // under 气温 gives a new maximum of 33.2 + 5 = 38.2, truncated to 38.
                yb_y_max = (int)(get_y_max(yby));
                yb_y_min = (int)(get_y_min(yby));
                yb_deltx = getdeltx(ybpictureBox, yby.Length);
                yb_delty = getdelty(ybpictureBox, yb_y_max, yb_y_min);
            }
            //绘图标题
            string titlestring = "";
            // The box is cleared first because draw_ybxy never clears it.
            Graphics newgrf = ybpictureBox.CreateGraphics();
            newgrf.Clear(Color.White);
            newgrf.Dispose();
            titlestring = C_cityRes.forecaststationName[C_cityRes.currentareaindex, C_cityRes.ybrow] + "精细化" + C_cityRes.headertext + "预报";
            draw_title(ybpictureBox, titlestring);
            //tblx=1，说明只有一行绘制矩形
            if (tblx == 1)
            {
                //绘制矩形
                draw_ctangle(ybpictureBox);
                //重新绘制横坐标
                draw_ybxy(ybpictureBox);
            }
            // In line mode the axes go down first, then the reference lines, then the edited
            // series.
            if (tblx == 2)
            {

                //重新绘制横坐标
                draw_ybxy(ybpictureBox);
                //绘制折线
                if (GFDybYN == true)
                {
                    draw_line(ybpictureBox, Color.Blue, GFDyb);
                }
                if (RFDybYN == true)
                {
                    draw_line(ybpictureBox, Color.Green, RFDyb);
                }
                if (PFDybYN == true)
                {
                    draw_line(ybpictureBox, Color.Orange, PFDyb);
                }
                if ((C_cityRes.mendertype == 2) && (NEWPFDybYN == true))
                {
                    draw_line(ybpictureBox, Color.SaddleBrown, NEWPFDyb);
                }
                //绘制当前折线
                draw_line(ybpictureBox, Color.Red, yby);
            }
        }
        /// <summary>
        /// 在预报绘图区选择最接近的预报点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ybpictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows in label1 the step and value a click at the current position would set. It
            // uses the same conversion and rounding as the click handler and changes no data.
            float x, y;
            float x_point = 0;
            float y_point = 0;
            float y_data = 0;
            float x_data = 0;
            int index = 0;
            System.Drawing.Point p = ybpictureBox.PointToClient(Control.MousePosition);
            // Same conversion as the click handler; the label shows what a click at this point
            // would set.
            x = p.X;
            //获取相对坐标
            y = p.Y;
            //--通过坐标点获得y值
            y_data = y_chang_data(y);
            x_data = x_chang_data(x);
            if ((x_data >= (int)(x_data) - 0.5) & (x_data < (int)(x_data) + 0.5))
            {
                index = (int)(x_data);
            }
            else
            {
                index = (int)(x_data) + 1;
            }
            // ybtimeSS has as many entries as yby. Outside that range the label keeps its last
            // text.
            if ((index < this.ybtimeSS.Length) && (index >= 0))
            {
                // The label has two lines: the step's time text and the unrounded value.
                this.label1.Text = "预报时间：" + ybtimeSS[index] + "\n预 报 值：" + Convert.ToString(y_data);
            }
        }
        /// <summary>
        /// 保存返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>
        /// 预报值并保存
        /// </remarks>
        private void 保存返回ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            //保存形势场预报值
            int timetemp;
            // Writes the whole of yby back into the YBDATA field chosen by ybcol for the current
            // area and row, so every step is replaced whether edited or not. The case order
            // matches getyby's.
            switch (C_cityRes.ybcol)
            {
                case 1:
                    {
                        for (timetemp = 0; timetemp <= C_cityRes.cityfcstsc - 1; timetemp++)
                        {
                            C_cityRes.YBDATA[C_cityRes.currentareaindex, C_cityRes.ybrow].RR[timetemp] = yby[timetemp];
                        }
                        break;
                    }
                case 2:
                    {
                        for (timetemp = 0; timetemp <= C_cityRes.cityfcstsc - 1; timetemp++)
                        {
                            C_cityRes.YBDATA[C_cityRes.currentareaindex, C_cityRes.ybrow].WW[timetemp] = yby[timetemp];
                        }
                        break;
                    }
                case 3:
                    {
                        for (timetemp = 0; timetemp <= C_cityRes.cityfcstsc - 1; timetemp++)
                        {
                            C_cityRes.YBDATA[C_cityRes.currentareaindex, C_cityRes.ybrow].FF[timetemp] = yby[timetemp];
                        }
                        break;
                    }
                case 4:
                    {
                        for (timetemp = 0; timetemp <= C_cityRes.cityfcstsc - 1; timetemp++)
                        {
                            C_cityRes.YBDATA[C_cityRes.currentareaindex, C_cityRes.ybrow].DD[timetemp] = yby[timetemp];
                        }
                        break;
                    }
                case 5:
                    {
                        for (timetemp = 0; timetemp <= C_cityRes.cityfcstsc - 1; timetemp++)
                        {
                            C_cityRes.YBDATA[C_cityRes.currentareaindex, C_cityRes.ybrow].TT[timetemp] = yby[timetemp];
                        }
                        break;
                    }
                case 6:
                    {
                        for (timetemp = 0; timetemp <= C_cityRes.cityfcstsc - 1; timetemp++)
                        {
                            C_cityRes.YBDATA[C_cityRes.currentareaindex, C_cityRes.ybrow].RH[timetemp] = yby[timetemp];
                        }
                        break;
                    }
                case 7:
                    {
                        for (timetemp = 0; timetemp <= C_cityRes.cityfcstsc - 1; timetemp++)
                        {
                            C_cityRes.YBDATA[C_cityRes.currentareaindex, C_cityRes.ybrow].NN[timetemp] = yby[timetemp];
                        }
                        break;
                    }
                case 8:
                    {
                        for (timetemp = 0; timetemp <= C_cityRes.cityfcstsc - 1; timetemp++)
                        {
                            C_cityRes.YBDATA[C_cityRes.currentareaindex, C_cityRes.ybrow].VV[timetemp] = yby[timetemp];
                        }
                        break;
                    }
                case 9:
                    {
                        for (timetemp = 0; timetemp <= C_cityRes.cityfcstsc - 1; timetemp++)
                        {
                            C_cityRes.YBDATA[C_cityRes.currentareaindex, C_cityRes.ybrow].R12[timetemp] = yby[timetemp];
                        }
                        break;
                    }
                case 10:
                    {
                        for (timetemp = 0; timetemp <= C_cityRes.cityfcstsc - 1; timetemp++)
                        {
                            C_cityRes.YBDATA[C_cityRes.currentareaindex, C_cityRes.ybrow].N12[timetemp] = yby[timetemp];
                        }
                        break;
                    }
                case 11:
                    {
                        for (timetemp = 0; timetemp <= C_cityRes.cityfcstsc - 1; timetemp++)
                        {
                            C_cityRes.YBDATA[C_cityRes.currentareaindex, C_cityRes.ybrow].W12[timetemp] = yby[timetemp];
                        }
                        break;
                    }
                case 12:
                    {
                        for (timetemp = 0; timetemp <= C_cityRes.cityfcstsc - 1; timetemp++)
                        {
                            C_cityRes.YBDATA[C_cityRes.currentareaindex, C_cityRes.ybrow].TN[timetemp] = yby[timetemp];
                        }
                        break;
                    }
                case 13:
                    {
                        for (timetemp = 0; timetemp <= C_cityRes.cityfcstsc - 1; timetemp++)
                        {
                            C_cityRes.YBDATA[C_cityRes.currentareaindex, C_cityRes.ybrow].TX[timetemp] = yby[timetemp];
                        }
                        break;
                    }
                case 14:
                    {
                        for (timetemp = 0; timetemp <= C_cityRes.cityfcstsc - 1; timetemp++)
                        {
                            C_cityRes.YBDATA[C_cityRes.currentareaindex, C_cityRes.ybrow].RN[timetemp] = yby[timetemp];
                        }
                        break;
                    }
                case 15:
                    {
                        for (timetemp = 0; timetemp <= C_cityRes.cityfcstsc - 1; timetemp++)
                        {
                            C_cityRes.YBDATA[C_cityRes.currentareaindex, C_cityRes.ybrow].RX[timetemp] = yby[timetemp];
                        }
                        break;
                    }
                case 16:
                    {
                        for (timetemp = 0; timetemp <= C_cityRes.cityfcstsc - 1; timetemp++)
                        {
                            C_cityRes.YBDATA[C_cityRes.currentareaindex, C_cityRes.ybrow].R24[timetemp] = yby[timetemp];
                        }
                        break;
                    }
            }
            //如果修改的是TT气温，RH相对湿度。则要先获取每个城市的最新气温和相对湿度数据，然后才会进行订正
            //选择起始场场为实况场，气温需修改
            if (C_cityRes.ybrow == 0)
            {
                // Only when the edited row is 0 and ybcol is 4, 5 or 6 are the other rows of this
                // area rebuilt from yby. Rows 1 to the area's station count minus 1 are each set
                // through getequationvalue. Its third argument is 0 for ybcol 5, 1 for ybcol 6 and
                // 2 for ybcol 4.
                if ((C_cityRes.ybcol == 4) || (C_cityRes.ybcol == 5) || (C_cityRes.ybcol == 6))
                {
                    C_cityRes.fcsttime tempTime;
                    //气温共有6类预报值，需要计算当前是哪一类的值,相对湿度经过气温换算
                    int K1, K2;
                    switch (C_cityRes.ybcol)
                    {
                        case 5:
                            {
                                for (K1 = 1; K1 <= C_cityRes.climatesimilitudestationnum[C_cityRes.currentareaindex] - 1; K1++)
                                {
                                    for (K2 = 0; K2 <= C_cityRes.cityfcstsc - 1; K2++)
                                    {
                                        tempTime = C_cityRes.getfcsttime(C_cityRes.startfcsttime, C_cityRes.cityfcstsd[K2 + 1]);
                                        // The step time matches the grid's time for step K2. Its
                                        // hour gives the index through integer division: hour 8
                                        // gives (8-2)/3 = 2, hour 14 gives 4, hour 20 gives 6.
                                        int index = (tempTime.fcsthour - 2) / 3;
                                        C_cityRes.YBDATA[C_cityRes.currentareaindex, K1].TT[K2] = C_cityRes.getequationvalue(C_cityRes.currentareaindex, K1, 0, index, yby[K2]);
                                    }
                                }
                                break;
                            }
                        case 6:
                            {
                                for (K1 = 1; K1 <= C_cityRes.climatesimilitudestationnum[C_cityRes.currentareaindex] - 1; K1++)
                                {
                                    for (K2 = 0; K2 <= C_cityRes.cityfcstsc - 1; K2++)
                                    {
                                        tempTime = C_cityRes.getfcsttime(C_cityRes.startfcsttime, C_cityRes.cityfcstsd[K2 + 1]);
                                        int index = (tempTime.fcsthour - 2) / 3;
                                        C_cityRes.YBDATA[C_cityRes.currentareaindex, K1].RH[K2] = C_cityRes.getequationvalue(C_cityRes.currentareaindex, K1, 1, index, yby[K2]);
                                    }
                                }
                                break;
                            }
                    }
                    //如果时风向场，将计算风向经馀角度
                    if (C_cityRes.ybcol == 4)
                    {
                        // ybcol 4 is handled after the switch, which has no case for it, with the
                        // same loops as the other two cases.
                        for (K1 = 1; K1 <= C_cityRes.climatesimilitudestationnum[C_cityRes.currentareaindex] - 1; K1++)
                        {
                            for (K2 = 0; K2 <= C_cityRes.cityfcstsc - 1; K2++)
                            {
                                tempTime = C_cityRes.getfcsttime(C_cityRes.startfcsttime, C_cityRes.cityfcstsd[K2 + 1]);
                                int index = (tempTime.fcsthour - 2) / 3;
                                C_cityRes.YBDATA[C_cityRes.currentareaindex, K1].DD[K2] = C_cityRes.getequationvalue(C_cityRes.currentareaindex, K1, 2, index, yby[K2]);
                            }
                        }
                    }
                }
            }

            // The form closes and disposes itself, then a new zsdz form is created and shown.
            Close();
            Dispose(this.Disposing);
            //返回前一菜单，目前他要关闭
            Form newNEWPFDSTA = new zsdz();
            newNEWPFDSTA.Show();
        }
        /// <summary>
        /// 离开窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 放弃ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // YBDATA is never written here, so every click and grid edit since the form opened,
            // held only in yby, is dropped. A new zsdz form is shown before this one closes.
            Form newYGchange = new zsdz();
            newYGchange.Show();
            Close();
            Dispose(this.Disposing);
        }
        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 重置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //放弃预报值修改结果
            getyby(C_cityRes.YBDATA, yby);
            //获得要显示的行列数
            C_cityRes.fcsttime fctime;
            // Reloads yby from YBDATA, rebuilds the grid and time labels as the constructor does,
            // and redraws the lower chart. The axis range and scales are not recomputed here; they
            // stay as last set by Load, a click or a grid edit.
            int i;
            // Clear empties the grid on the first pass, so this loop runs at most once.
            for (i = 0; i <= this.dataGridView1.Rows.Count - 1; i++)
            {
                this.dataGridView1.Rows.Clear();
                //行数减少到0
            }
            string[] row = new string[this.dataGridView1.ColumnCount];
            int j;
            for (j = 0; j <= this.dataGridView1.ColumnCount - 1; j++)
            {
                row[j] = "";
            }
            // ybtimeSS is rebuilt with the same times, so labels and the MouseMove lookup stay
            // aligned with the reloaded values.
            this.ybtimeSS = new string[C_cityRes.cityfcstsc];
            int K1;
            for (K1 = 0; K1 <= C_cityRes.cityfcstsc - 1; K1++)
            {
                fctime = C_cityRes.getfcsttime(C_cityRes.startfcsttime, C_cityRes.cityfcstsd[K1 + 1]);
                row[0] = fctime.fcstyear.ToString() + C_cityRes.IntToString(fctime.fcstmonth) + C_cityRes.IntToString(fctime.fcstday) + C_cityRes.IntToString(fctime.fcsthour);
                this.ybtimeSS[K1] = row[0];
                row[1] = yby[K1].ToString();
                dataGridView1.Rows.Add(row);
            }
            //绘图
            string titlestring = "";
            // The box is cleared first, as in the click handler, because draw_ybxy does not clear
            // it.
            Graphics newgrf = ybpictureBox.CreateGraphics();
            newgrf.Clear(Color.White);
            newgrf.Dispose();
            titlestring = C_cityRes.forecaststationName[C_cityRes.currentareaindex, C_cityRes.ybrow] + "精细化" + C_cityRes.headertext + "预报";
            draw_title(ybpictureBox, titlestring);
            //tblx=1，说明只有一行绘制矩形
            if (tblx == 1)
            {
                //绘制矩形
                draw_ctangle(ybpictureBox);
                //重新绘制横坐标
                draw_ybxy(ybpictureBox);
            }
            // Line mode redraws axes, reference lines, then the reloaded series in red on top.
            if (tblx == 2)
            {
                //重新绘制横坐标
                draw_ybxy(ybpictureBox);
                //绘制折线
                if (GFDybYN == true)
                {
                    draw_line(ybpictureBox, Color.Blue, GFDyb);
                }
                if (RFDybYN == true)
                {
                    draw_line(ybpictureBox, Color.Green, RFDyb);
                }
                if (PFDybYN == true)
                {
                    draw_line(ybpictureBox, Color.Orange, PFDyb);
                }
                if ((C_cityRes.mendertype == 2) && (NEWPFDybYN == true))
                {
                    draw_line(ybpictureBox, Color.SaddleBrown, NEWPFDyb);
                }
                //绘制当前折线
                draw_line(ybpictureBox, Color.Red, yby);
            }
        }
        /// <summary>
        /// 修改格子的预报值并绘图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The edited cell is found through CurrentCell rather than the event arguments. Only
            // column 1 feeds yby; edits in the time column change nothing here.
            int columaindex = dataGridView1.CurrentCell.ColumnIndex;
            int rowindex = dataGridView1.CurrentCell.RowIndex;
            //仅当第二个单元格可编辑
            if (columaindex == 1)
            {
                //直接将格子的数据赋给yby数组
                this.yby[rowindex] = Convert.ToSingle(dataGridView1.Rows[rowindex].Cells[columaindex].Value);
                //判断是否改变了最大值和最小值
                if ((yby[rowindex] > yb_y_max) || (yby[rowindex] < yb_y_min))
                {
                    // The range is recomputed from yby alone, as in the click handler. Typing 40
                    // under 气温 when the maximum is 30 gives 45.
                    yb_y_max = (int)(get_y_max(yby));
                    yb_y_min = (int)(get_y_min(yby));
                    yb_deltx = getdeltx(ybpictureBox, yby.Length);
                    yb_delty = getdelty(ybpictureBox, yb_y_max, yb_y_min);
                }
                //绘图标题
                string titlestring = "";
                // The lower chart is cleared and fully redrawn; the upper chart is untouched by
                // grid edits.
                Graphics newgrf = ybpictureBox.CreateGraphics();
                newgrf.Clear(Color.White);
                newgrf.Dispose();
                titlestring = C_cityRes.forecaststationName[C_cityRes.currentareaindex, C_cityRes.ybrow] + "精细化" + C_cityRes.headertext + "预报";
                draw_title(ybpictureBox, titlestring);
                if (tblx == 1)
                {
                    //绘制矩形
                    draw_ctangle(ybpictureBox);
                    //重新绘制横坐标
                    draw_ybxy(ybpictureBox);
                }
                // Same drawing order as the click and reset handlers: axes, reference lines, then
                // yby in red.
                if (tblx == 2)
                {
                    //重新绘制横坐标
                    draw_ybxy(ybpictureBox);
                    //绘制折线
                    if (GFDybYN == true)
                    {
                        draw_line(ybpictureBox, Color.Blue, GFDyb);
                    }
                    if (RFDybYN == true)
                    {
                        draw_line(ybpictureBox, Color.Green, RFDyb);
                    }
                    if (PFDybYN == true)
                    {
                        draw_line(ybpictureBox, Color.Orange, PFDyb);
                    }
                    if ((C_cityRes.mendertype == 2) && (NEWPFDybYN == true))
                    {
                        draw_line(ybpictureBox, Color.SaddleBrown, NEWPFDyb);
                    }
                    //绘制当前折线
                    draw_line(ybpictureBox, Color.Red, yby);
                }
            }
        }
    }
}
