/*
 * Holds the forecast editor's shared state in static fields and supplies helpers that work on it.
 * Stations are addressed as [area, station] with a station count per area, and each station's
 * forecast series is a GFE whose arrays have one slot per forecast step. readybfile fills such an
 * array from a text file, copyGFEvalue moves one area's series between two arrays, and
 * getequationvalue evaluates a stored regression for one value. The area and station counts,
 * station IDs, cityfcstsc, currentareaindex and the equation tables must be set before these run,
 * because their loop bounds and lookups read those fields.
 */
using System;

namespace graphicForecastEditor
{
    public class C_cityRes
    {
        public static string stationpath;
        public static string climeaveragepath;
        public static string correlativeequationpath;
        public static string surfacepath;
        public static string GFDpath;
        public static string RFDpath;
        public static string PFDpath;
        public static string NEWPFDpath;
        public static string PWDFDpath;
        public static string GFDfnprefix;
        public static string RFDfnprefix;
        public static string PFDfnprefix;
        public static string NEWPFDfnprefix;
        /// <summary>
        /// Each GFE array is indexed [area, station], the same way as forecaststationID; readybfile
        /// creates the GFE object for every slot within the area and station counts.
        /// </summary>
        public static GFE[,] GFDDATA;
        public static GFE[,] RFDDATA;
        public static GFE[,] PFDDATA;
        public static GFE[,] YBDATA;
        public static GFE[,] NEWPFDDATA;
        public static GFE[,] PWDFDDATA;
        public static S_DM[,,] FCST_DM;
        public static int mendertype;
        public static string mender;
        public static int forecaststationnum;
        /// <summary>
        /// Number of areas; the first index of the station tables and GFE arrays runs below this.
        /// </summary>
        public static int climatesimilitudenum;
        /// <summary>
        /// Station count per area; for area n the second index runs below
        /// climatesimilitudestationnum[n].
        /// </summary>
        public static int[] climatesimilitudestationnum;
        /// <summary>
        /// IDs are kept as text but readybfile compares them to file headers as numbers.
        /// </summary>
        public static string[,] forecaststationID;
        public static string[,] forecaststationName;
        /// <summary>
        /// The area that copyGFEvalue works on.
        /// </summary>
        public static int currentareaindex;
        /// <summary>
        /// Forecast steps per station; it sizes each GFE that readybfile makes and sets how many
        /// data lines follow each station header.
        /// </summary>
        public static int cityfcstsc;
        public static int[] cityfcstsd;
        public static fcsttime startfcsttime;
        public static fcsttime[] sktime;
        public static int sksc;
        /// <summary>
        /// equationkind, equationAA and equationBB share the same four indices; getequationvalue
        /// reads one entry from each to get a formula and its coefficients a and b.
        /// </summary>
        public static string[,,,] equationkind;
        public static float[,,,] equationAA;
        public static float[,,,] equationBB;
        public static int ybcol;
        public static int ybrow;
        public static string headertext;
        public static string IntToString(int iii)
        {
            // Values below 10 get a leading zero, so 7 gives "07"; values of 10 and above, such as
            // 123, come back as plain digits.
            string iiis;
            if (iii < 10)
            {
                iiis = "0" + iii.ToString();
            }
            else
            {
                iiis = iii.ToString();
            }
            return iiis;
        }
        /// <summary>
        /// Only passes the step count on to GFEClass, where it sets the array lengths.
        /// </summary>
        public class GFE : renvofen.micaps3.GFEClass
        {
            public GFE(int ybsc) : base(ybsc)
            {
            }
        }
        public class S_DM
        {
            public int ID;
            public float JD;
            public float WD;
            public int HB;
            //气压层次：0 地面；50-1000整编层配置的数据层
            public int LEV;
            public int N;
            public int DD;
            public int FF;
            public float PPP;
            public float P3;
            public int WI1;
            public int WI2;
            public float R6;
            public int CL;
            public int NH;
            public int H;
            public float TD;
            public float VV;
            public int WW;
            public float TT;
            public int CM;
            public int CH;
            public int CX;
            public int CS;
            //24小时平均气温距平
            public float T24;
            public float P24;
            //气压场预报出的云高,里面云高为0米～9000米
            //云高数据精度为米
            public float CLHEIGHT;
            //24小时降水量预报
            public float R24;
        }
        /// <summary>
        /// A forecast time to the hour, with no minutes; getfcsttime turns it into a DateTime and
        /// back.
        /// </summary>
        public class fcsttime
        {
            public int fcstyear;
            public int fcstmonth;
            public int fcstday;
            public int fcsthour;
        }
        //根据输入年月日时，和间隔时间，计算出要预报的时间
        public static fcsttime getfcsttime(fcsttime starttime, int jgsj)
        {
            fcsttime B_fcsttime = new fcsttime();
            // Going through DateTime lets AddHours carry into day, month and year, so hour 20 plus
            // 6 hours gives hour 2 of the next day. A negative jgsj steps back, starttime itself
            // is left unchanged, and out-of-range fields make the DateTime constructor throw.
            DateTime date1 = new DateTime(starttime.fcstyear, starttime.fcstmonth, starttime.fcstday, starttime.fcsthour, 0, 0);
            DateTime date2 = date1.AddHours(jgsj);
            B_fcsttime.fcstyear = date2.Year;
            B_fcsttime.fcstmonth = date2.Month;
            B_fcsttime.fcstday = date2.Day;
            B_fcsttime.fcsthour = date2.Hour;
            return B_fcsttime;
        }
        //由各站气候回归方程自变量和回归值个要素时间的回归方程计算各要素样本预报
        public static float getequationvalue(int iii, int jjj, int kkk, int nnn, float xxx)
        {
            float yyy = 999.9f;
            float aaa;
            float bbb;
            aaa = equationAA[iii, jjj, kkk, nnn];
            bbb = equationBB[iii, jjj, kkk, nnn];
            // A zero input becomes 0.01 so that the a/x forms and the logarithms stay finite; a
            // hyperbola y = b + a/x with a = 4, b = 1 and x = 0 therefore yields 1 + 4/0.01 = 401.
            if (xxx == 0)
                xxx = 0.01f;
            // The stored kind string picks the formula, with a multiplying the transformed x and b
            // as the constant; a linear entry with a = 2, b = 1 and x = 3 gives 7. The log forms
            // give NaN for a negative x, and an unlisted kind returns x itself, or 0.01 if x was
            // zero.
            switch (equationkind[iii, jjj, kkk, nnn])
            {
                case "线性":
                    yyy = bbb + aaa * xxx;
                    break;
                case "双曲线(1)":
                    yyy = bbb + aaa / xxx;
                    break;
                case "双曲线(2)":
                    yyy = 1 / (bbb + aaa / xxx);
                    break;
                case "X对数":
                    yyy = Convert.ToSingle(bbb + aaa * Math.Log(xxx));
                    break;
                case "Y对数":
                    yyy = Convert.ToSingle(Math.Exp(bbb + aaa * xxx));
                    break;
                case "双对数":
                    yyy = Convert.ToSingle(Math.Exp(bbb + aaa * Math.Log(xxx)));
                    break;
                case "S型":
                    yyy = Convert.ToSingle(1 / (bbb + aaa * Math.Exp(-xxx)));
                    break;
                case "X平方根":
                    yyy = Convert.ToSingle(bbb + aaa * Math.Sqrt(xxx));
                    break;
                case "Y平方根":
                    yyy = Convert.ToSingle(Math.Pow(bbb + aaa * xxx, 2));
                    break;
                case "双平方根":
                    yyy = Convert.ToSingle(Math.Pow(bbb + aaa * Math.Sqrt(xxx), 2));
                    break;
                default:
                    yyy = xxx;
                    break;
            }
            return yyy;
        }
        //将源数据已插值好的结果拷贝到参数模版里
        public static void copyGFEvalue(GFE[,] sourceGFE, GFE[,] targetGFE)
        {
            // Only area currentareaindex is copied, for each of its stations and for indices below
            // the length of classGFE.shiXiao. Both arrays must already hold GFE objects for those
            // stations, with arrays at least that long. Values are written element by element into
            // the target's own arrays, so the target does not share the source's arrays.
            for (int jjj = 0; jjj < climatesimilitudestationnum[currentareaindex]; jjj++)
            {
                for (int iii = 0; iii < renvofen.micaps3.classGFE.shiXiao.Length; iii++)
                {
                    targetGFE[currentareaindex, jjj].fcsttime[iii] = sourceGFE[currentareaindex, jjj].fcsttime[iii];
                    targetGFE[currentareaindex, jjj].TT[iii] = sourceGFE[currentareaindex, jjj].TT[iii];
                    targetGFE[currentareaindex, jjj].RH[iii] = sourceGFE[currentareaindex, jjj].RH[iii];
                    targetGFE[currentareaindex, jjj].FF[iii] = sourceGFE[currentareaindex, jjj].FF[iii];
                    targetGFE[currentareaindex, jjj].DD[iii] = sourceGFE[currentareaindex, jjj].DD[iii];
                    targetGFE[currentareaindex, jjj].PP[iii] = sourceGFE[currentareaindex, jjj].PP[iii];
                    targetGFE[currentareaindex, jjj].RR[iii] = sourceGFE[currentareaindex, jjj].RR[iii];
                    targetGFE[currentareaindex, jjj].NN[iii] = sourceGFE[currentareaindex, jjj].NN[iii];
                    targetGFE[currentareaindex, jjj].NL[iii] = sourceGFE[currentareaindex, jjj].NL[iii];
                    targetGFE[currentareaindex, jjj].WW[iii] = sourceGFE[currentareaindex, jjj].WW[iii];
                    targetGFE[currentareaindex, jjj].VV[iii] = sourceGFE[currentareaindex, jjj].VV[iii];
                    targetGFE[currentareaindex, jjj].TX[iii] = sourceGFE[currentareaindex, jjj].TX[iii];
                    targetGFE[currentareaindex, jjj].TN[iii] = sourceGFE[currentareaindex, jjj].TN[iii];
                    targetGFE[currentareaindex, jjj].RX[iii] = sourceGFE[currentareaindex, jjj].RX[iii];
                    targetGFE[currentareaindex, jjj].RN[iii] = sourceGFE[currentareaindex, jjj].RN[iii];
                    targetGFE[currentareaindex, jjj].R24[iii] = sourceGFE[currentareaindex, jjj].R24[iii];
                    targetGFE[currentareaindex, jjj].R12[iii] = sourceGFE[currentareaindex, jjj].R12[iii];
                    targetGFE[currentareaindex, jjj].N12[iii] = sourceGFE[currentareaindex, jjj].N12[iii];
                    targetGFE[currentareaindex, jjj].NL12[iii] = sourceGFE[currentareaindex, jjj].NL12[iii];
                    targetGFE[currentareaindex, jjj].W12[iii] = sourceGFE[currentareaindex, jjj].W12[iii];
                    targetGFE[currentareaindex, jjj].F12[iii] = sourceGFE[currentareaindex, jjj].F12[iii];
                    targetGFE[currentareaindex, jjj].D12[iii] = sourceGFE[currentareaindex, jjj].D12[iii];
                }
            }
        }

