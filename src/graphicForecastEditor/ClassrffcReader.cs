/*
 * Parses station forecast text files into the StationInfo and cityFcastResult arrays that the
 * editor reads through public fields. ReadStationA looks at the first non-blank line. A file that
 * starts with the diamond8 header goes to readD8 once the station list file named in GFE.ini is
 * loaded. Any other file is read as blocks: a six-field station header, then one line per forecast
 * period, each parsed into both FcstRest and eFcstrest. Stations found in the station list take
 * its name and coordinates and end up in arryStations, and the first station's period labels go
 * into classGFE.shiXiao. readDisPlayStation keeps instead the stations inside the configured
 * lon/lat box that are absent from that list.
 */
using System;
using System.Text;
using System.IO;
using renvofen.micaps3;

namespace graphicForecastEditor
{
    public class ClassrffcReader
    {
        /// <summary>
        /// Filled by ReadStationA only for non-diamond files, and only with stations whose ID
        /// appears in the station list file; name, lon, lat and height come from that list, not
        /// from the forecast file.
        /// </summary>
        public StationInfo[] arryStations;  //所有的观测站点
        /// <summary>
        /// Filled only by readD8, one entry per data line of a diamond 8 file.
        /// </summary>
        public cityFcastResult[] arrayStationscity;  //所有的城镇预报站点


        /// <summary>
        /// Only reset to an empty array, in readDisPlayStation; per-station rows are kept in each
        /// StationInfo's FcstRest.
        /// </summary>
        public ForcasetResult[] myResult; //用于存放订正后的站点数据结果           

        /// <summary>
        /// Only reset to an empty array, in readDisPlayStation; per-station rows are kept in each
        /// StationInfo's eFcstrest.
        /// </summary>
        public editedForcasetResult[] myeditedResult;  //用于存放源站点数据结果

        /// <summary>
        /// A single space used with RemoveEmptyEntries, so runs of spaces collapse into one
        /// separator; tabs are not split on.
        /// </summary>
        private string[] splitor = { " " };

        public string proviceName;

        public string ProductFlag;  //预报类型标识：6H

        public string ForecastDt;  //预报时间字串

        public DateTime Fdate;  //预报时间

        /// <summary>
        /// Set by ReadStationA from the first non-blank line of the file and left unchanged by the
        /// other methods.
        /// </summary>
        public bool IsDiamond;  //指示是否是Diamond8类型文件。

        /// <summary>
        /// Read from the fifth non-blank line in readDisPlayStation and used as the slot count of
        /// needDisPlayStations.
        /// </summary>
        public int totalStation;  //总的站点个数

        public string stpath;

        public string product; //用代码写好的产品类型标识作为箱文本框的显示内容

        public StationInfo[] needDisPlayStations;
        public string Discr;
        public string FSCI50;

        /// <summary>
        /// Read for the station list path under 设置 and for product labels under 产品类型标识.
        /// </summary>
        IniFile GFEini = new IniFile(System.AppDomain.CurrentDomain.BaseDirectory + @"modual\graphicforecasteditor\GFE.ini");

        public ClassrffcReader()
        {

        }

