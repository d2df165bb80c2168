/*
 * Fills shared forecast data that the chart editor draws from. ReadSurfaceFile copies rows of a
 * data file, 26 floats per station, into one layer of the static C_cityRes.FCST_DM table.
 * getequationmodulus loads A/B coefficient pairs for one station and element into the static
 * C_cityRes equation arrays. czButton2_click reads a town station list and gives each town one of
 * two forecasts from c.arryStations: that of a forecast station at the same point, or an
 * inverse-squared-distance blend of stations within 2 degrees, with a height term added to
 * temperatures. The PointF helpers pick extreme points of a coordinate set, and MousePool is a
 * static point buffer shared by every instance.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using graphicForecastEditor;
namespace renvofen.micaps3
{
    public partial class classGFE : C_ChartBase, IInteractive
    {
        #region class functions and commands
        protected static int z_order = 10001;

        /// <summary>
        /// 读预报要素表格模式文件
        /// </summary>
        /// <param name="filename">字段文件名</param>
        /// <returns></returns>
        public string ReadSurfaceFile(string filename,int skiii)
        {
            // The unsafe block is needed because ReadMicapsData1 hands back a raw float pointer
            // that is indexed directly below.
            unsafe
            {
                // Every slot of layer skiii, for each group i and each of its stations, is reset
                // to 9999 in all fields first. Stations the file does not list keep 9999 after
                // this method returns, and so does every station when the file cannot be read.
                for(int i=0;i<graphicForecastEditor.C_cityRes.climatesimilitudenum;i++)
                {
                        for(int j=0;j<graphicForecastEditor.C_cityRes.climatesimilitudestationnum[i];j++)
                        {
                            // A new S_DM is stored before its fields are set, so no value from an
                            // earlier read of this layer survives.
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii,i,j]=new graphicForecastEditor.C_cityRes.S_DM();
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii, i, j].JD =9999;
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii, i, j].WD =9999;
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii, i, j].HB =9999;
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii, i, j].LEV =9999;
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii, i, j].N=9999;
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii, i, j].DD=9999;
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii, i, j].FF=9999;
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii, i, j].PPP=9999;
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii, i, j].P3=9999;
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii, i, j].WI1=9999;
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii, i, j].WI2=9999;
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii, i, j].R6=9999;
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii, i, j].CL=9999;
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii, i, j].NH=9999;
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii, i, j].H=9999;
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii, i, j].TD=9999;
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii, i, j].VV=9999;
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii, i, j].WW=9999;
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii, i, j].TT=9999;
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii, i, j].CM=9999;
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii, i, j].CH=9999;
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii, i, j].CX=9999;
                            graphicForecastEditor.C_cityRes.FCST_DM[skiii, i, j].CS=9999;
                        
                        }
                }
                // The file name and type 1 are recorded on the chart before the read, so they
                // change even when the read below fails.
                this.cb_filename = filename;
                this.cb_fileType = 1;
          
                
                // In the returned buffer vs[4] is the row count and rows start at vs[5], 26 floats
                // each; vs[0] to vs[3] are not read here, and the buffer is released with
                // freecPointer.
                float* vs = ReadMicapsData1(filename);

                // A null buffer returns the same "success" as a full read, so the result cannot
                // tell the two apart; the layer then holds only the 9999 values set above.
                if (vs == null)//文件打开失败
                {
                    return "success";
                }

                int n=(int)(*(vs+4));//总行数
                // With zero or negative rows a message is shown unless GlobalRes.noMessageBox is
                // set, the buffer is freed, and "success" is still returned.
                if (n<= 0)
                {
                    if (!GlobalRes.noMessageBox)
                    {
                        MessageBox.Show(filename + "文件中没有有效数据");
                    }
                    freecPointer(vs);
                    return "success";

                }
                //0-4为辅助数据信息，之后每26个为一个气象台站数据信息，
                for (int i = 0; i < n; i++)
                {
                    // Each file row is matched against every station of every group with no early
                    // exit. A station that appears in several groups gets the row in each, and
                    // when an ID occurs twice in the file the later row overwrites the earlier
                    // one.
                    for (int j = 0; j < graphicForecastEditor.C_cityRes.climatesimilitudenum; j++)
                    {
                        for (int k = 0; k < graphicForecastEditor.C_cityRes.climatesimilitudestationnum[j]; k++)
                        { 
                                // The row's first float is truncated to int and compared with the
                                // table ID converted to float. For row i=2 the ID sits at vs[57],
                                // JD at vs[58] and CS at vs[80], and offsets 24 and 25 of each row
                                // are never read.
                                if((int)vs[5+i*26]==Convert.ToSingle(graphicForecastEditor.C_cityRes.forecaststationID[j,k]))
                            {
                                // JD, WD, P3, R6, TD, VV and TT are assigned without a cast. The
                                // other fields go through an int cast, which truncates toward
                                // zero, so 2.7 becomes 2 and -2.7 becomes -2.
                                graphicForecastEditor.C_cityRes.FCST_DM[skiii, j,k].JD = vs[5 + i * 26 + 1];
                                graphicForecastEditor.C_cityRes.FCST_DM[skiii, j, k].WD = vs[5 + i * 26 + 2];
                                graphicForecastEditor.C_cityRes.FCST_DM[skiii, j, k].HB = (int)vs[5 + i * 26 + 3];
                                graphicForecastEditor.C_cityRes.FCST_DM[skiii, j, k].LEV = (int)vs[5 + i * 26 + 4];
                                graphicForecastEditor.C_cityRes.FCST_DM[skiii, j, k].N = (int)vs[5+ i * 26 + 5];
                                graphicForecastEditor.C_cityRes.FCST_DM[skiii, j, k].DD = (int)vs[5+ i * 26 + 6];
                                graphicForecastEditor.C_cityRes.FCST_DM[skiii, j, k].FF = (int)vs[5+ i * 26 + 7];
                                graphicForecastEditor.C_cityRes.FCST_DM[skiii, j, k].PPP = (int)vs[5+ i * 26 + 8];
                                graphicForecastEditor.C_cityRes.FCST_DM[skiii, j, k].P3 = vs[5 + i * 26 + 9];
                                graphicForecastEditor.C_cityRes.FCST_DM[skiii, j, k].WI1 = (int)vs[5 + i * 26 + 10];
                                graphicForecastEditor.C_cityRes.FCST_DM[skiii, j, k].WI2 = (int)vs[5 + i * 26 + 11];
                                graphicForecastEditor.C_cityRes.FCST_DM[skiii, j, k].R6 = vs[5 + i * 26 + 12];
                                graphicForecastEditor.C_cityRes.FCST_DM[skiii, j, k].CL = (int)vs[5 + i * 26 + 13];
                                graphicForecastEditor.C_cityRes.FCST_DM[skiii, j, k].NH = (int)vs[5 + i * 26 + 14];
                                graphicForecastEditor.C_cityRes.FCST_DM[skiii, j, k].H = (int)vs[5 + i * 26 + 15];
                                graphicForecastEditor.C_cityRes.FCST_DM[skiii, j, k].TD = vs[5+ i * 26 + 16];
                                graphicForecastEditor.C_cityRes.FCST_DM[skiii, j, k].VV = vs[5 + i * 26 + 17];
                                graphicForecastEditor.C_cityRes.FCST_DM[skiii, j, k].WW = (int)vs[5+ i * 26 + 18];
                                graphicForecastEditor.C_cityRes.FCST_DM[skiii, j, k].TT = vs[5 + i * 26 + 19];
                                graphicForecastEditor.C_cityRes.FCST_DM[skiii, j, k].CM = (int)vs[5 + i * 26 + 20];
                                graphicForecastEditor.C_cityRes.FCST_DM[skiii, j, k].CH = (int)vs[5+ i * 26 + 21];
                                graphicForecastEditor.C_cityRes.FCST_DM[skiii, j, k].CX = (int)vs[5 + i * 26 + 22];
                                graphicForecastEditor.C_cityRes.FCST_DM[skiii, j, k].CS = (int)vs[5+ i * 26 + 23];
                            }
                        }
                    }
                }

                // The buffer is freed only after the last read of vs; moving this call earlier
                // would read released memory.
                freecPointer(vs);

                return "success";
            }
        }
        #endregion


        
        private static Boolean haveReadFile=false;
        public static String RegionFile = "无";
        private static bool changeRegionFilePath = false;
        /// <summary>
        /// One reader is shared by all instances. czButton2_click reads c.arryStations and each
        /// entry's eFcstrest, so these must be filled before that handler runs.
        /// </summary>
        public static ClassrffcReader c = new ClassrffcReader();
        public static int colorindex = 999;
        public static string[] shiXiao8 = new string[1];
        /// <summary>
        /// Each name's position is its index, so inserting or reordering names shifts every later
        /// index.
        /// </summary>
        public static string[] yaoShu=new string[] { "温度", "相对湿度","风向", "风速", "气压",
                                            "降水量", "总云量", "低云量", "天气", "能见度",
                                             "最高温度", "最低温度", "最大相对湿度", "最小相对湿度", "24小时降水",
                                            "12小时降水", "12小时总云量", "12小时低云量", "12小时天气", "12小时风向",
                                            "12小时风速" };
        /// <summary>
        /// Eight names: the first four cover the earlier 12 hours and the last four the later 12
        /// hours, each as weather, wind direction, wind speed and temperature.
        /// </summary>
        public static string[] yaoshu8 = new string[] { "前12小时天气", "前12小时风向", "前12小时风速", "前12小时温度", 
            "后12小时天气", "后12小时风向", "后12小时风速", "后12小时温度" };
        /// <summary>
        /// 求订正方程系数。
        /// </summary>
        /// <param name="iii"></param>
        /// <param name="jjj"></param>
        /// <param name="kkk"></param>
        /// <returns></returns>
        public string getequationmodulus(int iii, int jjj, int kkk)
        {
            StreamReader equationfile=null;
            string equationfilename="";
            string[] kinds = { "tt", "uu", "ff", "tm", "um" };
            int kk=0;
            // kkk selects the prefix and must be 0 to 4; any other value throws
            // IndexOutOfRangeException here, before any file is opened. No separator is inserted,
            // so kkk=2 and ID 57494 give correlativeequationpath directly followed by ff57494.txt.
            equationfilename = graphicForecastEditor.C_cityRes.correlativeequationpath  +kinds[kkk] ;
            equationfilename=equationfilename+ graphicForecastEditor.C_cityRes.forecaststationID[iii, jjj] + ".txt";
            // Every failure to open is turned into the returned text "<path> Not Exist" rather
            // than an exception, so callers must compare the result with "success".
            try
            {
                equationfile = new StreamReader(File.OpenRead(equationfilename));
              
            }
            catch
            {
                return equationfilename + " Not Exist";
            }
            // Prefixes tm and um (kkk 3 and 4) hold two equations, while tt, uu and ff hold eight.
            // j is also the last index of the coefficient arrays, so it must stay within their
            // size.
            if (kkk >= 3)
            {
                kk = 2;
            }
            else
            {
                kk = 8;
            }
                
            string aLine = "";
            string[] sbArr = { " " };
            // The file is closed even when a coefficient line is short or malformed.
            try
            {
                // Each equation takes four lines: one skipped, one stored as text in equationkind,
                // one with the A and B numbers, and one more skipped.
                for (int j = 0; j < kk; j++)
                {
                    aLine = graphicForecastEditor.C_cityRes.getNextLine(equationfile);
                    graphicForecastEditor.C_cityRes.equationkind[iii, jjj, kkk, j] = graphicForecastEditor.C_cityRes.getNextLine(equationfile);
                    aLine = graphicForecastEditor.C_cityRes.getNextLine(equationfile);
                    // Splitting on spaces with empty entries removed accepts runs of spaces, but a
                    // tab-separated line stays a single entry.
                    string[] numberstring = aLine.Split(sbArr,StringSplitOptions.RemoveEmptyEntries);
                    // A line with fewer than two numbers throws IndexOutOfRangeException, and a
                    // non-number throws FormatException. Either exception leaves this method after
                    // the file is closed, with the equations read before it already stored.
                    // Convert.ToSingle follows the current culture's decimal separator.
                    graphicForecastEditor.C_cityRes.equationAA[iii, jjj, kkk, j] = Convert.ToSingle(numberstring[0]);
                    graphicForecastEditor.C_cityRes.equationBB[iii, jjj, kkk, j] = Convert.ToSingle(numberstring[1]);
                    aLine = graphicForecastEditor.C_cityRes.getNextLine(equationfile);
                }
            }
            finally
            {
                equationfile.Close();
            }

            return "success";
            
        }

        #region 经纬度操作函数：求经纬度的取值的极值
        /// <summary>
        /// 求经纬度的取值的极值：最大经度
        /// </summary>
        /// <param name="pfs"></param>
        /// <returns></returns>
        private PointF PointFmaxlon(PointF[] pfs)
        {
            // Starts below any usual longitude, so the first point with X above -9999 is taken. A
            // later point replaces it only when strictly greater, so ties keep the earliest, and
            // an empty array returns the default point (0,0).
            float lonNow = -9999.0F;
            PointF pfNow = new PointF();
            for (int i = 0; i < pfs.Length; i++)
            {
                if (pfs[i].X > lonNow)
                {
                    lonNow = pfs[i].X;
                    pfNow = pfs[i];
                }
            }

            return pfNow;
        }
        /// <summary>
        /// 求经纬度的取值的极值：最小经度
        /// </summary>
        /// <param name="pfs"></param>
        /// <returns></returns>
        private PointF PointFminlon(PointF[] pfs)
        {
            // Mirrors PointFmaxlon: starts at 9999 and keeps the earliest point with the smallest
            // X; an empty array again gives (0,0).
            float lonNow = 9999.0F;
            PointF pfNow = new PointF();
            for (int i = 0; i < pfs.Length; i++)
            {
                if (pfs[i].X < lonNow)
                {
                    lonNow = pfs[i].X;
                    pfNow = pfs[i];
                }
            }

            return pfNow;
        }
        /// <summary>
        /// 求经纬度的取值的极值：最大纬度
        /// </summary>
        /// <param name="pfs"></param>
        /// <returns></returns>
        
        private PointF PointFmaxlat(PointF[] pfs)
        {
            // Same scan on Y. With (100,30) and (105,30) both highest, (100,30) is returned
            // because it comes first.
            float latNow = -9999.0F;
            PointF pfNow = new PointF();
            for (int i = 0; i < pfs.Length; i++)
            {
                if (pfs[i].Y > latNow)
                {
                    latNow = pfs[i].Y;
                    pfNow = pfs[i];
                }
            }

            return pfNow;
        }
        /// <summary>
        /// 求经纬度的取值的极值：最小纬度
        /// </summary>
        /// <param name="pfs"></param>
        /// <returns></returns>
        private PointF PointFminlat(PointF[] pfs)
        {
            // Smallest Y, earliest on ties; returns (0,0) when no point has Y below 9999.
            float latNow = 9999.0F;
            PointF pfNow = new PointF();
            for (int i = 0; i < pfs.Length; i++)
            {
                if (pfs[i].Y < latNow)
                {
                    latNow = pfs[i].Y;
                    pfNow = pfs[i];
                }
            }

            return pfNow;
        }
        /// <summary>
        /// 求经纬度的取值的极值：西北点
        /// </summary>
        /// <param name="pfs"></param>
        /// <returns></returns>
        private PointF PointFNW(PointF[] pfs)
        {
            // Scores each point by Y - X, which is high for points both north and west. For
            // (100,40) and (110,30) the scores are -60 and -80, so (100,40) wins.
            float latNow = -9999.0F;
            PointF pfNow = new PointF();
            for (int i = 0; i < pfs.Length; i++)
            {
                if (pfs[i].Y - pfs[i].X > latNow)
                {
                    latNow = pfs[i].Y - pfs[i].X;
                    pfNow = pfs[i];
                }
            }

            return pfNow;
        }
        /// <summary>
        /// 求经纬度的取值的极值：东南点
        /// </summary>
        /// <param name="pfs"></param>
        /// <returns></returns>
        private PointF PointFSE(PointF[] pfs)
        {
            // Scores X - Y, the negative of the PointFNW score, so of the same two points (110,30)
            // scores 80 and wins.
            float latNow = -9999.0F;
            PointF pfNow = new PointF();
            for (int i = 0; i < pfs.Length; i++)
            {
                if (pfs[i].X - pfs[i].Y > latNow)
                {
                    latNow = pfs[i].X - pfs[i].Y;
                    pfNow = pfs[i];
                }
            }

            return pfNow;
        }
        /// <summary>
        /// 求经纬度的取值的极值：东北点
        /// </summary>
        /// <param name="pfs"></param>
        /// <returns></returns>
        private PointF PointFNE(PointF[] pfs)
        {
            // Scores X + Y: (100,40) scores 140 and (110,35) scores 145, so the latter is taken.
            float latNow = -9999.0F;
            PointF pfNow = new PointF();
            for (int i = 0; i < pfs.Length; i++)
            {
                if (pfs[i].X + pfs[i].Y > latNow)
                {
                    latNow = pfs[i].X + pfs[i].Y;
                    pfNow = pfs[i];
                }
            }

            return pfNow;
        }
        /// <summary>
        /// 求经纬度的取值的极值：西南点
        /// </summary>
        /// <param name="pfs"></param>
        /// <returns></returns>
        private PointF PointFSW(PointF[] pfs)
        {
            // Takes the smallest X + Y, starting at 9999 so any usual coordinate qualifies; a
            // point whose sum is not below 9999 is never chosen.
            float latNow = 9999.0F;
            PointF pfNow = new PointF();
            for (int i = 0; i < pfs.Length; i++)
            {
                if (pfs[i].X + pfs[i].Y < latNow)
                {
                    latNow = pfs[i].X + pfs[i].Y;
                    pfNow = pfs[i];
                }
            }

            return pfNow;
        }
        #endregion

        
        public string GetSpaceNameIdentifier()
        {
            // Reads the unit name and level from the 设置 section of gefIni; a missing level
            // defaults to 3, which falls through to 未知.
            string name= gefIni.ReadString("设置", "单位名称", "");
            int level = gefIni.ReadInt("设置", "单位级别", 3);
            // Level 0 gives ACHN, level 1 looks up the unit name in the 省份标识 section (未知 when
            // absent), level 2 gives 市级, and any other level gives 未知.
            if (level == 0) return "ACHN";
            if (level == 1) return gefIni.ReadString("省份标识", name, "未知");
            if (level == 2) return "市级";
            return "未知";
        }
        public void czButton2_click(object sender, EventArgs e)
        {
            string aLine;
            // czStations is replaced before the file is opened, so an exception while opening or
            // parsing leaves an empty or half-filled array.
            czStations = new StationInfo[0];
            string[] _sbArr = { " " };
            // The path comes from the cz form's text box, and the file is read with the system's
            // default code page.
            using (StreamReader srStations = new StreamReader(cz.textBox1.Text, Encoding.Default))
            {
                // i rises on each non-blank line. The first non-blank line (i=-2) is skipped, and
                // the second (i=-1) gives the station count. From the third on, each line is ID,
                // name, longitude, latitude and height separated by spaces.
                int i = -3; //-3 -2,-1为情景文件头信息
                while ((aLine = srStations.ReadLine()) != null)
                {
                    if (aLine.Trim() != "")
                    {
                        i++;
                        // The count sizes the array. A station line beyond it throws
                        // IndexOutOfRangeException, and with fewer lines the trailing entries stay
                        // unset.
                        if (i == -1) czStations = new StationInfo[int.Parse(aLine.Trim())];
                        else if (i > -1)
                        {
                            string[] sbArr = aLine.Split(_sbArr, StringSplitOptions.RemoveEmptyEntries);

                            czStations[i] = new StationInfo();
                            czStations[i].ID = sbArr[0];
                            czStations[i].Name = sbArr[1];
                            // float.Parse follows the current culture, and a line with fewer than
                            // five fields throws IndexOutOfRangeException.
                            czStations[i].Lon = float.Parse(sbArr[2]);
                            czStations[i].Lat = float.Parse(sbArr[3]);
                            czStations[i].Hig = float.Parse(sbArr[4]);                       
                        }
                    }
                }
            }
            
            StationInfo temp=new StationInfo ();
            double distanceMin = 999;           
            Boolean haveFcst = false;
            // For each town the forecast stations are scanned in order. The nearest one is kept in
            // temp, and each one within planar distance 2, in degrees of longitude and latitude,
            // is collected in arr.
            for (int i = 0; i < czStations.Length; i++)
            {
                distanceMin = 999;
                haveFcst = false;
                int count = 0;//统计预报站的个数，判断站点是否满足赋值条件
                double qzhe = 0;//权重求和
                ArrayList arr = new ArrayList();
                for (int j = 0; j < c.arryStations.Length; j++)//找距离当前站点的两倍半径内的预报站点个数
                {
                    double distc= distance_LonLat(c.arryStations[j], czStations[i]);//预报站和临冲站直接地面距离
                    if (distc < distanceMin)
                    {
                        distanceMin = distc;//求当前站和预报站地面距离最小值
                        temp = c.arryStations[j];//存储当前站临近站点
                    }

                    if (distc < 2)//最近站与城镇站距离小于2
                    {
                        count++;//统计满足半径的个数，依据个数判断是否赋值
                        arr.Add(c.arryStations[j]);//记录满足半径的临近站点的站点数         
                       
                        // A forecast station at exactly the town's coordinates replaces the whole
                        // town record, ID and name included, and ends the scan, so stations after
                        // it are neither checked nor used.
                        if (distance_LonLat(c.arryStations[j], czStations[i])==0)//如果临近站可以对应上，直接记录其预报信息
                        {
                            czStations[i] = c.arryStations[j];
                            
                            haveFcst = true;
                            break;
                        }
                    }
                }
                // Interpolation runs only with no exact match and at least one station inside the
                // radius. Since no collected station then lies at distance 0, every distance_2
                // divisor below is positive. A town with nothing within 2 keeps its file values
                // and gets no forecast.
                if (!haveFcst && count > 0)//如果不能对应，记录的是以其临近的站点预报信息插值结果；半径内没有预报站则不赋值
                {
                    // One new result per lead time, sized by shiXiao, so the sums below start from
                    // a fresh object for each town.
                    czStations[i].eFcstrest= new editedForcasetResult[shiXiao.Length];//czStations[i]为当前站，czStations[i].eFcstrest存储4个时效预报信息
                    for (int k = 0; k < czStations[i].eFcstrest.Length; k++)
                    {
                        czStations[i].eFcstrest[k] = new editedForcasetResult();
                    }
                    double height = 0;
                    for (int k = 0; k < arr.Count; k++)//将距离当前站半径范围内的预报信息插值到当前站，得到预报信息
                    {
                        StationInfo s = (StationInfo)arr[k];
                        // Each element is summed as value / d², where d² is the squared planar
                        // distance; after all neighbours the sums are divided by the total weight.
                        for (int l = 0; l < s.eFcstrest.Length; l++)//4个时效都要插值
                        {
                            czStations[i].eFcstrest[l].ShiX = s.eFcstrest[l].ShiX;//将预报的时效信息也赋值给当前站点
                            czStations[i].Sxgs = s.Sxgs;//从预报信息中读取时效个数
                            czStations[i].Ysgs = s.Ysgs;//地面要素个数
                            // Weather codes are not averaged: they come from temp, the nearest
                            // station. ShiX, Sxgs and Ysgs are taken from whichever neighbour is
                            // handled last.
                            czStations[i].eFcstrest[l].Wea = temp.eFcstrest[l].Wea;//作为库存储的没有插值的数据，赋值给当前站点
                            czStations[i].eFcstrest[l].wea12 = temp.eFcstrest[l].wea12;
                            //以下均把预报信息插值到当前站点
                            czStations[i].eFcstrest[l].dd = (float)(czStations[i].eFcstrest[l].dd +  s.eFcstrest[l].dd / (distance_2(czStations[i], s)));
                            czStations[i].eFcstrest[l].dd12 = (float)(czStations[i].eFcstrest[l].dd12 + s.eFcstrest[l].dd12 /( distance_2(czStations[i], s) ));
                            czStations[i].eFcstrest[l].ff = (float)(czStations[i].eFcstrest[l].ff + s.eFcstrest[l].ff / (distance_2(czStations[i], s)));
                            czStations[i].eFcstrest[l].ff12 = (float)(czStations[i].eFcstrest[l].ff12 + s.eFcstrest[l].ff12 / (distance_2(czStations[i], s)));
                            czStations[i].eFcstrest[l].Hrh = (float)(czStations[i].eFcstrest[l].Hrh + s.eFcstrest[l].Hrh / (distance_2(czStations[i], s)));
                            czStations[i].eFcstrest[l].Htemp = (float)(czStations[i].eFcstrest[l].Htemp + s.eFcstrest[l].Htemp / (distance_2(czStations[i], s)));
                            czStations[i].eFcstrest[l].lowCloud = (float)(czStations[i].eFcstrest[l].lowCloud + s.eFcstrest[l].lowCloud / (distance_2(czStations[i], s)));
                            czStations[i].eFcstrest[l].lowCloud12 = (float)(czStations[i].eFcstrest[l].lowCloud12 + s.eFcstrest[l].lowCloud12 / (distance_2(czStations[i], s)));
                            czStations[i].eFcstrest[l].Lrh = (float)(czStations[i].eFcstrest[l].Lrh + s.eFcstrest[l].Lrh / (distance_2(czStations[i], s)));
                            czStations[i].eFcstrest[l].Ltemp = (float)(czStations[i].eFcstrest[l].Ltemp + s.eFcstrest[l].Ltemp / (distance_2(czStations[i], s)));
                            czStations[i].eFcstrest[l].prec = (float)(czStations[i].eFcstrest[l].prec + s.eFcstrest[l].prec / (distance_2(czStations[i], s)));
                            czStations[i].eFcstrest[l].prec12 = (float)(czStations[i].eFcstrest[l].prec12 + s.eFcstrest[l].prec12 / (distance_2(czStations[i], s)));
                            czStations[i].eFcstrest[l].prec24 = (float)(czStations[i].eFcstrest[l].prec24 + s.eFcstrest[l].prec24 / (distance_2(czStations[i], s)));
                            czStations[i].eFcstrest[l].pres = (float)(czStations[i].eFcstrest[l].pres + s.eFcstrest[l].pres / (distance_2(czStations[i], s)));
                            czStations[i].eFcstrest[l].rh = (float)(czStations[i].eFcstrest[l].rh + s.eFcstrest[l].rh / (distance_2(czStations[i], s)));
                            czStations[i].eFcstrest[l].temp = (float)(czStations[i].eFcstrest[l].temp + s.eFcstrest[l].temp / (distance_2(czStations[i], s)));
                            czStations[i].eFcstrest[l].totalCloud = (float)(czStations[i].eFcstrest[l].totalCloud + s.eFcstrest[l].totalCloud / (distance_2(czStations[i], s)));
                            czStations[i].eFcstrest[l].totalCloud12 = (float)(czStations[i].eFcstrest[l].totalCloud12 + s.eFcstrest[l].totalCloud12 / (distance_2(czStations[i], s)));
                            czStations[i].eFcstrest[l].visibility = (float)(czStations[i].eFcstrest[l].visibility + s.eFcstrest[l].visibility / (distance_2(czStations[i], s)));
                        }
                        // height collects the weighted sum of neighbour heights and qzhe the sum
                        // of the 1/d² weights; both are used after this loop.
                        height += s.Hig / distance_2(czStations[i], s);
                        qzhe += 1 / distance_2(s, czStations[i]);//求权重系数
                    }
                    // The town's height minus the weighted mean neighbour height, times -0.0065,
                    // is added to temperatures. A town 200 above the mean gets 200 × -0.0065 =
                    // -1.3.
                    height = (czStations[i].Hig - height / qzhe) * (-0.0065);
                    for (int i1 = 0; i1 < czStations[i].eFcstrest.Length; i1++)//依据权重系数，求站点预报信息
                    {
                        // With two neighbours at d² = 1 and 4 holding 10 and 20, the sum is 10 + 5
                        // = 15, qzhe is 1.25 and the result is 12.
                        czStations[i].eFcstrest[i1].dd = (float)(czStations[i].eFcstrest[i1].dd / qzhe);
                        czStations[i].eFcstrest[i1].dd12 = (float)(czStations[i].eFcstrest[i1].dd12 / qzhe );
                        czStations[i].eFcstrest[i1].ff = (float)(czStations[i].eFcstrest[i1].ff / qzhe);
                        czStations[i].eFcstrest[i1].ff12 = (float)(czStations[i].eFcstrest[i1].ff12 / qzhe);
                        czStations[i].eFcstrest[i1].Hrh = (float)(czStations[i].eFcstrest[i1].Hrh / qzhe);
                        // Only the three temperatures get the height term. If the weighted mean
                        // truncates to 999, as when every neighbour holds 999.9, the result is set
                        // to 999.9 with no height term. A mix of 999.9 and real values averages to
                        // something else and is adjusted like data.
                        if ((int)(czStations[i].eFcstrest[i1].Htemp / qzhe) != 999)
                        {
                            czStations[i].eFcstrest[i1].Htemp = (float)(czStations[i].eFcstrest[i1].Htemp / qzhe + height);
                        }
                        else
                        {
                            czStations[i].eFcstrest[i1].Htemp = 999.9f;
                        }
                        czStations[i].eFcstrest[i1].lowCloud = (float)(czStations[i].eFcstrest[i1].lowCloud / qzhe);
                        czStations[i].eFcstrest[i1].lowCloud12 = (float)(czStations[i].eFcstrest[i1].lowCloud12 / qzhe);
                        czStations[i].eFcstrest[i1].Lrh = (float)(czStations[i].eFcstrest[i1].Lrh / qzhe);
                        if ((int)(czStations[i].eFcstrest[i1].Ltemp / qzhe) != 999)
                        {
                            czStations[i].eFcstrest[i1].Ltemp = (float)(czStations[i].eFcstrest[i1].Ltemp / qzhe + height);
                        }
                        else
                        {
                            czStations[i].eFcstrest[i1].Ltemp = 999.9f;
                        }
                        czStations[i].eFcstrest[i1].prec = (float)(czStations[i].eFcstrest[i1].prec / qzhe);
                        czStations[i].eFcstrest[i1].prec12 = (float)(czStations[i].eFcstrest[i1].prec12 / qzhe);
                        czStations[i].eFcstrest[i1].prec24 = (float)(czStations[i].eFcstrest[i1].prec24 / qzhe );
                        czStations[i].eFcstrest[i1].pres = (float)(czStations[i].eFcstrest[i1].pres / qzhe);
                        czStations[i].eFcstrest[i1].rh = (float)(czStations[i].eFcstrest[i1].rh / qzhe);
                        if ((int)(czStations[i].eFcstrest[i1].temp / qzhe) != 999)
                        {
                            czStations[i].eFcstrest[i1].temp = (float)(czStations[i].eFcstrest[i1].temp / qzhe + height );
                        }
                        else
                        {
                            czStations[i].eFcstrest[i1].temp = 999.9f;
                        }
                        czStations[i].eFcstrest[i1].totalCloud = (float)(czStations[i].eFcstrest[i1].totalCloud / qzhe);
                        czStations[i].eFcstrest[i1].totalCloud12 = (float)(czStations[i].eFcstrest[i1].totalCloud12 / qzhe);
                        czStations[i].eFcstrest[i1].visibility = (float)(czStations[i].eFcstrest[i1].visibility / qzhe);
                    }
                    haveFcst = false;
                }
            }
            // The form is closed only when the whole loop finishes; an exception while reading or
            // interpolating leaves it open.
            cz.Close();

        }
        /// <summary>
        /// Squared difference in degrees, with no scaling of longitude by latitude. It serves as
        /// the inverse weight: (120,30) and (121,31) give 2, so weight 0.5.
        /// </summary>
        public double distance_2(StationInfo s1, StationInfo s2)//用平面经纬度差求距离的平方
        {
            double dis = (s1.Lon - s2.Lon) * (s1.Lon - s2.Lon) + (s1.Lat - s2.Lat) * (s1.Lat - s2.Lat);
            return dis;
        }
        /// <summary>
        /// Square root of the same sum, in degrees; the pair above gives about 1.414, inside the
        /// radius of 2 used by czButton2_click.
        /// </summary>
        public double distance_LonLat(StationInfo s1, StationInfo s2)//用平面经纬度差计算两点距离
        {
            double dis = Math.Sqrt((s1.Lon - s2.Lon) * (s1.Lon - s2.Lon) + (s1.Lat - s2.Lat) * (s1.Lat - s2.Lat));
            return dis; 
        }

        void IInteractive.SaveMicaps14(StreamWriter sw)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        void IInteractive.Undo(UndoStruct us)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        private class UndoStruct2
        {
            public int subChartSerialNo;
            public int operationNo;
            public int subOperationNo;
        }
        protected static int operationNo = 0;

        /// <summary>
        /// Static, so one pool serves every instance and caller; the lon and lat arrays hold 500
        /// entries each and are never resized here.
        /// </summary>
        public static class MousePool
        {
            public static string toolId;
            public static float[] lon = new float[500];
            public static float[] lat = new float[500];
            public static int count = 0;
        }
    }
}
