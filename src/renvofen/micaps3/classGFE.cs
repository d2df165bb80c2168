/*
 * Loads a forecast station file, a county boundary map and a region file, and draws the counties
 * filled by region colour plus the stations as two map layers. The constructor reads GFE.ini and,
 * unless a test format is already active, asks the user for a forecast file, which goes through
 * ReadFile. ReadFile reads the stations with the reader c, then resolves the station, base-map and
 * region paths from GFE.ini, parses the base map with readbasemap and loads or creates the region
 * file, and finally copies the results into the property object. Draw compares the property object
 * with the loaded paths, reloads whatever the user changed, and paints the layer selected by
 * z_order. AddLayer registers this same object once for the county fill layer and once for the
 * station layer.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using basic;
using renvofen.micaps3;
using System.Runtime.InteropServices;
using System.Text;
using graphicForecastEditor;

namespace renvofen.micaps3
{
    public partial class classGFE : C_ChartBase, IInteractive
    {
        #region 初始化数据
        /// <summary>
        /// Draw reads the z_order field, so this value selects which of the two layers registered
        /// in AddLayer a call paints.
        /// </summary>
        public override int Z_Order
        {
            get
            {
                return z_order;
            }
            set
            {
                z_order = value;
            }
        }
        /// <summary>
        /// Property object shown to the user; ReadFile writes the loaded paths into it and Draw
        /// watches it for edits.
        /// </summary>
        private C_GRAPHICFORECASTEDITOR_Property property;
        private graphicForecastEditor.consoleF consoleu;


        public editInfo editinfo;
        /// <summary>
        /// County polygons from the base map, one per district; Draw skips null slots.
        /// </summary>
        public County[] Countys;
        /// <summary>
        /// Absolute path of the region file currently applied; Draw compares it with property.分区文件
        /// to detect a change.
        /// </summary>
        public string strRegionPath;
        private string ctyNameInfo;
        public ArrayList item;
        public frmSingle frmsingle = null;
        public graphicForecastEditor.StationInfo sinfo;
        private regionCorrect frmregionc = null;
        private regionCorrect frmRegion = null;
        private ArrayList arraystation;

        public graphicForecastEditor.StationInfo[] pNode;
        public graphicForecastEditor.cityFcastResult[] interactiveNode8;
        public graphicForecastEditor.StationInfo[] interactiveNode;
        private graphicForecastEditor.frmcolor frmcolour;
        public int interactiveStations = 0;
        private PointF[] tempPoint = new PointF[0];
        private float sharX = 0.0f;
        private float sharY = 0.0f;
        public zsdz z = null;
        private PointF[] selectedenclose;
        /// <summary>
        /// Region colour palette from orderColor, indexed by County.group in Draw; static, so every
        /// instance shares it and each constructor overwrites it.
        /// </summary>
        public static Color[] paixucolor;
        private SelectFunc selectfunc;
        private bool isdisplayAll = false;
        private FormCZ cz = null;
        public static string[] shiXiao;
        private Color UcontrolLabelColor = new Color();
        /// <summary>
        /// Both entries start at -1, which the constructor sets explicitly.
        /// </summary>
        private int[] pointPosition = new int[2];

        public IniFile gefIni;
        private PointF firstPoint = new PointF();
        private PointF secondPoint = new PointF();
        private frmline frml;

        private System.Collections.ArrayList Linesarr = new System.Collections.ArrayList();
        public System.Collections.ArrayList cutList;

        /// <summary>
        /// Forecast file name without its folder, as cut out in ReadFile.
        /// </summary>
        public string OpenedFileName = "";
        public string BaseMapFileName = "";
        public string StationPath = "";
        /// <summary>
        /// Full forecast path kept so Draw can read it again with a fresh reader when the station
        /// file changes.
        /// </summary>
        public string forcastFile = ""; //文件路径
        public System.Collections.ArrayList items;

        private System.Collections.ArrayList addPoints = new System.Collections.ArrayList();
        private PointF[] tPoint = new PointF[0];
        private PointF[] temppoint1 = new PointF[0];
        private string[] ctyName = new string[0];
        private int[] ctyColors = new int[0];
        private graphicForecastEditor.addGroups ag = new graphicForecastEditor.addGroups();
        /// <summary>
        /// Starts with room for 100 entries; the list still grows past that.
        /// </summary>
        private System.Collections.ArrayList undoList = new System.Collections.ArrayList(100);

        private string description = "精细化预报订正平台";
        private frmSave frmsave;
        private graphicForecastEditor.StationInfo[] czStations = null;
        #endregion
        /// <summary>
        /// Builds the property object and reader before any file is read, because ReadFile, which
        /// may run from the dialog below, writes to both.
        /// </summary>
        public classGFE()
        {
            property = new C_GRAPHICFORECASTEDITOR_Property();
            property.cg = this;
            RegisteredName = "RENVOFEN_MICAPS3_GRAPHICFORECASTEDITOR";
            description = "精细化预报订正平台";
            item = new ArrayList(20);
            tempPoint = new PointF[0];
            pointPosition[0] = -1;
            pointPosition[1] = -1;
            paixucolor = orderColor();
            c = new graphicForecastEditor.ClassrffcReader();
            //read the global parameter
            gefIni = new IniFile(AppDomain.CurrentDomain.BaseDirectory + "modual\\graphicforecasteditor\\GFE.ini");
            // The file dialog is shown only while no test format is active; beforeDispose clears
            // the flag so the next instance asks again.
            if (!graphicforecasteditorTestFormat.HaveTestFormat)
            {
                try
                {
                    FrmCu frm = new FrmCu();
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog();
                    // The forecast list is read before the display-station list, so the reader
                    // already holds the forecast stations when readDisPlayStation runs.
                    if ((frm.listBox2.SelectedIndex > -1))
                    {
                        ReadFile(frm.listBox2.Items[frm.listBox2.SelectedIndex].ToString());
                    }
                    if ((frm.listBox1.SelectedIndex > -1))
                    {
                        c.readDisPlayStation(frm.listBox1.Items[frm.listBox1.SelectedIndex].ToString());
                    }
                }
                catch
                {
                    MessageBox.Show("载入文件错误，请检查中央台和本省预报文件是否正确！");
                }
            }
            deployPath = AppDomain.CurrentDomain.BaseDirectory + "modual\\graphicforecasteditor";
        }
        /// <summary>
        /// Resets the console's static counters before closing it, closes the helper windows, and
        /// clears the test-format flag so a later instance starts clean.
        /// </summary>
        public override void beforeDispose()
        {
            if (consoleu != null)
            {
                graphicForecastEditor.consoleF.num = 0;
                graphicForecastEditor.consoleF.trvalue = 0;
                consoleu.Close();
            }
            if (c != null)
            {
                c = null;
            }
            if (frmcolour != null)
            {
                frmcolour.Close();
            }
            if (ag != null)
            {
                ag.Close();
            }
            if (editinfo != null)
            {
                editinfo.Dispose();
            }
            if (czStations != null)
            {
                czStations = null;
            }
            graphicforecasteditorTestFormat.HaveTestFormat = false;
        }
        #region 重要方法
        /// <summary>
        /// Returns "sucess" when everything loaded; the failure paths return either "EXIT" or
        /// "Exit" after showing a message.
        /// </summary>
        public override string ReadFile(string fileName)
        {
            // LastIndexOfAny gives -1 when there is no separator, so +1 keeps the whole string;
            // for "d:\\fc\\a.txt" the result is "a.txt".
            OpenedFileName = fileName.Substring(fileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            // Once Draw has switched the region file, later calls skip re-reading the stations and
            // only reload the map and region data.
            if (changeRegionFilePath == false)
            {
                forcastFile = fileName;
                c.ReadStationA(fileName);
                // Only the station format needs stations here; the diamond (city) format instead
                // takes its forecast period from its first city entry.
                if (c.IsDiamond == false)
                {
                    if (c.arryStations == null||c.arryStations.Length==0)
                    {
                        MessageBox.Show("未读取任何一个站点信息，可能是站点信息文件出错！");
                        return "EXIT";
                    }
                }
                if( c.IsDiamond==true&&c!=null)
                {
                    shiXiao8[0] = c.arrayStationscity[0].SHIXIAO;
                }
                
            }
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "modual\\graphicforecasteditor\\GFE.ini") == false)
            {
                MessageBox.Show(AppDomain.CurrentDomain.BaseDirectory + "modual\\graphicforecasteditor\\GFE.ini不存在，平台将强行退出！", "精细化预报订正平台V1.0", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return "Exit";
            }
            //read the stationPath

            string stationPath = gefIni.ReadString("设置", "站点信息文件", "");
            // Paths in GFE.ini that are not rooted (no drive letter or leading separator) are taken
            // as relative to the plug-in folder. Values of two characters or fewer are left
            // unchanged and then fail the existence check.
            if ((stationPath != null) && (stationPath.Length > 2) && !Path.IsPathRooted(stationPath))
            {
                stationPath = AppDomain.CurrentDomain.BaseDirectory + "modual\\graphicforecasteditor\\" + stationPath;
            }
            // The station path is only checked for existence here; when it is missing the settings
            // window opens and loading stops.
            if ((System.IO.File.Exists(stationPath) == false))
            {
                MessageBox.Show(stationPath + "不存在，可能您的设置有误，设置窗口将被启动！", "精细化预报订正平台V1.0", MessageBoxButtons.OK);
                Frmconfig frm1 = new Frmconfig();
                frm1.ShowDialog();
                return "Exit";
            }

            //read the basemapPath and basemap counties
            string tempfilename;
            tempfilename = gefIni.ReadString("设置", "地理信息文件", "");
            if ((tempfilename != null) && (tempfilename.Length > 2) && !Path.IsPathRooted(tempfilename))
            {
                tempfilename = AppDomain.CurrentDomain.BaseDirectory + "modual\\graphicforecasteditor\\" + tempfilename;
            }
            if ((File.Exists(tempfilename) == false))
            {
                MessageBox.Show("地理信息文件:" + tempfilename + "不存在或设置不正确,设置窗体将被启动！", "经细化预报订正平台V1.0", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Frmconfig frm2 = new Frmconfig();
                frm2.ShowDialog();
                return "Exit";
            }
            else
            {
                // The base map sets Countys first, because creating a missing region file below
                // numbers the regions from it.
                Countys = this.readbasemap(tempfilename);
                BaseMapFileName = tempfilename;
                // Setting this together with BaseMapFileName keeps Draw from parsing the same base
                // map a second time.
                property.底图文件 = tempfilename;
            }
            //read the regionPath   and regionpath counties
            strRegionPath = gefIni.ReadString("设置", "面订正分区文件", "");
            if (strRegionPath != null && strRegionPath.Length > 2 && !Path.IsPathRooted(strRegionPath))
            {
                strRegionPath = AppDomain.CurrentDomain.BaseDirectory + "modual\\graphicforecasteditor\\" + strRegionPath;
            }

            if ((System.IO.File.Exists(strRegionPath) == false))
            {
                DialogResult a = MessageBox.Show("默认分区文件不存在，是否自动创建分区文件:" + strRegionPath + "?", "精细化预报订正平台1.0", MessageBoxButtons.YesNo);
                if ((a == DialogResult.Yes))
                {
                    // The generated file gives each district its own region, with region j holding
                    // district j and using colour j.
                    IniFile tempfileini = new IniFile(strRegionPath);
                    tempfileini.WriteInt("面订正分区信息", "总区数", Countys.Length);
                    tempfileini.WriteInt("面订正分区信息", "行政区总数", Countys.Length);
                    // A base map that lists fewer districts than its count leaves null slots at the
                    // end, which get no region.
                    for (int j = 1; j <= Countys.Length && Countys[j - 1] != null; j++)
                    {
                        Countys[j - 1].group = j;
                        tempfileini.WriteInt(j + "区", "行政区数", 1);
                        tempfileini.WriteInt(j + "区", "颜色", j);
                        tempfileini.WriteString(j + "区", "行政区1", Countys[j - 1].countyName);
                    }
                }
                else
                {
                    // Declining leaves haveReadFile false, so Draw paints no county fill.
                    haveReadFile = false;
                    return "EXIT";
                }
            }
            else
            {
                // The base-map path was already checked above, so this branch normally goes
                // straight to rereadini.
                if (System.IO.File.Exists(tempfilename) == false)
                {
                    MessageBox.Show("地理信息文件:" + tempfilename + "仍然不存在或设置不正确,系统将强行退出!", "经细化预报订正平台V1.0", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "EXIT";
                }
                else
                {
                    this.rereadini(strRegionPath);
                }
            }


            RegionFile = strRegionPath;
            property.底图文件 = tempfilename;
            property.分区文件 = RegionFile;
            property.起报时间 = c.ForecastDt;
            // Setting StationPath and property.站点文件 to the same value keeps Draw from treating the
            // station file as changed straight after a load.
            property.站点文件 = c.stpath;
            StationPath = c.stpath;
            property.预报来源 = c.proviceName;
            if (c.IsDiamond)
            {
                property.描述 = "Micaps第8类数据";
            }
            else
            {
                property.描述 = c.Discr;
            }

            property.产品类别 = c.product;
            property.cg.SetDescription(c.proviceName + "预报文件:" + fileName);
            haveReadFile = true;



            return "sucess"; //返回真值说明读取文件正常
        }
        /// <summary>
        /// Parses the base map and also stores the array in the Countys field. Blank lines are
        /// skipped; the first line is ignored; the second gives the district count and sizes the
        /// array. Each district then takes a name line, a point-count line and that many "lon lat"
        /// lines, so a district with 3 points uses 5 non-blank lines.
        /// </summary>
        private County[] readbasemap(string tempfilename)
        {


            string[] s = { " " };
            bool flag = false;
            bool flag_p = false;
            int jj = 0;
            County cty = new County();

            // num starts at -1 and is incremented before each store, so the first finished
            // district lands at index 0.
            int num = -1;
            using (System.IO.StreamReader sr = new System.IO.StreamReader(System.IO.File.OpenRead(tempfilename), Encoding.Default))
            {
                string street;
                int cursor = 0;

                while ((street = sr.ReadLine()) != null)
                {
                    if (street.Trim() != "")
                    {
                        cursor++;
                        if (cursor == 1)
                        {
                            street.Trim();
                        }
                        if (cursor == 2)
                        {
                            int num1 = int.Parse(street.Trim());
                            Countys = new County[num1];
                        }
                        // The two flags track the stage inside a district: both false expects a
                        // name, flag alone expects the point count, and flag_p expects
                        // coordinates.
                        if (((flag == false) && (flag_p == false)) && ((cursor != 1) && (cursor != 2)))//读入每个行政区的名称
                        {
                            ctyNameInfo = street;
                            flag = true;
                            cty = new County();
                            cty.countyName = (street).Trim();
                        }
                        else if (flag_p == false && flag != false && cursor != 1)//第二步进入的-表明读填了行政区的名称，读行政区的点数
                        {
                            cty.pointNumber = int.Parse(street.Trim());
                            cty.lat = new float[cty.pointNumber];
                            cty.lon = new float[cty.pointNumber];
                            flag_p = true;
                        }
                        else if (flag_p == true) //第三步,如果读完行政区的点数，读行政区单个点的信息
                        {
                            if (flag && (cursor != 1))
                            {
                                jj++;  //如果指针到了一个点的信息行
                                // Coordinates may be separated by any number of spaces, since
                                // empty entries are dropped; longitude comes first.
                                string[] str1 = (street).Trim().Split(s, StringSplitOptions.RemoveEmptyEntries);
                                cty.lon[jj - 1] = float.Parse(str1[0].Trim());
                                cty.lat[jj - 1] = float.Parse(str1[1].Trim());
                                int n = cty.pointNumber;
                                // After the last point the flags and jj are reset so the next line
                                // is read as a new district name.
                                if (jj == n)
                                {
                                    flag = false;
                                    flag_p = false;
                                    jj = 0;
                                    num++;
                                    Countys[num] = cty;
                                }
                            }
                        }
                    }

                }
            }
            return Countys;
        }
        public override void Draw(GLGraphics pDC)
        {
            // A region file chosen in the property grid is picked up on the next draw. Only rooted
            // (absolute) paths are accepted, and changeRegionFilePath is set so later ReadFile calls
            // keep this region file and skip re-reading the forecast.
            if ((property.分区文件 != null) && ((property.分区文件 != strRegionPath) && Path.IsPathRooted(property.分区文件) && (property.分区文件.Trim() != "")))
            {
                strRegionPath = property.分区文件;
                changeRegionFilePath = true;
                rereadini(strRegionPath);
            }
            // Any base-map path that differs from the loaded one is parsed again, without the
            // rooted-path check applied to region files.
            if (((property.底图文件 != null) && (property.底图文件 != BaseMapFileName)))
            {
                Countys = readbasemap(property.底图文件);
                BaseMapFileName = property.底图文件;
            }

            // A changed station file is saved to GFE.ini and the forecast is read again, once, with
            // a fresh reader.
            if (((property.站点文件 != null) && (StationPath != property.站点文件)))
            {
                StationPath = property.站点文件;
                IniFile ini = new IniFile(AppDomain.CurrentDomain.BaseDirectory + "modual\\graphicforecasteditor\\GFE.ini");
                ini.WriteString("设置", "站点信息文件", property.站点文件);
                c = new graphicForecastEditor.ClassrffcReader();
                c.ReadStationA(forcastFile);
            }
            float lon, lat, cx = 0, cy = 0;

            // The fill layer needs a successful ReadFile and a parsed base map; each polygon is
            // projected to screen coordinates with map.MemTY.
            if (z_order == 50 && haveReadFile == true &&Countys!=null)
            {

                foreach (County cty in Countys)
                {
                    if (cty != null)
                    {
                        PointF[] tempPoint = new PointF[cty.pointNumber];
                        for (int j = 0; j < cty.pointNumber; j++)
                        {
                            lon = cty.lon[j];
                            lat = cty.lat[j];
                            map.MemTY(lon, lat, out cx, out cy);
                            tempPoint[j].X = cx;
                            tempPoint[j].Y = cy;
                        }
                        int colorNum;
                        // Region numbers index the palette returned by orderColor. Groups above
                        // 139 wrap, e.g. group 150 uses colour 11 and group 278 uses colour 0.
                        // Group 139 itself is used unwrapped, so the palette needs at least 140
                        // entries.
                        if (cty.group > 139)
                        {
                            colorNum = cty.group % 139;
                        }
                        else
                        {
                            colorNum = cty.group;
                        }
                        basic.OPENGL.Entities.Brushs pbrush = new basic.OPENGL.Entities.SolidBrushs(paixucolor[colorNum]);
                        pDC.FillPolygon(pbrush, tempPoint);

                        // The outline is drawn after the fill so district borders stay visible on
                        // top of the colour.
                        pDC.DrawPolygon(Color.Gray, tempPoint);
                    }
                }
            }

            // The station layer is painted by DrawStation and does not depend on haveReadFile.
            if (z_order == 81)
            {
                this.DrawStation(pDC);
            }
        }
        /// <summary>
        /// The same object is added twice; Draw does layer work only when z_order is 81 or 50, the
        /// two values used here.
        /// </summary>
        public override void AddLayer(ArrayList list)
        {
            LayerZOrder l = new LayerZOrder();
            l.obj = this; l.zOrder = 81;
            list.Add(l);
            
            LayerZOrder getlayerzorder = new LayerZOrder();
            getlayerzorder.obj = this;
            getlayerzorder.zOrder = 50;
            list.Add(getlayerzorder);
        }
        /// <summary>
        /// Native routine that takes coordinate and value arrays and returns a pointer to a float
        /// buffer allocated on the native side.
        /// </summary>
        [DllImport("micapsBaseA.dll", EntryPoint = "SanJiao", CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe float* SanJiao(float[] xx, float[] yy, float[] zz, float[] anaVals, int jj,int autoAna,float startV, float fJianju, int lineNum);
        /// <summary>
        /// Takes a float pointer from the native library; it is declared next to SanJiao and
        /// ReadMicapsData1, which both return such pointers.
        /// </summary>
        [DllImport("micapsBaseA.dll", EntryPoint = "freecPointer", CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe void freecPointer(float* anaValue);
        /// <summary>
        /// The file name is marshalled as an ANSI string, and the result is a raw float pointer, so
        /// callers need unsafe code to read it.
        /// </summary>
        [DllImport("micapsBaseA.dll", EntryPoint = "ReadMicapsData1", CallingConvention = CallingConvention.StdCall,CharSet=CharSet.Ansi)]
        public static extern unsafe float* ReadMicapsData1(string filename);
        
        #endregion
    }
}