        //读取Diamond8预报文件
        private void readD8(string diam8,string[] getName)
        {            

               
            //打开预报文件
            int i = 0;
            // Index into arrayStationscity; it starts at -1 and is incremented before each store,
            // so the first data line lands at 0.
            int j = -1;
            // Period count from line two, copied as text into every record.
            int shixiao = -1;

            using (TextReader tr = new StreamReader(diam8))
            {
                string curLine;
                while ((curLine = tr.ReadLine()) != null)
                {
                    if (curLine.Trim() != "")
                    {
                        i = i + 1;

                        if (i == 2)   //第二行，预报时段个数，和需要解码的个数
                        {
                            string[] str = curLine.Trim().Split(splitor, StringSplitOptions.RemoveEmptyEntries);
                            // The last token sizes the array and the one before it is the period
                            // count. For a line ending in "24 120", 120 records are expected and
                            // each gets SHIXIAO "24"; more data lines than the last token throw
                            // IndexOutOfRangeException.
                            arrayStationscity = new cityFcastResult[int.Parse(str[str.Length - 1])];
                            shixiao = int.Parse(str[str.Length - 2]);//获取该时段段数 
                        }
                        // Every non-blank line after the second is one station: ID, lon, lat,
                        // height, then eight values for the two 12-hour halves. The first
                        // non-blank line is skipped.
                        if (i > 2)
                        {
                            j++;
                            string[] arr = curLine.Trim().Split(splitor, StringSplitOptions.RemoveEmptyEntries);
                            cityFcastResult arrayStation = new cityFcastResult();
                            arrayStation.SHIXIAO = shixiao.ToString();
                            arrayStation.ID = arr[0];//日期
                            arrayStation.Lon = float.Parse(arr[1]);
                            arrayStation.Lat = float.Parse(arr[2]);
                            arrayStation.Hei = float.Parse(arr[3]);
                            // Name is found by the ID prefix in the station list lines; it is
                            // empty when no line matches.
                            arrayStation.Name = getLonLat(getName,arrayStation.ID,"NAM");
                            arrayStation.前12小时天气 = float.Parse(arr[4]);
                            arrayStation.前12小时风向 = float.Parse(arr[5]);
                            arrayStation.前12小时风速 = int.Parse(arr[6]);
                            arrayStation.前12小时温度 = float.Parse(arr[7]);
                            // Column 8 is the second-half temperature, so the second half's
                            // columns run temperature, weather, direction, speed, while the first
                            // half's run weather, direction, speed, temperature.
                            arrayStation.后12小时温度 = float.Parse(arr[8]);
                            arrayStation.后12小时天气 = float.Parse(arr[9]);
                            arrayStation.后12小时风向 = float.Parse(arr[10]);
                            arrayStation.后12小时风速 = int.Parse(arr[11]);
                            arrayStationscity[j] = arrayStation;                    
                        }                       
                    }
                }
            }           
        }


