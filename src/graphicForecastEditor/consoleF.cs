/*
 * Drives a small tool window in which the user steps through forecast lead times with a vertical
 * slider and sees, for each forecast element, whether the stations' edited values for that lead
 * time are filled in. On Load, consoleF_Paint builds one UControl per element in the flow panel
 * and sizes the slider to the lead-time list in classGFE. dataready scans the editedForcasetResult
 * records of each station in classGFE.c.arryStations for the chosen lead time, and checkout folds
 * each element's per-station flags into a code of 0, 1 or 2. Moving the slider, or changing the
 * label's background color, pushes those codes into each control's Isready. When IsDiamond is set,
 * the eight-element lists are used and the computed states are skipped; the data classes at the
 * end hold a station's raw and edited values.
 */
using System;
using System.Windows.Forms;
using renvofen.micaps3;
using Microsoft.VisualBasic;

namespace graphicForecastEditor
{
    public partial class consoleF : Form
    {
        /// <summary>
        /// Only holds the control most recently built by consoleF_Paint; every control is also
        /// stored in uctorls, and that array is what the handlers iterate.
        /// </summary>
        private UControl ul;
        /// <summary>
        /// Index i holds the control for element i, in yaoShu order (or yaoshu8 order in the
        /// IsDiamond layout), so ax[i] from dataready and uctorls[i] always refer to the same
        /// element.
        /// </summary>
        public UControl[] uctorls;
        /// <summary>
        /// Index of the selected element. 要素 and 要素8 read it, and ul_MouseClick compares each
        /// control's myIndex against it; nothing in this form assigns it.
        /// </summary>
        public static int num = 0;
        //trackbar1的值
        public static int trvalue = 0;
        //默认形态要素
        public static string[] eleName = { "T", "RH", "D", "F", "AP", "P", 
                                            "TC", "LC", "W", "VIS", "HT" ,
                                            "LT", "HR", "LR", "P24", "P12", "TC1", 
                                            "LC1", "W12", "D12", "F12" };
        /// <summary>
        /// consoleF_Paint reads this by the same index as yaoshu8, so yaoshu8 can have at most
        /// eight entries; the 21-entry eleName above sets the same limit for yaoShu.
        /// </summary>
        public static string[] eleName8 = { "W1", "D1", "F1", "T1", "W2", "D2", 
                                            "F2", "T2" };
        /// <summary>
        /// Lead-time text at the slider's position; consoleF_Paint sets Maximum to the last index
        /// of shiXiao, so every slider value is a valid index.
        /// </summary>
        public string 时次
        {
            get { return classGFE.shiXiao[trackBar1.Value]; }
        }
        /// <summary>
        /// Element name at the static num, read from the same yaoShu list whose order fixes the
        /// uctorls order.
        /// </summary>
        public string 要素
        {
            get { return classGFE.yaoShu[num]; }
        }
        /// <summary>
        /// IsDiamond counterpart of 时次; the slider range matches shiXiao8 only when the form was
        /// built in that layout.
        /// </summary>
        public string 时次8
        {
            get { return classGFE.shiXiao8[trackBar1.Value]; }
        }
        public string 要素8
        {
            get { return classGFE.yaoshu8[num]; }
        }
        /// <summary>
        /// Only the designer controls exist after this; the element controls are created on Load,
        /// because consoleF_Paint reads the classGFE lists.
        /// </summary>
        public consoleF()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void consoleF_Load(object sender, EventArgs e)
        {
            // Runs before the images are loaded, so the element controls and slider range are
            // ready even though the buttons are still blank.
            consoleF_Paint();
            // Both paths are built from the application base directory; File.OpenRead throws if
            // either bitmap is absent, and the exception surfaces from the Load handler.
            button1.Image = System.Drawing.Image.FromStream(System.IO.File.OpenRead(AppDomain.CurrentDomain.BaseDirectory + @"modual\graphicforecasteditor\images\down.bmp"));
            button2.Image = System.Drawing.Image.FromStream(System.IO.File.OpenRead(AppDomain.CurrentDomain.BaseDirectory + @"modual\graphicforecasteditor\images\up.bmp"));
        }
        /// <summary>
        /// 点击数值区域改变选中要素
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ul_MouseClick(object sender, MouseEventArgs e)
        {
            // Clears Isselect on every control whose myIndex differs from num. It neither sets
            // Isselect nor changes num, so the outcome depends on the value num already holds when
            // the click arrives.
            for (int i = 0; i < uctorls.Length; i++)
            {
                if (uctorls[i].myIndex != num) uctorls[i].Isselect = false;
            }
        }

