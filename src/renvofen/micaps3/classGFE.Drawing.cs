/*
 * Handles this layer's dialog events and draws its station data on the OpenGL map. The linear
 * correction reads two values from frml and runs linecorrect for each station in the strip between
 * firstPoint and secondPoint. It rounds each result with intin5out4 or floatin5out4, writes it
 * through changeProperty and then redraws. DrawStation finds the current time step from consoleu
 * and draws each station's edited value for the selected element as text, a wind symbol or a
 * weather symbol, and it can also contour those values. County lookups test points against the
 * Countys polygons, SelectSingle picks a station by screen distance, and Confirmation2Graphics
 * numbers operations with a static counter shared by every classGFE instance.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using renvofen;
using graphicForecastEditor;
using System.Collections.Generic;
using System.IO;
using basic.OPENGL;
using basic.OPENGL.Entities;

namespace renvofen.micaps3
{
    /// <summary>
    /// 精细化预报订正平台图层
    /// </summary>
    public partial class classGFE : C_ChartBase, IInteractive
    {
        #region 事件
        /// <summary>
        /// Whenever the combo text changes, the number box and both text boxes of frmregionc are
        /// reset, so values typed for the previous choice are not carried over.
        /// </summary>
        private void comboBox1_TextChanged(object sender, System.EventArgs e)
        {
            this.frmregionc.numericUpDown1.Value = 0;
            this.frmregionc.textBox1.Text = "";
            this.frmregionc.textBox2.Text = "";
        }
        private void button3_Click(object sender, System.EventArgs e)
        {
            // ShowDialog blocks, so the setting below is read only after the config dialog closes
            // and reflects anything saved there.
            Frmconfig fg = new Frmconfig();
            fg.ShowDialog();
            this.cz.textBox1.Text = this.gefIni.ReadString("设置", "需插值输出站点文件", "");
            // If the key is absent, the default "" is used and File.Exists is false. The box then
            // turns red and cz.button2 stays disabled until an existing file is configured.
            bool bo = System.IO.File.Exists(this.cz.textBox1.Text);
            if (!bo)
            {
                this.cz.textBox1.ForeColor = Color.Red;
                this.cz.button2.Enabled = false;
            }
            else
            {
                this.cz.textBox1.ForeColor = Color.Green;
                this.cz.button2.Enabled = true;
            }
        }

        /// <summary>
        /// Unlike the save handler below, this handler calls neither conversion2 nor a map refresh
        /// before disposing the form passed as sender.
        /// </summary>
        private void 放弃返回ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((Form)sender).Dispose();
            z = null;
        }

        private void 保存返回ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The edited data is converted before the refresh so the map shows the saved values; the
            // zone editor is disposed only after that.
            dataconversion.conversion2(C_cityRes.YBDATA);
            map.GraphicsData.Refresh();
            ((Form)sender).Dispose();
            z = null;
        }

        /// <summary>
        /// Asks for confirmation only while selectfunc.awoked is true; otherwise the undo of every
        /// time step of the current element runs at once. The extra true argument selects the
        /// element-wide overload of cancel.
        /// </summary>
        private void linkLabel3_Click(object sender, EventArgs e)
        {
            if (selectfunc.awoked == true)
            {
                DialogResult dr = MessageBox.Show("是否撤销对" + consoleu.要素 + "所有时次的修改？", "精细化预报订正平台V1.0", MessageBoxButtons.OKCancel);
                if (dr == DialogResult.OK)
                {
                    cancel(consoleu.要素, true);
                }
            }
            else
            {
                cancel(consoleu.要素, true);
            }

        }

        /// <summary>
        /// Same confirm-then-cancel pattern as above, but the one-argument cancel undoes every
        /// element of the current time step.
        /// </summary>
        private void linkLabel2_Click(object sender, EventArgs e)
        {
            if (selectfunc.awoked == true)
            {
                DialogResult dr = MessageBox.Show("是否撤销对" + consoleu.时次 + "时次所有要素的修改？", "精细化预报订正平台V1.0", MessageBoxButtons.OKCancel);
                if (dr == DialogResult.OK)
                {
                    cancel(consoleu.时次);
                }
            }
            else
            {
                cancel(consoleu.时次);
            }
        }

        /// <summary>
        /// Narrowest undo: the two-argument cancel covers only the current time step and current
        /// element.
        /// </summary>
        private void linkLabel1_Click(object sender, EventArgs e)
        {
            if (selectfunc.awoked == true)
            {
                DialogResult dr = MessageBox.Show("是否撤销对" + consoleu.时次 + "时次" + consoleu.要素 + "的修改？", "精细化预报订正平台V1.0", MessageBoxButtons.OKCancel);
                if (dr == DialogResult.OK)
                {
                    cancel(consoleu.时次, consoleu.要素);
                }
            }
            else
            {
                cancel(consoleu.时次, consoleu.要素);
            }
        }

        /// <summary>
        /// Chooses the default rounding for the linear correction. Diamond (city) data gets
        /// radioButton2, which button1_Click maps to whole-number rounding. Grid stations get
        /// radioButton1, which maps to one-decimal rounding.
        /// </summary>
        private void frml_Load(object sender, EventArgs e)
        {
            if (c.IsDiamond == true)
            {
                this.frml.radioButton1.Checked = false;
                this.frml.radioButton2.Checked = true;
            }
            else
            {
                this.frml.radioButton1.Checked = true;
                this.frml.radioButton2.Checked = false;
            }
        }
        /// <summary>
        /// 线性订正
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Everything from parsing to drawing sits in one try. Any exception, whether from
            // float.Parse on a bad entry or from a later step, goes to the catch below, which
            // clears both boxes and reports an input-format error.
            try
            {
                //得到两个订正值
                float v1 = float.Parse(frml.textBox1.Text.Trim());
                float v2 = float.Parse(frml.textBox2.Text.Trim());
                //开始计算，对每个时次的要素值进行订正
                if (c.IsDiamond == true)
                {
                    // In diamond mode only the city stations in c.arrayStationscity are corrected;
                    // the grid branch below uses c.arryStations instead. The two branches differ
                    // only in which array of changeProperty receives the station.
                    foreach (cityFcastResult cityan in c.arrayStationscity)
                    {
                        float newValue = linecorrect(v1, v2, firstPoint.X, firstPoint.Y, secondPoint.X, secondPoint.Y, cityan.Lon, cityan.Lat);
                        // 9999.9f is the sentinel from linecorrect for stations outside the strip
                        // between the two chosen points. Those stations keep their current value.
                        if (newValue != 9999.9f)
                        {
                            //进行4舍5入
                            if (frml.radioButton1.Checked == true)
                            {
                                newValue = floatin5out4(newValue);
                            }
                            else
                            {
                                newValue = intin5out4(newValue);
                            }

                            //设置属性
                            StationInfo[] 格点站点信息 = new StationInfo[0];
                            cityFcastResult[] 城镇站点信息 = { cityan };
                            changeProperty(格点站点信息, 城镇站点信息, newValue.ToString(), 0, 0);
                        }
                    }
                    RedrawStation();
                }
                else
                {
                    foreach (StationInfo sa in c.arryStations)
                    {
                        float newValue = linecorrect(v1, v2, firstPoint.X, firstPoint.Y, secondPoint.X, secondPoint.Y, sa.Lon, sa.Lat);
                        if (newValue != 9999.9f)
                        {
                            //进行4舍5入
                            if (frml.radioButton1.Checked == true)
                            {
                                newValue = floatin5out4(newValue);
                            }
                            else
                            {
                                newValue = intin5out4(newValue);
                            }

                            //设置属性
                            StationInfo[] 格点站点信息 = { sa };
                            cityFcastResult[] 城镇站点信息 = new cityFcastResult[0];
                            changeProperty(格点站点信息, 城镇站点信息, newValue.ToString(), 0, 0);
                        }
                    }
                    RedrawStation();
                }
                // firstPoint and secondPoint hold lon/lat, since linecorrect compares them with
                // station Lon/Lat. They are converted with map.MemTY before the brown reference
                // line is drawn in view coordinates.
                using (GLGraphics gg = map.ViewWidget.glControl.GetGraphic())
                {
                    float x1, y1, x2, y2;
                    map.MemTY(firstPoint.X, firstPoint.Y, out x1, out y1);
                    map.MemTY(secondPoint.X, secondPoint.Y, out x2, out y2);
                    gg.DrawLine(Color.Brown, x1, y1, x2, y2, 2);
                    ((Control)map.ViewWidget).Refresh();
                }
            }
            catch
            {
                //提示修改格式不正确
                this.frml.textBox1.Text = "";
                this.frml.textBox2.Text = "";
                MessageBox.Show("输入的格式不正确，请重新输入！", "精细化预报订正平台V1.0", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion
        #region public方法
        /// <summary>
        /// 给定两个订正值，两个站点位置，和目标站点位置，求订正后的值
        /// </summary>
        /// <param name="inputV1"></param>
        /// <param name="inputV2"></param>
        /// <param name="firstLon"></param>
        /// <param name="firstLat"></param>
        /// <param name="secondLon"></param>
        /// <param name="secondLat"></param>
        /// <param name="stationLon"></param>
        /// <param name="stationLat"></param>
        /// <returns></returns>
        public float linecorrect(float inputV1, float inputV2, float firstLon, float firstLat, float secondLon, float secondLat, float stationLon, float stationLat)
        {
            // The result is a linear interpolation between inputV1 at the first point and inputV2
            // at the second, based on where the station lies along the segment. All distances are
            // Euclidean in raw lon/lat units.
            PointF firstPointA = new PointF(firstLon, firstLat);
            PointF secondPointA = new PointF(secondLon, secondLat);
            PointF testP = new PointF(stationLon, stationLat);
            // Each angle is taken with a different end point as first argument. Both must stay
            // below 1.5707, just under π/2, so only stations inside the strip bounded by the two
            // end points are corrected.
            double jiaoudu1 = angle(firstPointA, secondPointA, testP);
            double jiaoudu2 = angle(secondPointA, firstPointA, testP);
            //判断目标站点是否在直线内，不在则返回9999.9
            if (jiaoudu1 >= 1.5707 || jiaoudu2 >= 1.5707)
            {
                return 9999.9f;
            }
            //不考虑uv
            double d1 = dispoint2point(stationLon, stationLat, firstLon, firstLat);
            double d2 = dispoint2point(stationLon, stationLat, secondLon, secondLat);
            double d3 = dispoint2point(firstLon, firstLat, secondLon, secondLat);
            // d4 is used as the station's distance from the line, so sqrt(d1²−d4²) is the distance
            // along the line from the first point, and sqrt(d2²−d4²) the distance from the second
            // point.
            double d4 = disPoint2seam(firstLon, firstLat, secondLon, secondLat, stationLon, stationLat);
            float newValue;
            // Distance is measured from whichever end holds the smaller value, and the difference
            // is always added to that value. Example: first (0,0)=10, second (10,0)=20, station
            // (4,3): d1=5, d4=3, along=4, d3=10, so 4/10·10+10=14. If the values are swapped,
            // d2=√45, along=6, and 6/10·10+10=16.
            if (inputV1 < inputV2)
            {
                newValue = (float)(Math.Sqrt((d1 * d1 - d4 * d4)) / d3 * (inputV2 - inputV1) + inputV1);
            }
            else
            {
                // When inputV1 equals inputV2, this branch runs with a zero difference and returns
                // inputV2 for every station in the strip.
                newValue = (float)(Math.Sqrt((d2 * d2 - d4 * d4)) / d3 * (inputV1 - inputV2) + inputV2);
            }
            return newValue;
        }
        /// <summary>
        /// Plain Euclidean distance with no latitude scaling of longitude. For example, (0,0) to
        /// (3,4) gives 5.
        /// </summary>
        public static double dispoint2point(float lon1, float lat1, float lon2, float lat2)
        {
            return Math.Sqrt((lon1 - lon2) * (lon1 - lon2) + (lat1 - lat2) * (lat1 - lat2));
        }
        /// <summary>
        /// 整数的4舍5入
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private int intin5out4(float input)
        {
            // Rounds half away from zero: add or subtract 0.5 (written as ±5 on ten times the
            // value), then let the int cast truncate toward zero. 2.5→3, 2.4→2, -2.5→-3. Zero goes
            // to the else branch: -0.5 truncates to 0.
            if (input > 0)
            {
                return (int)((input * 10 + 5) / 10);
            }
            else
            {
                return (int)((input * 10 - 5) / 10);
            }
        }
        /// <summary>
        /// 浮点数的4舍5入
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private float floatin5out4(float input)
        {
            // Same half-away-from-zero rounding at one decimal: scale by 10, add or subtract 0.5,
            // truncate, then divide back. 1.26→13.1→13→1.3, and -1.26→-13.1→-13→-1.3.
            if (input > 0)
            {
                return (int)(input * 10 + 0.5) / 10f;
            }
            else
            {
                return (int)(input * 10 - 0.5) / 10f;
            }
        }
        #endregion
        #region 绘图函数
        public void DrawStation(GLGraphics pDC)
        {
            // Nothing is drawn until c is set. Even then, stations are drawn only for non-diamond
            // data with a non-null arryStations.
            if (c == null)
            {
                return;
            }
            //设置站点字体，颜色，笔
            Font myFont = new Font("宋体", property.符号大小, FontStyle.Bold);
            Pen graphpen = new Pen(Color.Blue);
            Brushs brush = new SolidBrushs(Color.Brown);
            //显示要素控制台
            if (this.consoleu == null && c.arryStations != null)
            {
                // The element console is created the first time grid stations are available. The
                // loop further down reads consoleu.时次 and consoleu.要素 directly.
                consoleu_show();

            }
            float[] qx0 = new float[0];
            float[] qy0 = new float[0];
            float[] q1 = new float[0];
            float x;
            float y;
            // qx0, qy0 and q1 are parallel arrays with one entry per drawn station: lon, lat and
            // the edited value used for contouring. They stay empty when this block is skipped.
            if (c.arryStations != null && (!c.IsDiamond))
            {
                pNode = c.arryStations;//生成盒子数组
                StationInfo[] pageNode;
                // With isdisplayAll set, the extra stations in c.needDisPlayStations are appended
                // after the normal ones. They are drawn and included in the contour arrays the
                // same way.
                if (this.isdisplayAll == true && c.needDisPlayStations != null)
                {
                    pageNode = new StationInfo[c.arryStations.Length + c.needDisPlayStations.Length];

                    for (int i = 0; i < c.arryStations.Length; i++)
                    {
                        pageNode[i] = c.arryStations[i];
                    }
                    for (int i = 0; i < c.needDisPlayStations.Length; i++)
                    {
                        pageNode[c.arryStations.Length + i] = c.needDisPlayStations[i];
                    }
                }
                else
                {
                    pageNode = c.arryStations;
                }
                int index = -1;
                //每页的盒子数组
                StationInfo[] nodeQ = new StationInfo[pageNode.Length];
                qx0 = new float[pageNode.Length];
                qy0 = new float[pageNode.Length];
                q1 = new float[pageNode.Length];
                if (editinfo != null)
                {
                    editinforefresh();
                }
                //设置要素显示控制台颜色的变化
                if (consoleu != null)
                {
                    // The console label is green when the current time step and element have been
                    // edited and red otherwise. It is recomputed on every draw.
                    if (isEdited(consoleu.时次, consoleu.要素))
                    {
                        this.UcontrolLabelColor = Color.Green;
                    }
                    else
                    {
                        this.UcontrolLabelColor = Color.Red;
                    }
                    this.consoleu.label1.BackColor = this.UcontrolLabelColor;

                }
                //找到当前的时次
                int sih = 0;
                // sih is the index of the console's time step in shiXiao and selects the entry in
                // both FcstRest and eFcstrest. If no entry matches, sih stays 0 and the first time
                // step is shown.
                for (int f = 0; f < shiXiao.Length; f++)
                {
                    if (shiXiao[f] == this.consoleu.时次)
                    {
                        sih = f;
                        break;
                    }
                }
                foreach (StationInfo s in pageNode)
                {
                    index++;//超号站的下标号
                    nodeQ[index] = s;//存储站点信息
                    qy0[index] = s.Lat;//存储y
                    qx0[index] = s.Lon;//存储x
                    // The 999.9 defaults are overwritten right away from fres. fres holds the
                    // unedited forecast; it is passed to StationdrawString only for comparison,
                    // while ysdata supplies the value that is drawn.
                    float temp = 999.9f;
                    float ysrh = 999.9f;
                    float ysqy = 999.9f;
                    float ysjs = 999.9f;
                    float ysdyl = 999.9f;
                    float yszyl = 999.9f;
                    float ysnjd = 999.9f;
                    float hTemp = 999.9f;
                    float lTemp = 999.9f;
                    float hrh = 999.9f;
                    float lrh = 999.9f;
                    float prec24 = 999.9f;
                    float prec12 = 999.9f;
                    float totalCloudC = 999.9f;
                    float LowCloudC = 999.9f;
                    ForcasetResult fres = s.FcstRest[sih];
                    temp = fres.temp;
                    ysrh = fres.rh;
                    ysjs = fres.prec;
                    ysqy = fres.pres;
                    ysdyl = fres.lowCloud;
                    yszyl = fres.totalCloud;
                    ysnjd = fres.visibility;
                    hTemp = fres.Htemp;
                    lTemp = fres.Ltemp;
                    hrh = fres.Hrh;
                    lrh = fres.Lrh;
                    prec24 = fres.prec24;
                    prec12 = fres.prec12;
                    totalCloudC = fres.totalCloud12;
                    LowCloudC = fres.lowCloud12;
                    // x and y are view coordinates from MemTY. pt keeps lon/lat but is replaced
                    // inside StationdrawString.
                    map.MemTY(s.Lon, s.Lat, out x, out y);
                    PointF pt = new PointF();
                    pt.X = s.Lon;
                    pt.Y = s.Lat;
                    // Dividing by map.zoomBL keeps the station dot, text offset and symbol size
                    // roughly constant on screen as the zoom changes.
                    float r = 2 / map.zoomBL;
                    editedForcasetResult ysdata = s.eFcstrest[sih];
                    float factor = property.符号大小 / 50;
                    switch (this.consoleu.要素)
                    {
                        // The weather code is stored as a float and converted through its string
                        // form, so it must be a whole number: 7f gives "7" and then 7. Cases that
                        // never assign q1 (weather, wind, visibility) leave that entry at the
                        // array default of 0.
                        case "天气":
                            if (ysdata.天气现象 != 999.9f)
                            {
                                this.DrawSymbolCF(pDC, x, y, int.Parse(ysdata.天气现象.ToString()), factor, graphpen);
                            }
                            pDC.FillEllipse(brush, x, y, r, r);
                            break;
                        case "12小时天气":
                            if (ysdata.天气现象12 != 999.9f)
                            {
                                this.DrawSymbolCF(pDC, x, y, int.Parse(ysdata.天气现象12.ToString()), factor, graphpen);
                            }
                            pDC.FillEllipse(brush, x, y, r, r);
                            break;
                        // Both wind elements draw the same barb, and only when both speed and
                        // direction are present.
                        case "风速":
                            if (ysdata.风速 != 999.9f && ysdata.风向 != 999.9f)
                            {
                                pDC.ShowWind(ysdata.风速, x, y, 1f, 1f, Color.Blue, ysdata.风向, true);
                            }
                            pDC.FillEllipse(brush, x, y, r, r);
                            break;
                        case "风向":
                            if (ysdata.风速 != 999.9f && ysdata.风向 != 999.9f)
                            {
                                pDC.ShowWind(ysdata.风速, x, y, 1f, 1f, Color.Blue, ysdata.风向, true);
                            }
                            pDC.FillEllipse(brush, x, y, r, r);
                            break;
                        // Temperature and relative humidity skip the 999.9 test. StationdrawString
                        // therefore also receives missing values, and draws them in black because
                        // its own check then fails.
                        case "温度":
                            this.StationdrawString(pDC, x, y, pt, ysdata.温度, temp, "温度", myFont);

                            pDC.FillEllipse(brush, x, y, r, r);
                            q1[index] = ysdata.温度;
                            break;
                        case "相对湿度":
                            this.StationdrawString(pDC, x, y, pt, ysdata.相对湿度, ysrh, "相对湿度", myFont);

                            pDC.FillEllipse(brush, x, y, r, r);
                            q1[index] = ysdata.相对湿度;
                            break;
                        case "12小时风速":
                            if (ysdata.风速12 != 999.9f && ysdata.风向12 != 999.9f)
                            {
                                pDC.ShowWind(ysdata.风速12, x, y, 1f, 1f, Color.Blue, ysdata.风向12, true);
                            }
                            pDC.FillEllipse(brush, x, y, r, r);
                            break;
                        case "12小时风向":
                            if (ysdata.风速12 != 999.9f && ysdata.风向12 != 999.9f)
                            {
                                pDC.ShowWind(ysdata.风速12, x, y, 1f, 1f, Color.Blue, ysdata.风向12, true);
                            }
                            pDC.FillEllipse(brush, x, y, r, r);
                            break;
                        case "降水量":
                            if (ysdata.降水量 != 999.9f)
                            {
                                this.StationdrawString(pDC, x, y, pt, ysdata.降水量, ysjs, "降水量", myFont);
                            }
                            pDC.FillEllipse(brush, x, y, r, r);
                            q1[index] = ysdata.降水量;
                            break;
                        case "气压":
                            if (ysdata.气压 != 999.9f)
                            {
                                this.StationdrawString(pDC, x, y, pt, ysdata.气压, ysqy, "气压", myFont);
                            }
                            pDC.FillEllipse(brush, x, y, r, r);
                            q1[index] = ysdata.气压;
                            break;
                        case "总云量":
                            if (ysdata.总云量 != 999.9f)
                            {
                                this.StationdrawString(pDC, x, y, pt, ysdata.总云量, yszyl, "总云量", myFont);
                            }
                            pDC.FillEllipse(brush, x, y, r, r);
                            q1[index] = ysdata.总云量;
                            break;
                        case "低云量":
                            if (ysdata.低云量 != 999.9f)
                            {
                                this.StationdrawString(pDC, x, y, pt, ysdata.低云量, ysdyl, "低云量", myFont);
                            }
                            pDC.FillEllipse(brush, x, y, r, r);
                            q1[index] = ysdata.低云量;
                            break;
                        case "能见度":
                            if (ysdata.能见度 != 999.9f)
                            {
                                this.StationdrawString(pDC, x, y, pt, ysdata.能见度, ysnjd, "能见度", myFont);
                            }
                            pDC.FillEllipse(brush, x, y, r, r);
                            break;
                        case "最低温度":
                            if (ysdata.最低温度 != 999.9f)
                            {
                                this.StationdrawString(pDC, x, y, pt, ysdata.最低温度, lTemp, "最低温度", myFont);
                            }
                            pDC.FillEllipse(brush, x, y, r, r);
                            q1[index] = ysdata.最低温度;
                            break;
                        case "最高温度":
                            if (ysdata.最高温度 != 999.9f)
                            {
                                this.StationdrawString(pDC, x, y, pt, ysdata.最高温度, hTemp, "最高温度", myFont);
                            }
                            pDC.FillEllipse(brush, x, y, r, r);
                            q1[index] = ysdata.最高温度;
                            break;
                        case "最大相对湿度":
                            if (ysdata.最大相对湿度 != 999.9f)
                            {
                                this.StationdrawString(pDC, x, y, pt, ysdata.最大相对湿度, hrh, "最大相对湿度", myFont);
                            }
                            pDC.FillEllipse(brush, x, y, r, r);
                            q1[index] = ysdata.最大相对湿度;
                            break;
                        case "最小相对湿度":
                            if (ysdata.最小相对湿度 != 999.9f)
                            {
                                this.StationdrawString(pDC, x, y, pt, ysdata.最小相对湿度, lrh, "最小相对湿度", myFont);
                            }
                            pDC.FillEllipse(brush, x, y, r, r);
                            q1[index] = ysdata.最小相对湿度;
                            break;
                        // For the accumulated and 12-hour elements, q1 is set before the
                        // missing-value test, so 999.9 can enter the contour input.
                        case "24小时降水":
                            q1[index] = ysdata.累计降水量24;
                            if (ysdata.累计降水量24 != 999.9f)
                            {
                                this.StationdrawString(pDC, x, y, pt, ysdata.累计降水量24, prec24, "24小时降水", myFont);
                            }
                            pDC.FillEllipse(brush, x, y, r, r);
                            break;
                        case "12小时降水":
                            q1[index] = ysdata.累计降水量12;
                            if (ysdata.累计降水量12 != 999.9f)
                            {
                                this.StationdrawString(pDC, x, y, pt, ysdata.累计降水量12, prec12, "12小时降水", myFont);
                            }
                            pDC.FillEllipse(brush, x, y, r, r);
                            break;
                        case "12小时总云量":
                            q1[index] = ysdata.总云量12;
                            if (ysdata.总云量12 != 999.9f)
                            {
                                this.StationdrawString(pDC, x, y, pt, ysdata.总云量12, totalCloudC, "12小时总云量", myFont);
                            }
                            pDC.FillEllipse(brush, x, y, r, r);
                            break;
                        case "12小时低云量":
                            q1[index] = ysdata.低云量12;
                            if (ysdata.低云量12 != 999.9f)
                            {
                                this.StationdrawString(pDC, x, y, pt, ysdata.低云量12, LowCloudC, "12小时低云量", myFont);
                            }
                            pDC.FillEllipse(brush, x, y, r, r);
                            break;
                        // An element name not listed here draws nothing for the station and marks
                        // its contour value as 999.9.
                        default:
                            q1[index] = 999.9f;
                            break;
                    }
                }
                //判断是否需要画等值线
                if (property.画等值线)
                {
                    float cntrInt;
                    float[] cntrVal;
                    int contno;
                    float spcval;
                    infoofisoline(q1, out cntrInt, out cntrVal, out contno, out spcval);
                    //调用画等值线的方法
                    isoline(qx0, qy0, q1, cntrVal, qx0.Length, 1, cntrInt, spcval, contno, pDC);
                }
                //加载线的操作记录
                redrawLines(Linesarr, pDC);
            }
            graphpen.Dispose();
            myFont.Dispose();

        }
        private void StationdrawString(GLGraphics pDc, float x, float y, PointF pt, float ys, float notedit, string ysName, Font myFont)
        {
            // The text is placed 3 view units divided by the zoom to the right of and beyond the
            // station. The incoming pt is ignored and overwritten.
            float newXLoc = 3f / map.zoomBL;
            float newYLoc = 3f / map.zoomBL;
            bool ischeck = false;
            pt.X = x + newXLoc;
            pt.Y = y + newYLoc;
            // Highlighting is considered only for a present value of the element shown in the
            // console. Each element has its own threshold for the gap between the original
            // (notedit) and edited (ys) values.
            if (ys != 999.9f && this.consoleu.要素 == ysName)
            {
                switch (ysName)
                {
                    case "降水量":
                        ischeck = Math.Abs(notedit - ys) >= 5 ? true : false;
                        break;
                    case "气压":
                        ischeck = Math.Abs(notedit - ys) >= 50 ? true : false;
                        break;
                    case "总云量":
                        ischeck = Math.Abs(notedit - ys) >= 30 ? true : false;
                        break;
                    case "低云量":
                        ischeck = Math.Abs(notedit - ys) >= 30 ? true : false;
                        break;
                    case "温度":
                        // Example: original temperature 20 and edited 24 differ by 4, which is at
                        // least 3, so the value is drawn in red. An original of 999.9 against any
                        // normal edit is always far enough apart to turn red.
                        ischeck = Math.Abs(notedit - ys) >= 3 ? true : false;
                        break;
                    case "相对湿度":
                        ischeck = Math.Abs(notedit - ys) >= 30 ? true : false;
                        break;
                    case "最低温度":
                        ischeck = Math.Abs(notedit - ys) >= 3 ? true : false;
                        break;
                    case "最高温度":
                        ischeck = Math.Abs(notedit - ys) >= 3 ? true : false;
                        break;
                    case "最大相对湿度":
                        ischeck = Math.Abs(notedit - ys) >= 30 ? true : false;
                        break;
                    case "最小相对湿度":
                        ischeck = Math.Abs(notedit - ys) >= 30 ? true : false;
                        break;
                    case "24小时降水":
                        ischeck = Math.Abs(notedit - ys) >= 25 ? true : false;
                        break;
                    case "12小时降水":
                        ischeck = Math.Abs(notedit - ys) >= 10 ? true : false;
                        break;
                    case "12小时总云量":
                        ischeck = Math.Abs(notedit - ys) >= 30 ? true : false;
                        break;
                    case "12小时低云量":
                        ischeck = Math.Abs(notedit - ys) >= 30 ? true : false;
                        break;
                    default:
                        ischeck = false;
                        break;
                }
            }
            if (ischeck == true)
            {
                // Precipitation elements print with the default float format; every other element
                // is fixed to one decimal with "0.0".
                if (this.consoleu.要素.Contains("降水"))
                {
                    pDc.DrawString(ys.ToString(), myFont, Color.Red, pt.X, pt.Y);
                }
                else
                {
                    pDc.DrawString(ys.ToString("0.0"), myFont, Color.Red, pt.X, pt.Y);
                }
            }
            else
            {
                if (this.consoleu.要素.Contains("降水"))
                {
                    pDc.DrawString(ys.ToString(), myFont, Color.Black, pt.X, pt.Y);
                }
                else
                {
                    pDc.DrawString(ys.ToString("0.0"), myFont, Color.Black, pt.X, pt.Y);
                }
            }

        }

        public void draw00(GLGraphics pDC, float bx, float by, float bl, Pen pen)
        {
            // dd scales with bl and inversely with zoom. The circle of side dd sits 2·dd to the
            // right of and dd away from the anchor point. The outline width is half the pen width.
            float dd = bl / map.zoomBL * 25;
            pDC.DrawEllipse(pen.Color, bx + 2 * dd, by - dd, dd, dd, pen.Width / 2);

        }

        public void draw01(GLGraphics pDC, float bx, float by, float bl, Pen pen)
        {
            float dd = bl / map.zoomBL * 25;
            pDC.DrawEllipse(pen.Color, bx + 2 * dd, by - dd, dd, dd, pen.Width / 2);
            // The outline is drawn first, then a pie from 0 to π radians is filled in the pen
            // colour over the same box.
            pDC.FillPie(new SolidBrushs(pen.Color), bx + 2 * dd, by - dd, dd, dd, 0, (float)Math.PI);
        }

        public void draw02(GLGraphics pDC, float bx, float by, float bl, Pen pen)
        {

            float dd = bl / map.zoomBL * 25;
            // Filled disc in the same box as draw00, with no outline.
            pDC.FillEllipse(new SolidBrushs(pen.Color), bx + 2 * dd, by - dd, dd, dd);
        }

        /// <summary>
        /// 画天气符号
        /// </summary>
        /// <param name="g"></param>
        /// <param name="bx"></param>
        /// <param name="by"></param>
        /// <param name="wea"></param>
        /// <param name="bl"></param>
        /// <param name="pen"></param>
        protected void DrawSymbolCF(GLGraphics g, float bx, float by, int wea, float bl, Pen pen)
        {
            // Codes 0–2 use the local circle drawings. Each other listed code passes its own
            // symbol number to DrawWeather or DrawWeatherI. Codes not listed (for example 11, 12,
            // 21–28 or above 30) draw nothing. The tests are separate ifs, but the codes are
            // distinct, so at most one branch runs.
            if (wea == 0)
            {
                //晴天
                this.draw00(g, bx, by, bl, pen);
            }
            if (wea == 1)
            {
                this.draw01(g, bx, by, bl, pen);
            }
            if (wea == 2)
            {
                this.draw02(g, bx, by, bl, pen);
            }
            if (wea == 3)
            {
                //雷阵雨
                g.DrawWeather(bx, by, 82, bl, pen.Color, (int)pen.Width);
            }
            if (wea == 4)
            {
                //雨夹雪
                g.DrawWeather(bx, by, 95, bl, pen.Color, (int)pen.Width);
            }
            if (wea == 5)
            {
                //阵雪
                g.DrawWeatherI(bx, by, 96, bl, pen.Color, (int)pen.Width);
            }
            if (wea == 6)
            {
                //阵雨
                g.DrawWeatherI(bx, by, 68, bl, pen.Color, (int)pen.Width);
            }
            if (wea == 7)
            {
                //雨
                g.DrawWeather(bx, by, 80, bl, pen.Color, (int)pen.Width);
            }
            if (wea == 8)
            {
                //小雨
                g.DrawWeather(bx, by, 61, bl, pen.Color, (int)pen.Width);
            }
            if (wea == 9)
            {
                //中雨
                g.DrawWeather(bx, by, 63, bl, pen.Color, (int)pen.Width);
            }
            if (wea == 10)
            {
                //大雨
                g.DrawWeather(bx, by, 65, bl, pen.Color, (int)pen.Width);
            }
            if (wea == 13)
            {
                //雪
                g.DrawWeather(bx, by, 83, bl, pen.Color, (int)pen.Width);
            }
            if (wea == 14)
            {
                //小雪
                g.DrawWeather(bx, by, 70, bl, pen.Color, (int)pen.Width);
            }
            if (wea == 15)
            {
                //中雪
                g.DrawWeather(bx, by, 71, bl, pen.Color, (int)pen.Width);
            }
            if (wea == 16)
            {
                //大雪
                g.DrawWeatherI(bx, by, 73, bl, pen.Color, (int)pen.Width);
            }
            if (wea == 17)
            {
                //暴雪
                g.DrawWeatherI(bx, by, 75, bl, pen.Color, (int)pen.Width);
            }
            if (wea == 18)
            {
                //雾
                g.DrawWeatherI(bx, by, 45, bl, pen.Color, (int)pen.Width);
            }
            if (wea == 19)
            {
                //冻雨
                g.DrawWeatherI(bx, by, 67, bl, pen.Color, (int)pen.Width);
            }
            if (wea == 20)
            {
                //沙尘暴
                g.DrawWeatherI(bx, by, 9, bl, pen.Color, (int)pen.Width);
            }
            if (wea == 29)
            {
                //雨凇
                g.DrawWeatherI(bx, by, 6, bl, pen.Color, (int)pen.Width);
            }
            if (wea == 30)
            {
                //霙
                g.DrawWeatherI(bx, by, 7, bl, pen.Color, (int)pen.Width);
            }
        }

        /// <summary>
        /// countyNames is null when Countys is null, and otherwise a list with one name per station
        /// inside each county. A county holding several stations therefore appears several times.
        /// </summary>
        private void SelectCounty(cityFcastResult[] cNode, out ArrayList countyNames)
        {
            countyNames = null;
            if (Countys == null)
            {
                return;
            }
            countyNames = new ArrayList();
            foreach (County cty in Countys)
            {
                if (cty != null)
                {
                    // The polygon stays in lon/lat here, matching station Lon/Lat. FindCounty and
                    // findcty below project to view coordinates instead.
                    PointF[] pts = new PointF[cty.pointNumber];

                    for (int jj = 0; jj < cty.pointNumber; jj++)//建立点集。
                    {
                        pts[jj].X = cty.lon[jj];
                        pts[jj].Y = cty.lat[jj];
                    }

                    foreach (cityFcastResult s in cNode)
                    {
                        PointF pt = new PointF();
                        pt.X = s.Lon;
                        pt.Y = s.Lat;
                        if (classGFE.IsInPolygon(pts, pt))
                        {
                            countyNames.Add(cty.countyName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as the overload above for grid stations, with the same repeated names and null
        /// result when Countys is null.
        /// </summary>
        private void SelectCounty(StationInfo[] pNode, out ArrayList countyNames)
        {
            countyNames = null;
            if (Countys == null)
            {
                return;
            }
            countyNames = new ArrayList();
            foreach (County cty in Countys)
            {
                if (cty != null)
                {
                    PointF[] pts = new PointF[cty.pointNumber];

                    for (int jj = 0; jj < cty.pointNumber; jj++)//建立点集。
                    {
                        pts[jj].X = cty.lon[jj];
                        pts[jj].Y = cty.lat[jj];
                    }

                    foreach (StationInfo s in pNode)
                    {
                        PointF pt = new PointF();
                        pt.X = s.Lon;
                        pt.Y = s.Lat;
                        if (classGFE.IsInPolygon(pts, pt))
                        {
                            countyNames.Add(cty.countyName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first station whose projected position is less than 1 view unit from the
        /// projected click point. If none is that close, it returns a new empty cityFcastResult
        /// rather than null.
        /// </summary>
        public cityFcastResult SelectSingle(float lon, float lat, cityFcastResult[] Stationarray)
        {
            float xs, ys, x0, y0;
            cityFcastResult result = new cityFcastResult();
            map.MemTY(lon, lat, out xs, out ys);
            foreach (cityFcastResult s in Stationarray)
            {
                map.MemTY(s.Lon, s.Lat, out x0, out y0);
                float k = (float)Math.Sqrt((xs - x0) * (xs - x0) + (ys - y0) * (ys - y0));
                if (k < 1)
                {
                    result = s;
                    return result;
                }
            }
            return result;
        }
        /// <summary>
        /// A null array gives null. Otherwise the first station within 1 view unit is marked
        /// Selected and returned, and a miss returns a fresh StationInfo, so callers must tell that
        /// apart from a real hit.
        /// </summary>
        public StationInfo SelectSingle(float lon, float lat, StationInfo[] Stationarray)
        {
            float xs, ys, x0, y0;
            if (Stationarray == null)
            {
                return null;
            }
            StationInfo result = new StationInfo();
            map.MemTY(lon, lat, out xs, out ys);
            foreach (StationInfo s in Stationarray)
            {
                map.MemTY(s.Lon, s.Lat, out x0, out y0);
                float k = (float)Math.Sqrt((xs - x0) * (xs - x0) + (ys - y0) * (ys - y0));
                if (k < 1)
                {
                    s.Selected = true;
                    result = s;
                    return result;
                }
            }
            return result;
        }

        /// <summary>
        /// ptest must be in view coordinates, because each county outline is projected with MemTY
        /// before the test. The first county whose region contains the point wins, and "" means no
        /// match or no counties.
        /// </summary>
        private string FindCounty(PointF ptest)
        {
            float x, y;
            if (Countys == null)
            {
                return "";
            }
            foreach (County cty in Countys)
            {
                if (cty != null)
                {
                    PointF[] pts = new PointF[cty.pointNumber];

                    for (int jj = 0; jj < cty.pointNumber; jj++)//建立点集。
                    {
                        map.MemTY(cty.lon[jj], cty.lat[jj], out x, out y);
                        pts[jj].X = x;
                        pts[jj].Y = y;
                    }

                    using (System.Drawing.Drawing2D.GraphicsPath blockPath = new System.Drawing.Drawing2D.GraphicsPath())
                    {
                        blockPath.AddPolygon(pts);
                        using (System.Drawing.Region region = new System.Drawing.Region(blockPath))
                        {
                            if (region.IsVisible(ptest))
                            {
                                return cty.countyName;
                            }
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Same search as FindCounty, but returns the County object, or null when nothing contains
        /// the point.
        /// </summary>
        private County findcty(PointF ptest)
        {
            float x, y;
            if (Countys == null)
            {
                return null;
            }
            foreach (County cty in Countys)
            {
                if (cty != null)
                {
                    PointF[] pts = new PointF[cty.pointNumber];

                    for (int jj = 0; jj < cty.pointNumber; jj++)//建立点集。
                    {
                        map.MemTY(cty.lon[jj], cty.lat[jj], out x, out y);
                        pts[jj].X = x;
                        pts[jj].Y = y;
                    }

                    using (System.Drawing.Drawing2D.GraphicsPath blockPath = new System.Drawing.Drawing2D.GraphicsPath())
                    {
                        blockPath.AddPolygon(pts);
                        using (System.Drawing.Region region = new System.Drawing.Region(blockPath))
                        {
                            if (region.IsVisible(ptest))
                            {
                                return cty;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 999 marks "no group found". When several counties share the name, the last one's group
        /// is used. Every county with that group is then collected.
        /// </summary>
        private Boolean FindGroup(string countyname, out ArrayList cts)
        {
            cts = new ArrayList();
            int group = 999;//defined one inexistence group.
            cts = new ArrayList();
            foreach (County cty in Countys)
            {
                if (cty != null && cty.countyName == countyname)
                {
                    group = cty.group;
                }

            }

            foreach (County cty in Countys)
            {
                if (cty != null && cty.group == group)
                {
                    cts.Add(cty);
                }
            }
            // If the name was not found, cts may still hold counties whose own group is 999, but
            // the method returns false.
            if (cts != null && cts.Count != 0 && group != 999)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 订正完成时发生此事件
        /// </summary>
        public event basic.Confirmation OperationCompleted;
        /// <summary>
        /// 作为被引用图层，向引用此图层的图层Q发出重绘命令。
        /// </summary>
        /// <param name="us0"></param>
        public void Confirmation2Graphics(UndoStruct us0)
        {
            // operationNo is static, so numbers increase across every classGFE instance. The event
            // is raised before the undo mark is stored, so handlers run before undoList holds the
            // new entry.
            classGFE.operationNo++;
            UndoStruct newus = new UndoStruct();
            newus.chartSerialNo = this.chartSerialNo;
            newus.operationNo = classGFE.operationNo;
            if (OperationCompleted != null)
            {
                OperationCompleted(newus);
            }


            // The mark pairs the referenced layer's serial and operation number from us0 with this
            // layer's new operation number.
            UndoStruct2 newmark = new UndoStruct2();
            newmark.subChartSerialNo = us0.chartSerialNo;
            newmark.subOperationNo = us0.operationNo;
            newmark.operationNo = classGFE.operationNo;
            undoList.Add(newmark);

        }
        /// <summary>
        /// 撤销操作
        /// </summary>
        /// <param name="us0"></param>
        public void Undo(UndoStruct us0)
        {
            if (us0.chartSerialNo != this.chartSerialNo && us0.operationNo != (cutList[cutList.Count - 1] as UndoStruct).operationNo)
            {
                return;
            }
        }
        /// <summary>
        /// 重写父类方法
        /// </summary>
        /// <returns></returns>
        public override string Description()
        {
            // Returns the description field as stored, with no formatting.
            return this.description;
        }



        #endregion
    }
}