        /// <summary>
        /// Each kept station holds its parsed rows in FcstRest and eFcstrest. When the station list
        /// file is missing, it returns before reading and leaves needDisPlayStations as it was.
        /// </summary>
        public void readDisPlayStation(string filename)
        {
            int i = 0;
            //读取站点信息配置文件
            stpath = GFEini.ReadString("设置", "站点信息文件", "");
            // A path that is not rooted is taken as relative and joined to the module folder. Paths
            // of two characters or fewer are used as given.
            if (stpath != null && stpath.Length > 2 && !Path.IsPathRooted(stpath))
            {
                stpath = System.AppDomain.CurrentDomain.BaseDirectory + @"\modual\graphicforecasteditor\" + stpath;
            }
            // An empty setting also fails this check, so the settings dialog is shown modally and
            // nothing is read.
            if (!File.Exists(stpath))
            {
                System.Windows.Forms.MessageBox.Show(stpath + @"不存在，可能您的设置有误，设置窗口将被启动！", 
                    @"精细化预报订正平台V1.0", 
                    System.Windows.Forms.MessageBoxButtons.OK);
                Frmconfig fg = new Frmconfig();
                fg.ShowDialog();
                return;
            }

            string[] needTodisplayst = new string[0];
            if (stpath != "")
            {
                // Returns the station list lines after its count line; these are the stations to
                // be left out of the display.
                needTodisplayst = needTodisplay(stpath);
            }

            bool needDis = false;  //如果是true则在该区域需要显示站点        
            StationInfo sta1 = new StationInfo();
            myResult = new ForcasetResult[0]; //用于存放订正后的站点数据结果
            myeditedResult = new editedForcasetResult[0];  //用于存放源站点数据结果
            //打开预报文件
            using (TextReader tr = new StreamReader(filename, System.Text.Encoding.Default))
            {
                string curLine;
                int forTime = -1; //用于计算是第几个时效

                int stei = -1; //用于表记一个站点完成。哪个数据来自哪个站点
                while ((curLine = tr.ReadLine()) != null)
                {
                    // Blank lines and NNNN lines are neither counted nor parsed.
                    if (curLine.Trim() != "" && curLine.Trim().ToUpper()!="NNNN")
                    {
                        i = i + 1;

                        if (i == 5)   //第五行，确定有多少个站点和时效数
                        {
                            totalStation  = int.Parse(curLine.Trim());
                            // One slot per station in file order, indexed by stei; stations not
                            // shown leave null slots that clearNull removes at the end.
                            needDisPlayStations = new StationInfo[totalStation];
                        }
                        if (i > 5)
                        {
                         //判断该行如果有一组5个数，则是站名和站点数据                        

                        if (curLine.Trim().IndexOf(' ')==5)                     
                            { 
                                // A header is recognised when the first space in the trimmed line
                                // is at index 5, meaning a five-character ID: "57494 114.13 ..."
                                // matches.
                                stei = stei + 1;
                                // Header fields are ID, lon, lat, height, Sxgs and Ysgs; Sxgs is
                                // the period count that sizes both row arrays.
                                string[] stationDT = curLine.Split(splitor, StringSplitOptions.RemoveEmptyEntries);
                                sta1 = new StationInfo();
                                sta1.ID = stationDT[0].Trim();
                                sta1.Lon = float.Parse(stationDT[1].Trim());
                                sta1.Lat = float.Parse(stationDT[2].Trim());
                                sta1.Hig = float.Parse(stationDT[3].Trim());
                                sta1.Sxgs = int.Parse(stationDT[4].Trim());
                                sta1.Ysgs = int.Parse(stationDT[5].Trim());
                                sta1.eFcstrest = new editedForcasetResult[sta1.Sxgs];
                                sta1.FcstRest = new ForcasetResult[sta1.Sxgs];
                                //以下语句判断是否是需要显示的数据，不在此范围内则不需要显示，只是再读取一次
                                needDis = NeedDisplay(sta1.Lon,sta1.Lat,needTodisplayst,sta1.ID);
                                // Reset so that the next station's first row goes into slot 0.
                                forTime = -1;
                                //读取完毕                                                            
                            }
                         //以下是将该行数据读入sta1
                        else if (needDis)
                            {
                                ForcasetResult Res = new ForcasetResult();
                                editedForcasetResult eRes = new editedForcasetResult();
                                forTime = forTime + 1;
                                // A row has 22 columns: the ShiX label, then 21 floats. Each value
                                // is parsed into both Res and eRes, which are separate objects, so
                                // changing one leaves the other untouched.
                                string[] str = curLine.Split(splitor, StringSplitOptions.RemoveEmptyEntries);
                                Res.ShiX = str[0];
                                eRes.ShiX = str[0];
                                Res.temp = float.Parse(str[1]);
                                eRes.temp = float.Parse(str[1]);
                                Res.rh = float.Parse(str[2]);
                                eRes.rh = float.Parse(str[2]);
                                Res.dd = float.Parse(str[3]);
                                eRes.dd = float.Parse(str[3]);
                                Res.ff = float.Parse(str[4]);
                                eRes.ff = float.Parse(str[4]);
                                Res.pres = float.Parse(str[5]);
                                eRes.pres = float.Parse(str[5]);
                                Res.prec = float.Parse(str[6]);
                                eRes.prec = float.Parse(str[6]);
                                Res.totalCloud = float.Parse(str[7]);
                                eRes.totalCloud = float.Parse(str[7]);
                                Res.lowCloud = float.Parse(str[8]);
                                eRes.lowCloud = float.Parse(str[8]);
                                Res.Wea = float.Parse(str[9]);
                                eRes.Wea = float.Parse(str[9]);
                                Res.visibility = float.Parse(str[10]);
                                eRes.visibility = float.Parse(str[10]);
                                Res.Htemp = float.Parse(str[11]);
                                eRes.Htemp = float.Parse(str[11]);
                                Res.Ltemp = float.Parse(str[12]);
                                eRes.Ltemp = float.Parse(str[12]);
                                Res.Hrh = float.Parse(str[13]);
                                eRes.Hrh = float.Parse(str[13]);
                                Res.Lrh = float.Parse(str[14]);
                                eRes.Lrh = float.Parse(str[14]);
                                Res.prec24 = float.Parse(str[15]);
                                eRes.prec24 = float.Parse(str[15]);
                                Res.prec12 = float.Parse(str[16]);
                                eRes.prec12 = float.Parse(str[16]);
                                Res.totalCloud12 = float.Parse(str[17]);
                                eRes.totalCloud12 = float.Parse(str[17]);
                                Res.lowCloud12 = float.Parse(str[18]);
                                eRes.lowCloud12 = float.Parse(str[18]);
                                Res.wea12 = float.Parse(str[19]);
                                eRes.wea12 = float.Parse(str[19]);
                                Res.dd12 = float.Parse(str[20]);
                                eRes.dd12 = float.Parse(str[20]);
                                Res.ff12 = float.Parse(str[21]);
                                eRes.ff12 = float.Parse(str[21]);
                                //将一个站点多个时效的预报数据存放在sta中
                                sta1.FcstRest[forTime] = Res;
                                sta1.eFcstrest[forTime] = eRes;
                                //保存完毕
                                if (forTime == sta1.Sxgs - 1)
                                {
                                    needDisPlayStations[stei] = sta1;
                                }
                            }
                           
                        }
                    }
                }
            }
            // Compacts the array, e.g. [A, null, B] becomes [A, B].
            needDisPlayStations=clearNull(needDisPlayStations);
        }