        private void trackBar1_MouseDown(object sender, MouseEventArgs e)
        {
           
        }

        /// <summary>
        /// 对每个台站来说所有时次是有是否订正结果
        /// </summary>
        /// <param name="datetime"></param>
        public int[] dataready(string datetime)
        {
            // Without station data, returns an all-zero array of yaoShu.Length entries, which
            // checkout's convention reads as "no element edited".
            if (classGFE.c.arryStations == null) { int[] aa = new int[classGFE.yaoShu.Length]; return aa; }
            // Rows are sized by the first station's Ysgs. The 21 row assignments below need Ysgs
            // of at least 21, and the aggregation loop needs it to be at least yaoShu.Length.
            int Ysgs = classGFE.c.arryStations[0].Ysgs;
            int[,] ready = new int[Ysgs, classGFE.c.arryStations.Length];

            // This local shadows the static num. It counts the stations that have a record at this
            // lead time and serves as the column index, so columns are filled in match order, not
            // station order.
            int num = -1;
            // Set once any station matches; if it stays false, the method returns the all-zero
            // array.
            bool hadfind = false;
            foreach (StationInfo t1 in classGFE.c.arryStations)
            {
                // The lead time is matched by exact string equality on ShiX, and only the first
                // matching record per station is used because of the break below.
                foreach (editedForcasetResult t2 in t1.eFcstrest)
                {
                    if (t2.ShiX == datetime)
                    {
                        hadfind = true;
                        num += 1;
                        // 999.9f marks an element with no edited value; the test is exact float
                        // equality. Rows 0 to 20 follow the field order of editedForcasetResult
                        // (temp, rh, dd and so on through ff12).
                        if (t2.温度 == 999.9f)
                        {
                            ready[0, num] = 0;
                        }
                        else
                        {
                            ready[0, num] = 1;
                        }
                        if (t2.相对湿度 == 999.9f)
                        {
                            ready[1, num] = 0;
                        }
                        else
                        {
                            ready[1, num] = 1;
                        }
                        if (t2.风向 == 999.9f)
                        {
                            ready[2, num] = 0;
                        }
                        else
                        {
                            ready[2, num] = 1;
                        }
                        if (t2.风速 == 999.9f)
                        {
                            ready[3, num] = 0;
                        }
                        else
                        {
                            ready[3, num] = 1;
                        }
                        if (t2.气压 == 999.9f)
                        {
                            ready[4, num] = 0;
                        }
                        else
                        {
                            ready[4, num] = 1;
                        }
                        if (t2.降水量 == 999.9f)
                        {
                            ready[5, num] = 0;
                        }
                        else
                        {
                            ready[5, num] = 1;
                        }
                        if (t2.总云量 == 999.9f)
                        {
                            ready[6, num] = 0;
                        }
                        else
                        {
                            ready[6, num] = 1;
                        }
                        if (t2.低云量 == 999.9f)
                        {
                            ready[7, num] = 0;
                        }
                        else
                        {
                            ready[7, num] = 1;
                        }
                        if (t2.天气现象 == 999.9f)
                        {
                            ready[8, num] = 0;
                        }
                        else
                        {
                            ready[8, num] = 1;
                        }
                        if (t2.能见度 == 999.9f)
                        {
                            ready[9, num] = 0;
                        }
                        else
                        {
                            ready[9, num] = 1;
                        }
                        if (t2.最高温度 == 999.9f)
                        {
                            ready[10, num] = 0;
                        }
                        else
                        {
                            ready[10, num] = 1;
                        }
                        if (t2.最低温度 == 999.9f)
                        {
                            ready[11, num] = 0;
                        }
                        else
                        {
                            ready[11, num] = 1;
                        }
                        if (t2.最大相对湿度 == 999.9f)
                        {
                            ready[12, num] = 0;
                        }
                        else
                        {
                            ready[12, num] = 1;
                        }
                        if (t2.最小相对湿度 == 999.9f)
                        {
                            ready[13, num] = 0;
                        }
                        else
                        {
                            ready[13, num] = 1;
                        }
                        if (t2.累计降水量24 == 999.9f)
                        {
                            ready[14, num] = 0;
                        }
                        else
                        {
                            ready[14, num] = 1;
                        }
                        if (t2.累计降水量12 == 999.9f)
                        {
                            ready[15, num] = 0;
                        }
                        else
                        {
                            ready[15, num] = 1;
                        }
                        if (t2.总云量12 == 999.9f)
                        {
                            ready[16, num] = 0;
                        }
                        else
                        {
                            ready[16, num] = 1;
                        }
                        if (t2.低云量12 == 999.9f)
                        {
                            ready[17, num] = 0;
                        }
                        else
                        {
                            ready[17, num] = 1;
                        }
                        if (t2.天气现象12 == 999.9f)
                        {
                            ready[18, num] = 0;
                        }
                        else
                        {
                            ready[18, num] = 1;
                        }
                        if (t2.风向12 == 999.9f)
                        {
                            ready[19, num] = 0;
                        }
                        else
                        {
                            ready[19, num] = 1;
                        }
                        if (t2.风速12 == 999.9f)
                        {
                            ready[20, num] = 0;
                        }
                        else
                        {
                            ready[20, num] = 1;
                        }
                        // Stops at the first matching record, so a duplicate ShiX entry in
                        // eFcstrest never overwrites the column.
                        break;
                    }
                }
            }
            // When no station has a record at this lead time, every element reports 0, so callers
            // that index it by element still find 21 entries.
            int[] aaa = new int[classGFE.yaoShu.Length];
            // For example, with three stations where only the first and third have a record,
            // columns 0 and 1 get their flags and column 2 stays 0, so that position counts as not
            // edited.
            if (hadfind)
            {
                //选择结果中的某区域，其它台站中的第i个时效的所有台站要素中是否订正
                int num2 = -1;
                // Transposes one row of ready into singleResults, giving one element's flags
                // across all station columns. num2 and num3 always equal i and j.
                for (int i = 0; i < classGFE.yaoShu.Length; i++)
                {
                    num2 += 1;
                    int[] singleResults = new int[classGFE.c.arryStations.Length];
                    int num3 = -1;
                    for (int j = 0; j < classGFE.c.arryStations.Length; j++)
                    {
                        num3 += 1;
                        singleResults[num3] = ready[i, j];
                    }
                    // A code of 2 means some stations have this element edited and some do not, 1
                    // means all of them do, and 0 means none do.
                    aaa[num2] = checkout(singleResults);
                }
                return aaa;
            }
            return aaa;
        }
        /// <summary>
        /// 判断是否订正结果
        /// </summary>
        /// <param name="results"></param>
        /// <returns></returns>
        public int checkout(int[] results)
        {
            // Tracks whether a 1 and a non-1 have been seen. Any value other than 1 counts as "not
            // edited", not only 0.
            bool iknowNo = false;
            bool iknowYes = false;
            for (int i = 0; i < results.Length; i++)
            {
                if (results[i] == 1)
                {
                    iknowYes = true;
                }
                else
                {
                    iknowNo = true;
                }
                if (iknowNo)
                {
                    // Returns 2 as soon as both kinds have appeared; for [1,0,1], this happens at
                    // the second entry, and the rest is never scanned.
                    if (iknowYes) return 2;//有订正结果
                }
            }
            if (!iknowNo)
            {
                // Reached only if every entry was 1, for example [1,1] gives 1.
                if (iknowYes) return 1;//全部订正
            }
            // Covers all-zero input such as [0,0], and also an empty array, where neither flag is
            // ever set.
            return 0;//没有订正
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            // Recomputes the per-element state for the newly selected lead time. ax is indexed by
            // control position, so it must hold at least as many entries as uctorls. The
            // eight-element layout keeps the states it was built with and takes its lead times
            // from shiXiao8.
            if (!classGFE.c.IsDiamond)
            {
                // Uses the same lead-time string that label1 shows, so the states and the label
                // always describe one lead time.
                int[] ax = dataready(classGFE.shiXiao[trackBar1.Value]);
                for (int i = 0; i < uctorls.Length; i++)
                {
                    // Setting Isready on a control is what updates that element's display; the
                    // loop length comes from uctorls, not from ax.
                    uctorls[i].Isready = ax[i];
                }
            }
            label1.Text = (classGFE.c.IsDiamond ? classGFE.shiXiao8 : classGFE.shiXiao)[trackBar1.Value];
            // Mirrors the slider position into a static field, so the value survives outside this
            // form instance and keeps the latest change.
            trvalue = trackBar1.Value;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // button2 sits above the vertical slider, where the larger values are, so it steps
            // forward one lead time. The assignment raises ValueChanged, which refreshes the label
            // and states; the guard keeps Value from going past Maximum, which would throw.
            if (trackBar1.Value < trackBar1.Maximum) trackBar1.Value += 1;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Steps back one lead time from the button below the slider, with the same guard at
            // Minimum; ValueChanged does the refresh.
            if (trackBar1.Value > trackBar1.Minimum) trackBar1.Value -= 1;
        }
        /// <summary>
        /// Builds one UControl per element and sizes the slider to the lead-time list. In the
        /// IsDiamond branch, the eight-element lists yaoshu8, shiXiao8 and eleName8 are used, and
        /// every control starts with ready state 1 instead of computed states.
        /// </summary>
        public void consoleF_Paint()
        {
            // The normal layout builds controls only when shiXiao is set; if it is null, no
            // controls are created and the label keeps its designer text.
            if (!classGFE.c.IsDiamond)
            {
                if (classGFE.shiXiao != null)
                {
                    // States are computed for index 0, because the slider still sits at its
                    // initial value 0 when the controls are built.
                    int[] ax = dataready(classGFE.shiXiao[0]);
                    uctorls = new UControl[classGFE.yaoShu.Length];
                    // The slider's index maps directly into shiXiao, so Maximum is the last valid
                    // index.
                    trackBar1.Maximum = classGFE.shiXiao.Length - 1;
                    for (int i = 0; i < classGFE.yaoShu.Length; i++)
                    {
                        bool boolblank;
                        // Only the first control is built with true as the second constructor
                        // argument.
                        if (i == 0)
                        {
                            boolblank = true;
                        }
                        else
                        {
                            boolblank = false;
                        }
                        ul = new UControl(ax[i], boolblank, i);
                        // eleName has 21 entries, so a yaoShu list longer than that throws here.
                        ul.标签 = eleName[i];
                        ul.toolTip1.SetToolTip(ul.label1, classGFE.yaoShu[i]);
                        ul.toolTip1.SetToolTip(ul.pictureBox1, classGFE.yaoShu[i]);
                        ul.toolTip1.SetToolTip(ul, classGFE.yaoShu[i]);
                        // The same handler is attached to the control, its picture box and its
                        // label, so a click anywhere on the element reaches ul_MouseClick.
                        ul.MouseClick += new MouseEventHandler(ul_MouseClick);
                        ul.pictureBox1.MouseClick += new MouseEventHandler(ul_MouseClick);
                        ul.label1.MouseClick += new MouseEventHandler(ul_MouseClick);
                        flowLayoutPanel1.Controls.Add(ul);
                        uctorls[i] = ul;
                    }
                    // Sets the label directly because assigning Maximum does not move the slider
                    // from 0, so ValueChanged has not fired yet.
                    label1.Text = classGFE.shiXiao[trackBar1.Value];
                }
            }
            else
            {
                // The IsDiamond layout skips dataready, so it builds even when station data is
                // missing.
                uctorls = new UControl[classGFE.yaoshu8.Length];
                trackBar1.Maximum = classGFE.shiXiao8.Length - 1;
                for (int i = 0; i < classGFE.yaoshu8.Length; i++)
                {
                    bool boolblank;
                    if (i == 0)
                    {
                        boolblank = true;
                    }
                    else
                    {
                        boolblank = false;
                    }
                    // Every element starts with ready state 1; trackBar1_ValueChanged leaves these
                    // states unchanged in this layout.
                    ul = new UControl(1, boolblank, i);
                    ul.标签 = eleName8[i];
                    // Setting Parent adds the control to flowLayoutPanel1.Controls, which is the
                    // same effect as the Controls.Add call in the other branch.
                    ul.Parent = flowLayoutPanel1;
                    ul.toolTip1.SetToolTip(ul.label1, classGFE.yaoshu8[i]);
                    ul.toolTip1.SetToolTip(ul.pictureBox1, classGFE.yaoshu8[i]);
                    ul.toolTip1.SetToolTip(ul, classGFE.yaoshu8[i]);
                    ul.MouseClick += new MouseEventHandler(ul_MouseClick);
                    ul.pictureBox1.MouseClick += new MouseEventHandler(ul_MouseClick);
                    ul.label1.MouseClick += new MouseEventHandler(ul_MouseClick);
                    uctorls[i] = ul;
                }
                label1.Text = classGFE.shiXiao8[trackBar1.Value];
                // Widens the slider to 100 pixels and moves button2 to its right. With the
                // designer Left of 50, the slider's Right is 150, button2 spans 160 to 180, and
                // the form becomes 195 pixels wide.
                trackBar1.Width =100;
                button2.Left = trackBar1.Right + 10;
                this.Width = button2.Right + 15;
            }
                
        }