        // 读取造报格式指导预报数据文件
        public static string readybfile(string infilename, GFE[,] tempdata)
        {
            int numzb;
            // Holds one record: the station header line plus one line per forecast step, hence
            // cityfcstsc + 1 slots.
            string[] zbvalue = new string[cityfcstsc + 1];
            string[] sSplit = { " " }; int iii, jjj, kkk;
            System.IO.StreamReader myReader = null;
            string[] ZheFen;
            int ijk, mmm, nnn, xxx, pp5;
            string infilenameinfo = "";

            // Before anything is read, every station slot of every area gets a fresh GFE with all
            // element values at 999.9. Stations missing from the file, or a file that cannot be
            // opened, therefore leave that placeholder, and fcsttime stays at its default of 0.
            for (iii = 0; iii < climatesimilitudenum; iii++)
            {
                for (jjj = 0; jjj < climatesimilitudestationnum[iii]; jjj++)
                {
                    tempdata[iii, jjj] = new GFE(cityfcstsc);
                    for (kkk = 0; kkk < cityfcstsc; kkk++)
                    {
                        tempdata[iii, jjj].TT[kkk] = 999.9f;
                        tempdata[iii, jjj].RH[kkk] = 999.9f;
                        tempdata[iii, jjj].FF[kkk] = 999.9f;
                        tempdata[iii, jjj].DD[kkk] = 999.9f;
                        tempdata[iii, jjj].PP[kkk] = 999.9f;
                        tempdata[iii, jjj].RR[kkk] = 999.9f;
                        tempdata[iii, jjj].NN[kkk] = 999.9f;
                        tempdata[iii, jjj].NL[kkk] = 999.9f;
                        tempdata[iii, jjj].WW[kkk] = 999.9f;
                        tempdata[iii, jjj].VV[kkk] = 999.9f;
                        tempdata[iii, jjj].TX[kkk] = 999.9f;
                        tempdata[iii, jjj].TN[kkk] = 999.9f;
                        tempdata[iii, jjj].RX[kkk] = 999.9f;
                        tempdata[iii, jjj].RN[kkk] = 999.9f;
                        tempdata[iii, jjj].R24[kkk] = 999.9f;
                        tempdata[iii, jjj].R12[kkk] = 999.9f;
                        tempdata[iii, jjj].N12[kkk] = 999.9f;
                        tempdata[iii, jjj].NL12[kkk] = 999.9f;
                        tempdata[iii, jjj].W12[kkk] = 999.9f;
                        tempdata[iii, jjj].F12[kkk] = 999.9f;
                        tempdata[iii, jjj].D12[kkk] = 999.9f;
                    }
                }
            }

            try
            {
                // 读入指导预报造报格式数据文件
                myReader = new System.IO.StreamReader(System.IO.File.OpenRead(infilename),
                    System.Text.Encoding.Default);
            }
            catch
            {
                // Any exception while opening ends the method here with "<name> Not Exist" instead
                // of "success", with the placeholders already in place.
                infilenameinfo = infilename + " Not Exist";
                return infilenameinfo;
            }
            // The reader is closed even when a parse error throws inside the loop.
            try
            {
                // getNextLine skips empty lines, so the first two non-empty lines are dropped and
                // the third must be an integer giving the number of station records that follow.
                zbvalue[0] = getNextLine(myReader);
                zbvalue[0] = getNextLine(myReader);
                zbvalue[0] = getNextLine(myReader);
                numzb = Convert.ToInt32(zbvalue[0]);
                ZheFen = zbvalue[0].Split(sSplit, StringSplitOptions.RemoveEmptyEntries);
                // Each record takes cityfcstsc + 1 non-empty lines; with cityfcstsc = 3, one
                // header line is followed by three step lines.
                for (ijk = 0; ijk < numzb; ijk++)
                {
                    for (mmm = 0; mmm <= cityfcstsc; mmm++)
                    {
                        zbvalue[mmm] = getNextLine(myReader);
                    }
                    // The header is kept apart from ZheFen, which a match moves on to the data lines.
                    string[] zbhead = zbvalue[0].Split(sSplit, StringSplitOptions.RemoveEmptyEntries);
                    // Every area and station is checked with no early exit, so an ID listed under
                    // several areas fills each of them, and a later record with the same ID
                    // overwrites an earlier one.
                    for (nnn = 0; nnn < climatesimilitudenum; nnn++)
                        for (xxx = 0; xxx < climatesimilitudestationnum[nnn]; xxx++)
                        {
                            // Comparing as numbers makes "012345" in the file match "12345" in the
                            // table; a non-numeric ID on either side throws FormatException.
                            if (Convert.ToSingle(zbhead[0]) == Convert.ToSingle(forecaststationID[nnn, xxx]))
                            {
                                for (pp5 = 0; pp5 < cityfcstsc; pp5++)
                                {
                                    //把读入的字符串数据转化成数值型数据，赋给tempdata
                                    ZheFen = zbvalue[pp5 + 1].Split(sSplit, StringSplitOptions.RemoveEmptyEntries);
                                    // Each step line holds 22 columns separated by spaces, with
                                    // runs of spaces counting as one: an integer time in column 0,
                                    // then the 21 element values in the fixed order TT through
                                    // D12. Fewer columns throw IndexOutOfRangeException.
                                    tempdata[nnn, xxx].fcsttime[pp5] = Convert.ToInt32(ZheFen[0]);
                                    tempdata[nnn, xxx].TT[pp5] = Convert.ToSingle(ZheFen[1]);
                                    tempdata[nnn, xxx].RH[pp5] = Convert.ToSingle(ZheFen[2]);
                                    tempdata[nnn, xxx].FF[pp5] = Convert.ToSingle(ZheFen[3]);
                                    tempdata[nnn, xxx].DD[pp5] = Convert.ToSingle(ZheFen[4]);
                                    tempdata[nnn, xxx].PP[pp5] = Convert.ToSingle(ZheFen[5]);
                                    tempdata[nnn, xxx].RR[pp5] = Convert.ToSingle(ZheFen[6]);
                                    tempdata[nnn, xxx].NN[pp5] = Convert.ToSingle(ZheFen[7]);
                                    tempdata[nnn, xxx].NL[pp5] = Convert.ToSingle(ZheFen[8]);
                                    tempdata[nnn, xxx].WW[pp5] = Convert.ToSingle(ZheFen[9]);
                                    tempdata[nnn, xxx].VV[pp5] = Convert.ToSingle(ZheFen[10]);
                                    tempdata[nnn, xxx].TX[pp5] = Convert.ToSingle(ZheFen[11]);
                                    tempdata[nnn, xxx].TN[pp5] = Convert.ToSingle(ZheFen[12]);
                                    tempdata[nnn, xxx].RX[pp5] = Convert.ToSingle(ZheFen[13]);
                                    tempdata[nnn, xxx].RN[pp5] = Convert.ToSingle(ZheFen[14]);
                                    tempdata[nnn, xxx].R24[pp5] = Convert.ToSingle(ZheFen[15]);
                                    tempdata[nnn, xxx].R12[pp5] = Convert.ToSingle(ZheFen[16]);
                                    tempdata[nnn, xxx].N12[pp5] = Convert.ToSingle(ZheFen[17]);
                                    tempdata[nnn, xxx].NL12[pp5] = Convert.ToSingle(ZheFen[18]);
                                    tempdata[nnn, xxx].W12[pp5] = Convert.ToSingle(ZheFen[19]);
                                    tempdata[nnn, xxx].F12[pp5] = Convert.ToSingle(ZheFen[20]);
                                    tempdata[nnn, xxx].D12[pp5] = Convert.ToSingle(ZheFen[21]);

                                }
                            }
                        }

                }
            }
            finally
            {
                myReader.Close();
            }
            // Reached after numzb records are read; stations that no header matched still hold
            // 999.9.
            return "success";
        }