        //读取预报文件中的站点数据，并按站点信息文件筛选
        public void ReadStationA(string rffcFileName)
        {
            
            // Holds the station being filled across several lines; a new instance is made at each
            // six-field header.
            StationInfo sta1 = new StationInfo();
            System.Collections.ArrayList needDisStation = new System.Collections.ArrayList();
            // Counts non-blank lines from 1. tflag is the line number of the current header,
            // stflag is the last row slot filled, and totalforTimes is the current Sxgs. All three
            // are -1 between stations.
            int i = -1;
            int stflag = -1;
            int tflag = -1;
            int totalforTimes = -1;
            // A file whose first non-blank line begins with "diamond 8" is a city forecast.
            string head = "";
            // ReadLines is lazy, so breaking at the first non-blank line reads only the top of the
            // file.
            foreach (string line in File.ReadLines(rffcFileName, System.Text.Encoding.Default))
            {
                head = line.Trim();
                if (head != "") break;
            }
            // StartsWith is case-sensitive here, so a header written as "Diamond 8" is not taken
            // as a diamond file.
            IsDiamond = head.StartsWith(new diamond8().head);

            //打开预报文件
            if (!IsDiamond)
            using (TextReader tr = new StreamReader(rffcFileName, System.Text.Encoding.Default))
            {
                string curLine;
                
                while ((curLine = tr.ReadLine()) != null)
                {
                    if (curLine.Trim() != "")
                    {
                        i++;

                        switch (i)
                        {
                            case 1:
                                string[] first = curLine.Trim().Split(splitor, StringSplitOptions.RemoveEmptyEntries);
                                proviceName = first[1];
                                FSCI50 = first[0];
                                break;
                            case 2:    //起报时间
                                Discr = curLine;
                                // The first ten characters, in yyyyMMddHH form, are rebuilt as
                                // "yyyy-MM-dd HH:00:00" and then moved 8 hours later, so an hour
                                // of 12 is shown as 20.
                                string fdt = curLine.Trim().Substring(0, 4) + '-' + curLine.Trim().Substring(4, 2) + '-' + curLine.Trim().Substring(6, 2) + ' ' + curLine.Trim().Substring(8, 2) + ":00:00";
                                Fdate = System.Convert.ToDateTime(fdt).AddHours(8);
                                ForecastDt = Fdate.ToString("yyyy年MM月dd日 HH时mm分");
                                break;
                            case 3:    //预报产品标识

                                string[] sss = curLine.Split(splitor, StringSplitOptions.RemoveEmptyEntries);
                                ProductFlag = sss[0];
                                // The first token is kept as ProductFlag and also looked up in the
                                // ini file for the label; the label is empty if there is no entry.
                                product = GFEini.ReadString("产品类型标识", sss[0], "");

                                break;
                            case 0:
                                break;
                            case 4:
                                break;
                        }

                        string[] fields = curLine.Split(splitor, StringSplitOptions.RemoveEmptyEntries);
                        //90   120   111   222   333   444 站点信息
                        //23.0  60  20.1 222.3 271  5.6 90.0 99.9 98.2 5.2 0.1 21.7 22.0 99.0 99.0 99.2 99.9 11.2 1.45 75.1 99.9 0.3 1.45 351 3.4 预报数据
                        if (fields.Length == 6)  //每个站点信息6个数据量，先读取站点信息
                        {
                            // Data rows are counted relative to this line number.
                            tflag = i;
                            sta1 = new StationInfo();
                            sta1.ID = fields[0];
                            sta1.Lon = float.Parse(fields[1]);
                            sta1.Lat = float.Parse(fields[2]);
                            sta1.Hig = float.Parse(fields[3]);
                            sta1.Sxgs = int.Parse(fields[4]);
                            totalforTimes = sta1.Sxgs;
                            sta1.Ysgs = int.Parse(fields[5]);                            
                            sta1.eFcstrest = new editedForcasetResult[sta1.Sxgs];
                            sta1.FcstRest = new ForcasetResult[sta1.Sxgs];
                        }

                        if ((i - tflag) <= totalforTimes && tflag < i && totalforTimes != -1)
                        {
                            stflag = stflag + 1;
                            sta1.FcstRest[stflag] = new ForcasetResult();
                            sta1.eFcstrest[stflag] = new editedForcasetResult();
                            //判断当前行是第几个时效的站点数据
                            
                            sta1.FcstRest[stflag].ShiX = fields[0];
                            sta1.eFcstrest[stflag].ShiX = fields[0];
                            sta1.FcstRest[stflag].temp = float.Parse(fields[1]);
                            sta1.eFcstrest[stflag].temp = float.Parse(fields[1]);
                            sta1.FcstRest[stflag].rh = float.Parse(fields[2]);
                            sta1.eFcstrest[stflag].rh = float.Parse(fields[2]);
                            sta1.FcstRest[stflag].dd = float.Parse(fields[3]);
                            sta1.eFcstrest[stflag].dd = float.Parse(fields[3]);
                            sta1.FcstRest[stflag].ff = float.Parse(fields[4]);
                            sta1.eFcstrest[stflag].ff = float.Parse(fields[4]);
                            sta1.FcstRest[stflag].pres = float.Parse(fields[5]);
                            sta1.eFcstrest[stflag].pres = float.Parse(fields[5]);
                            sta1.FcstRest[stflag].prec = float.Parse(fields[6]);
                            sta1.eFcstrest[stflag].prec = float.Parse(fields[6]);
                            sta1.FcstRest[stflag].totalCloud = float.Parse(fields[7]);
                            sta1.eFcstrest[stflag].totalCloud = float.Parse(fields[7]);
                            sta1.FcstRest[stflag].lowCloud = float.Parse(fields[8]);
                            sta1.eFcstrest[stflag].lowCloud = float.Parse(fields[8]);
                            sta1.FcstRest[stflag].Wea = float.Parse(fields[9]);
                            sta1.eFcstrest[stflag].Wea = float.Parse(fields[9]);
                            sta1.FcstRest[stflag].visibility = float.Parse(fields[10]);
                            sta1.eFcstrest[stflag].visibility = float.Parse(fields[10]);
                            sta1.FcstRest[stflag].Htemp = float.Parse(fields[11]);
                            sta1.eFcstrest[stflag].Htemp = float.Parse(fields[11]);
                            sta1.FcstRest[stflag].Ltemp = float.Parse(fields[12]);
                            sta1.eFcstrest[stflag].Ltemp = float.Parse(fields[12]);
                            sta1.FcstRest[stflag].Hrh = float.Parse(fields[13]);
                            sta1.eFcstrest[stflag].Hrh = float.Parse(fields[13]);
                            sta1.FcstRest[stflag].Lrh = float.Parse(fields[14]);
                            sta1.eFcstrest[stflag].Lrh = float.Parse(fields[14]);
                            sta1.FcstRest[stflag].prec24 = float.Parse(fields[15]);
                            sta1.eFcstrest[stflag].prec24 = float.Parse(fields[15]);
                            sta1.FcstRest[stflag].prec12 = float.Parse(fields[16]);
                            sta1.eFcstrest[stflag].prec12 = float.Parse(fields[16]);
                            sta1.FcstRest[stflag].totalCloud12 = float.Parse(fields[17]);
                            sta1.eFcstrest[stflag].totalCloud12 = float.Parse(fields[17]);
                            sta1.FcstRest[stflag].lowCloud12 = float.Parse(fields[18]);
                            sta1.eFcstrest[stflag].lowCloud12 = float.Parse(fields[18]);
                            sta1.FcstRest[stflag].wea12 = float.Parse(fields[19]);
                            sta1.eFcstrest[stflag].wea12 = float.Parse(fields[19]);
                            sta1.FcstRest[stflag].dd12 = float.Parse(fields[20]);
                            sta1.eFcstrest[stflag].dd12 = float.Parse(fields[20]);
                            sta1.FcstRest[stflag].ff12 = float.Parse(fields[21]);
                            sta1.eFcstrest[stflag].ff12 = float.Parse(fields[21]);
                        }

                        // Reached on the last row, where the station is added and the counters go
                        // back to -1, so later lines are not rows until the next header. With Sxgs
                        // = 0 the station is added at its own header with empty arrays.
                        if ((i - tflag) == totalforTimes && tflag != -1)
                        {
                            needDisStation.Add(sta1);
                            stflag = -1;
                            tflag = -1;
                            totalforTimes = -1;
                        }
                    }
                }
            }

            // A non-diamond file with no complete station shows a message and returns before the
            // station list is read; arryStations keeps its previous value.
            if (!IsDiamond && (needDisStation == null || needDisStation.Count == 0))
            {
                System.Windows.Forms.MessageBox.Show("未读取到任何一个站点数据,请检查预报文件！",
                 @"精细化预报订正平台V1.0",
                 System.Windows.Forms.MessageBoxButtons.OK);
                 return;
            }
            //读取站点信息配置文件
            stpath = GFEini.ReadString("设置", "站点信息文件", "");
            // Same path rule as in readDisPlayStation: a relative path longer than two characters
            // is joined to the module folder.
            if (stpath!= null && stpath.Length>2 && !Path.IsPathRooted(stpath))
            {
                stpath =System.AppDomain.CurrentDomain.BaseDirectory +@"\modual\graphicforecasteditor\"+ stpath;
            }
            if (!File.Exists(stpath))
            {
                System.Windows.Forms.MessageBox.Show(stpath +@"不存在，可能您的设置有误，设置窗口将被启动！",
               @"精细化预报订正平台V1.0",
               System.Windows.Forms.MessageBoxButtons.OK);
                Frmconfig fg = new Frmconfig();
                fg.ShowDialog();
                return;
            }

            string[] getName = new string[0];
            using (TextReader tr = new StreamReader(stpath,System.Text.Encoding.Default))
            {
                string curLine="";
                int j = -1;               
                while ((curLine = tr.ReadLine()) != null)
                {
                    j = j + 1;
                    // The first line gives the entry count and each later line is stored trimmed.
                    // Blank lines are not skipped here, and more lines than the count throw
                    // IndexOutOfRangeException.
                    if (j == 0)
                    {
                        getName = new string[int.Parse(curLine)];
                    }
                    else
                    {
                        getName[j-1] = curLine.Trim();
                    }                    
                }
            }           
            // Diamond files use only the name list; arryStations and classGFE.shiXiao are not
            // touched on this path.
            if (IsDiamond)
            {
                readD8(rffcFileName, getName);
                return;
            }

            string myname;
            float myJD, myWD, myHB;
            System.Collections.ArrayList tmpList3 = new System.Collections.ArrayList();
            for (int k = 0; k < needDisStation.Count; k++)
            {
                 StationInfo tsta = (StationInfo)needDisStation[k];

                 // Keeps only stations whose ID equals the first token of a station list line, and
                 // replaces the file's position with the list's values.
                 if (ismine(getName, tsta.ID, out myname, out myJD,out myWD, out myHB))
                 {
                     tsta.Name = myname;
                     tsta.Lon = myJD;
                     tsta.Lat = myWD;
                     tsta.Hig = myHB;
                     
                     tmpList3.Add(tsta);
                 }
            }
            
            arryStations = new StationInfo[tmpList3.Count];

            for (int m = 0; m < tmpList3.Count; m++)
            {
                arryStations[m] = (StationInfo)tmpList3[m];
            }

            if (arryStations != null && arryStations.Length != 0)
            {
                // The period labels shared through classGFE come from the first kept station only.
                classGFE.shiXiao = new string[arryStations[0].Sxgs];
                for (int n = 0; n < arryStations[0].Sxgs; n++)
                {
                    classGFE.shiXiao[n] = arryStations[0].eFcstrest[n].ShiX;
                }
            }       
        }