        /// <summary>
        /// A change of the label's background color is used as a signal to refresh all element
        /// states for the current lead time. The null checks keep dataready and the shiXiao
        /// indexing from running before data is loaded.
        /// </summary>
        private void label1_BackColorChanged(object sender, EventArgs e)
        {
            // Unlike trackBar1_ValueChanged, this refresh does not check IsDiamond and always
            // indexes shiXiao by the slider position.
            if (classGFE.c.arryStations != null && classGFE.shiXiao != null)
            {
                // The same recomputation as a slider move, so callers can force a refresh after
                // editing values without moving the slider.
                int[] ax = dataready(classGFE.shiXiao[trackBar1.Value]);
                for (int i = 0; i < uctorls.Length; i++)
                {
                    uctorls[i].Isready = ax[i];
                }
            }
        }
    }
    /// <summary>
    /// 站点所有要素订正值的类
    /// </summary>
    public class editedForcasetResult
    {
        /// <summary>
        /// Compared by exact string equality against shiXiao entries in dataready to find the
        /// record for a lead time.
        /// </summary>
        public string ShiX;
        /// <summary>
        /// A value of 999.9f in any of these fields makes dataready treat that element as unedited;
        /// the field order matches dataready rows 0 to 20.
        /// </summary>
        public float temp;
        public float rh;
        //风向
        public float dd;
        public float ff;
        public float pres;
        public float prec;
        //总云
        public float totalCloud;
        public float lowCloud;
        public float Wea;
        public float visibility;
        public float Htemp;
        public float Ltemp;
        public float Hrh;
        public float Lrh;
        public float prec24;
        public float prec12;
        public float totalCloud12;
        public float lowCloud12;
        public float wea12;
        public float dd12;
        public float ff12;
        /// <summary>
        /// Description and Category are what a PropertyGrid shows as help text and grouping. Each
        /// setter writes straight to its field, so an edit made through a property and direct
        /// access to the field see the same value.
        /// </summary>
        [System.ComponentModel.Description("订正温度"), System.ComponentModel.Category("要素订正")]
        public float 温度
        {
            get { return temp; }
            set { temp = value; }
        }
        [System.ComponentModel.Description("订正相对湿度"), System.ComponentModel.Category("要素订正")]
        public float 相对湿度
        {
            get { return rh; }
            set { rh = value; }
        }
        [System.ComponentModel.Description("订正风向"), System.ComponentModel.Category("要素订正")]
        public float 风向
        {
            get { return dd; }
            set { dd = value; }
        }
        [System.ComponentModel.Description("订正风速"), System.ComponentModel.Category("要素订正")]
        public float 风速
        {
            get { return ff; }
            set { ff = value; }
        }
        [System.ComponentModel.Description("订正气压"), System.ComponentModel.Category("要素订正")]
        public float 气压
        {
            get { return pres; }
            set { pres = value; }
        }
        [System.ComponentModel.Description("订正降水量"), System.ComponentModel.Category("要素订正")]
        public float 降水量
        {
            get { return prec; }
            set { prec = value; }
        }
        [System.ComponentModel.Description("订正总云量"), System.ComponentModel.Category("要素订正")]
        public float 总云量
        {
            get { return totalCloud; }
            set { totalCloud = value; }
        }
        [System.ComponentModel.Description("订正低云量"), System.ComponentModel.Category("要素订正")]
        public float 低云量
        {
            get { return lowCloud; }
            set { lowCloud = value; }
        }
        [System.ComponentModel.Description("订正天气现象"), System.ComponentModel.Category("要素订正")]
        public float 天气现象
        {
            get { return Wea; }
            set { Wea = value; }
        }
        [System.ComponentModel.Description("订正能见度"), System.ComponentModel.Category("要素订正")]
        public float 能见度
        {
            get { return visibility; }
            set { visibility = value; }
        }
        [System.ComponentModel.Description("订正最高温度"), System.ComponentModel.Category("要素订正")]
        public float 最高温度
        {
            get { return Htemp; }
            set { Htemp = value; }
        }
        [System.ComponentModel.Description("订正最低温度"), System.ComponentModel.Category("要素订正")]
        public float 最低温度
        {
            get { return Ltemp; }
            set { Ltemp = value; }
        }
        [System.ComponentModel.Description("订正最大相对湿度"), System.ComponentModel.Category("要素订正")]
        public float 最大相对湿度
        {
            get { return Hrh; }
            set { Hrh = value; }
        }
        [System.ComponentModel.Description("订正最小相对湿度"), System.ComponentModel.Category("要素订正")]
        public float 最小相对湿度
        {
            get { return Lrh; }
            set { Lrh = value; }
        }
        [System.ComponentModel.Description("订正24小时累计降水量"), System.ComponentModel.Category("要素订正")]
        public float 累计降水量24
        {
            get { return prec24; }
            set { prec24 = value; }
        }
        [System.ComponentModel.Description("订正12小时累计降水量"), System.ComponentModel.Category("要素订正")]
        public float 累计降水量12
        {
            get { return prec12; }
            set { prec12 = value; }
        }
        [System.ComponentModel.Description("订正12小时总云量"), System.ComponentModel.Category("要素订正")]
        public float 总云量12
        {
            get { return totalCloud12; }
            set { totalCloud12 = value; }
        }
        [System.ComponentModel.Description("订正12小时低云量"), System.ComponentModel.Category("要素订正")]
        public float 低云量12
        {
            get { return lowCloud12; }
            set { lowCloud12 = value; }
        }
        [System.ComponentModel.Description("订正12小时天气现象"), System.ComponentModel.Category("要素订正")]
        public float 天气现象12
        {
            get { return wea12; }
            set { wea12 = value; }
        }
        [System.ComponentModel.Description("订正12小时风向"), System.ComponentModel.Category("要素订正")]
        public float 风向12
        {
            get { return dd12; }
            set { dd12 = value; }
        }
        [System.ComponentModel.Description("订正12小时风速"), System.ComponentModel.Category("要素订正")]
        public float 风速12
        {
            get { return ff12; }
            set { ff12 = value; }
        }
    }
    /// <summary>
    /// 站点所有要素值的类
    /// </summary>
    public class ForcasetResult
    {
        /// <summary>
        /// Same layout as editedForcasetResult, but this class holds the values before correction.
        /// </summary>
        public string ShiX;
        public float temp;
        public float rh;
        //风向
        public float dd;
        public float ff;
        public float pres;
        public float prec;
        //总云
        public float totalCloud;
        public float lowCloud;
        public float Wea;
        public float visibility;
        public float Htemp;
        public float Ltemp;
        public float Hrh;
        public float Lrh;
        public float prec24;
        public float prec12;
        public float totalCloud12;
        public float lowCloud12;
        public float wea12;
        public float dd12;
        public float ff12;
        /// <summary>
        /// These properties have getters only, so a PropertyGrid shows them read-only; the values
        /// can only be changed through the public fields.
        /// </summary>
        [System.ComponentModel.Description("温度"), System.ComponentModel.Category("订正前要素值")]
        public float 温度
        {
            get { return temp; }
        }
        [System.ComponentModel.Description("相对湿度"), System.ComponentModel.Category("订正前要素值")]
        public float 相对湿度
        {
            get { return rh; }
        }
        [System.ComponentModel.Description("风向"), System.ComponentModel.Category("订正前要素值")]
        public float 风向
        {
            get { return dd; }
        }
        [System.ComponentModel.Description("风速"), System.ComponentModel.Category("订正前要素值")]
        public float 风速
        {
            get { return ff; }
        }
        [System.ComponentModel.Description("气压"), System.ComponentModel.Category("订正前要素值")]
        public float 气压
        {
            get { return pres; }
        }
        [System.ComponentModel.Description("降水量"), System.ComponentModel.Category("订正前要素值")]
        public float 降水量
        {
            get { return prec; }
        }
        [System.ComponentModel.Description("总云量"), System.ComponentModel.Category("订正前要素值")]
        public float 总云量
        {
            get { return totalCloud; }
        }
        [System.ComponentModel.Description("低云量"), System.ComponentModel.Category("订正前要素值")]
        public float 低云量
        {
            get { return lowCloud; }
        }
        [System.ComponentModel.Description("天气现象"), System.ComponentModel.Category("订正前要素值")]
        public float 天气现象
        {
            get { return Wea; }
        }
        [System.ComponentModel.Description("能见度"), System.ComponentModel.Category("订正前要素值")]
        public float 能见度
        {
            get { return visibility; }
        }
        [System.ComponentModel.Description("最高温度"), System.ComponentModel.Category("订正前要素值")]
        public float 最高温度
        {
            get { return Htemp; }
        }
        [System.ComponentModel.Description("最低温度"), System.ComponentModel.Category("订正前要素值")]
        public float 最低温度
        {
            get { return Ltemp; }
        }
        [System.ComponentModel.Description("最大相对湿度"), System.ComponentModel.Category("订正前要素值")]
        public float 最大相对湿度
        {
            get { return Hrh; }
        }
        [System.ComponentModel.Description("最小相对湿度"), System.ComponentModel.Category("订正前要素值")]
        public float 最小相对湿度
        {
            get { return Lrh; }
        }
        [System.ComponentModel.Description("24小时累计降水量"), System.ComponentModel.Category("订正前要素值")]
        public float 累计降水量24
        {
            get { return prec24; }
        }
        [System.ComponentModel.Description("12小时累计降水量"), System.ComponentModel.Category("订正前要素值")]
        public float 累计降水量12
        {
            get { return prec12; }
        }
        [System.ComponentModel.Description("12小时总云量"), System.ComponentModel.Category("订正前要素值")]
        public float 总云量12
        {
            get { return totalCloud12; }
        }
        [System.ComponentModel.Description("12小时低云量"), System.ComponentModel.Category("订正前要素值")]
        public float 低云量12
        {
            get { return lowCloud12; }
        }
        [System.ComponentModel.Description("12小时天气现象"), System.ComponentModel.Category("订正前要素值")]
        public float 天气现象12
        {
            get { return wea12; }
        }
        [System.ComponentModel.Description("12小时风向"), System.ComponentModel.Category("订正前要素值")]
        public float 风向12
        {
            get { return dd12; }
        }
        [System.ComponentModel.Description("12小时风速"), System.ComponentModel.Category("订正前要素值")]
        public float 风速12
        {
            get { return ff12; }
        }
    }
    /// <summary>
    /// 站点信息
    /// </summary>
    public class StationInfo
    {
        /// <summary>
        /// Plain data record; dataready reads only Ysgs from the first station and eFcstrest from
        /// every station.
        /// </summary>
        public string ID;
        public string Name;
        public float Lon;
        public float Lat;
        public float Hig;
        public int Sxgs;
        /// <summary>
        /// dataready uses the first station's value as the row count of its flag table, so it must
        /// cover every element index.
        /// </summary>
        public int Ysgs;
        /// <summary>
        /// Values before correction, one record per lead time; dataready does not read them.
        /// </summary>
        public ForcasetResult[] FcstRest;//id时间要素
        /// <summary>
        /// Searched by ShiX in dataready; only the first record with a given lead time counts.
        /// </summary>
        public editedForcasetResult[] eFcstrest;
        public bool Selected;
    }
}