        //读入此行字符串，判断长度是否为"0"
        public static string getNextLine(System.IO.StreamReader fileReader)
        {
            // Returns the next line with at least one character, or null at the end of the stream;
            // a line holding only spaces counts as non-empty and is returned.
            string szBuf = fileReader.ReadLine();

            if (szBuf == null)
            {
                return null;
            }

            while (szBuf != null && szBuf.Length < 1)
            {
                szBuf = fileReader.ReadLine();
            }

            return szBuf;
        }
        //根据天和点温度计算相对湿度值
        public static float countRH(float sktt, float sktd)
        {
            float r;
            float c = Convert.ToSingle(597.4); float d = Convert.ToSingle(273.16);
            r = Convert.ToSingle(11.01787372 * Math.Pow(10, -2));
            // Adding 273.16 converts both inputs from degrees Celsius to kelvin.
            float T = sktt + d; float TD = sktd + d;
            // The result is (T/TD)^(0.57/r) · exp(((c + 0.57d)/r)(1/T − 1/TD)) · 100, with r ≈
            // 0.110179. When sktt equals sktd, both factors are 1 and the result is exactly 100;
            // sktt 30 with sktd 20 gives about 55.
            float fr = Convert.ToSingle(Math.Pow(T / TD, 0.57f / r));
            float Y = (c + 0.57f * d) / r * (1 / T - 1 / TD);
            return Convert.ToSingle(fr * Math.Exp(Y) * 100);
        }

    }
}