         //从指定的ID号中寻找所需要的站名，经度，纬度
        private string getLonLat(string[] line,string needId,string LonOrLat)
        {
            string[] lonlat = {" "};
            for (int i = 0; i < line.Length; i++)
			{
                // The match is by prefix, so the first line that starts with needId wins; for
                // example, ID "5749" would match a line for "57494".
                if (line[i].StartsWith(needId))
                {
                    string[] tokens = line[i].Split(lonlat, StringSplitOptions.RemoveEmptyEntries);
                    if (LonOrLat.ToUpper() == "NAM")
                    {
                        // Token 1 is the name, 2 the lon, 3 the lat and 4 the height, all returned
                        // as text; any other key returns "".
                        return tokens[1];
                    }                        
                    if (LonOrLat.ToUpper() == "LON")
                    {
                        return tokens[2];
                    }
                    if (LonOrLat.ToUpper() == "LAT")
                    {
                        return tokens[3];
                    }
                    
                    if (LonOrLat.ToUpper() == "HEI")
                    {
                        return tokens[4];
                    }
                }
			}
            return "";
        }

        //从stationDS.txt中需要显示的站点个数
        private string[] needTodisplay(string stationfilepath)
        {
            using (TextReader tr = new StreamReader(stationfilepath,System.Text.Encoding.Default))
            {
                string curLine="";
                string[] tStn = new string[0];
                int i = 0;
                int j = -1;
                while ((curLine = tr.ReadLine()) != null)
                {
                    if (curLine.Trim() != "")
                    {
                        i = i + 1;
                        // The first non-blank line is the count; lines after it are stored
                        // trimmed. Too few lines leave null entries, and too many throw
                        // IndexOutOfRangeException.
                        if (i == 1)
	                    {
		                      tStn= new string[int.Parse(curLine.Trim())];
	                    }
                        if (i > 1)
                        {
                            j = j + 1;
                            tStn[j] = curLine.Trim();
	                    }
                    }
                }
                return tStn;
            }
           
        }

        //判断给出的点是否需要显示
        private bool NeedDisplay(float lon,float lat,string[] myst,string stationID)
        {
            // The box limits are parsed as int, so they are whole degrees; the comparisons below
            // include the edges.
            int minlon = int.Parse(Properties.Settings.Default.minlon);
            int maxlon = int.Parse(Properties.Settings.Default.maxlon);
            int minlat = int.Parse(Properties.Settings.Default.minlat);
            int maxlat = int.Parse(Properties.Settings.Default.maxlat);
            string name;
            float JD,WD,HB;

            // True only when the point is inside the box and the ID is absent from the station
            // list. For example, lon 114.13 with limits 108 and 116 is inside.
            if (lon >= minlon && lon <= maxlon && lat >= minlat && lat <= maxlat && !ismine(myst,stationID,out name,out JD,out WD,out HB))
            {
                return true;
            }
            return false;
        }

        //判断给出的ID是否是所需要的ID，是，则返回站名、经度、纬度、海拔
        private bool ismine(string[] myst, string stationId, out string Name, out float JD, out float WD, out float HB)
        {
            // The first line whose first token equals stationId exactly supplies the name, lon,
            // lat and height.
            for (int i = 0; i < myst.Length; i++)
            {
                string[] tem=myst[i].Split(splitor, StringSplitOptions.RemoveEmptyEntries);
                if (tem[0] == stationId)
                {                    
                    Name = tem[1];
                    JD = float.Parse(tem[2]);
                    WD = float.Parse(tem[3]);
                    HB = float.Parse(tem[4]);
                    return true;
                }
            }
            // No match gives an empty name, zero coordinates and false.
            Name = "";
            JD = 0.0f;
            WD = 0.0f;
            HB = 0.0f;
            return false;
        }

        /// <summary>
        /// 除去站点中为null的站点，在筛选了站点后会存在很多null站点，需要按个数除去
        /// </summary>
        /// <param name="inputstation">原始站点数组</param>
        /// <returns>输出后的站点数组</returns>
        private StationInfo[] clearNull(StationInfo[] inputstation)
        {
            int tmp = 0;
            int i;
            // First pass counts the non-null entries so the result can be sized exactly; the
            // second pass copies them in their original order.
            for ( i = 0; i < inputstation.Length; i++)
            {
                if (inputstation[i] != null)
                {
                    tmp = tmp + 1;
                }
            }
            StationInfo[] newStations = new StationInfo[tmp];
            int k =-1;
            for (int j = 0; j < inputstation.Length; j++)
            {
                if (inputstation[j] != null)
                {
                    k = k + 1;
                    newStations[k] = inputstation[j];
                }
            }

            return newStations;
        }

        internal void ReadStation()
        {
            // Always throws when called; stations are read through ReadStationA.
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
