/*
 * Keeps two copies of each station's forecast in the shared c.arryStations: the original FcstRest
 * and the editable eFcstrest. The cancel overloads copy original values back over edits for one
 * element, one lead time, or both, and then redraw. isEdited compares the two copies, and saverffc
 * writes the edited copy to a text file framed by a ZCZC header and an NNNN trailer. The file also
 * fills static fields of C_cityRes from gefIni, from the region ini file and from the station name
 * file. It derives the forecast start time and a list of three-hourly observation times from
 * c.Fdate, and it can return a list of named colors sorted by ARGB value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Imaging;
using Microsoft.VisualBasic;
using System.IO;
using graphicForecastEditor;
namespace renvofen.micaps3
{
    public partial class classGFE : C_ChartBase, IInteractive
    {
        /// <summary>
        /// Builds a new editedForcasetResult and copies all 22 fields from the original record by
        /// assignment, ShiX included. cancel(string shici) uses it to restore a whole lead time in
        /// one step.
        /// </summary>
        private editedForcasetResult unetoe(ForcasetResult frcst)
        {
            editedForcasetResult efct = new editedForcasetResult();
            efct.dd = frcst.dd;
            efct.dd12 = frcst.dd12;
            efct.ff = frcst.ff;
            efct.ff12 = frcst.ff12;
            efct.Hrh = frcst.Hrh;
            efct.Htemp = frcst.Htemp;
            efct.lowCloud = frcst.lowCloud;
            efct.lowCloud12 = frcst.lowCloud12;
            efct.Lrh = frcst.Lrh;
            efct.Ltemp = frcst.Ltemp;
            efct.prec = frcst.prec;
            efct.prec12 = frcst.prec12;
            efct.prec24 = frcst.prec24;
            efct.pres = frcst.pres;
            efct.rh = frcst.rh;
            efct.ShiX = frcst.ShiX;
            efct.temp = frcst.temp;
            efct.totalCloud = frcst.totalCloud;
            efct.totalCloud12 = frcst.totalCloud12;
            efct.visibility = frcst.visibility;
            efct.Wea = frcst.Wea;
            efct.wea12 = frcst.wea12;
            return efct;
        }
        /// <summary>
        /// Restores one element, chosen by its name in yaosu, at every station and every lead time,
        /// by copying each original value over the edited one.
        /// </summary>
        private void cancel(string yaosu, bool isyaosu)
        {
            // When isyaosu is false the method does nothing, and no redraw happens.
            if (isyaosu == true)
            {
                for (int i = 0; i < c.arryStations.Length; i++)
                {
                    StationInfo szd = c.arryStations[i];
                    // The loop is bounded by eFcstrest.Length, but it reads FcstRest at the same
                    // index. The two arrays must line up entry for entry, and FcstRest must be at
                    // least as long.
                    for (int j = 0; j < szd.eFcstrest.Length; j++)
                    {
                        // An element name that matches no case changes nothing, but the redraw
                        // below still runs.
                        switch (yaosu)
                        {
                            case "相对湿度":
                                szd.eFcstrest[j].rh = szd.FcstRest[j].rh;
                                break;
                            case "温度":
                                szd.eFcstrest[j].temp = szd.FcstRest[j].temp;
                                break;
                            case "能见度":
                                szd.eFcstrest[j].visibility = szd.FcstRest[j].visibility;
                                break;
                            case "风向":
                                szd.eFcstrest[j].dd = szd.FcstRest[j].dd;
                                break;
                            case "风速":
                                szd.eFcstrest[j].ff = szd.FcstRest[j].ff;
                                break;
                            case "气压":
                                szd.eFcstrest[j].pres = szd.FcstRest[j].pres;
                                break;
                            case "降水量":
                                szd.eFcstrest[j].prec = szd.FcstRest[j].prec;
                                break;
                            case "总云量":
                                szd.eFcstrest[j].totalCloud = szd.FcstRest[j].totalCloud;
                                break;
                            case "低云量":
                                szd.eFcstrest[j].lowCloud = szd.FcstRest[j].lowCloud;
                                break;
                            case "最高温度":
                                szd.eFcstrest[j].Htemp = szd.FcstRest[j].Htemp;
                                break;
                            case "最低温度":
                                szd.eFcstrest[j].Ltemp = szd.FcstRest[j].Ltemp;
                                break;
                            case "最大相对湿度":
                                szd.eFcstrest[j].Hrh = szd.FcstRest[j].Hrh;
                                break;
                            case "最小相对湿度":
                                szd.eFcstrest[j].Lrh = szd.FcstRest[j].Lrh;
                                break;
                            case "24小时降水":
                                szd.eFcstrest[j].prec24 = szd.FcstRest[j].prec24;
                                break;
                            case "12小时降水":
                                szd.eFcstrest[j].prec12 = szd.FcstRest[j].prec12;
                                break;
                            case "12小时总云量":
                                szd.eFcstrest[j].totalCloud12 = szd.FcstRest[j].totalCloud12;
                                break;
                            case "12小时低云量":
                                szd.eFcstrest[j].lowCloud12 = szd.FcstRest[j].lowCloud12;
                                break;
                            case "12小时风向":
                                szd.eFcstrest[j].dd12 = szd.FcstRest[j].dd12;
                                break;
                            case "12小时风速":
                                szd.eFcstrest[j].ff12 = szd.FcstRest[j].ff12;
                                break;
                            case "天气":
                                szd.eFcstrest[j].Wea = szd.FcstRest[j].Wea;
                                break;
                            case "12小时天气":
                                szd.eFcstrest[j].wea12 = szd.FcstRest[j].wea12;
                                break;
                        }
                    }

                }
                // The redraw runs once, after all stations are restored, rather than once per
                // station.
                RedrawStation();
            }
        }
        /// <summary>
        /// Restores one element at one lead time. For each station it searches the first Sxgs
        /// edited entries for a ShiX equal to shici and copies back only the named field.
        /// </summary>
        private void cancel(string shici, string yaosu)
        {
            for (int i = 0; i < c.arryStations.Length; i++)
            {
                StationInfo szd = c.arryStations[i];
                // The bound here is Sxgs and not eFcstrest.Length, so entries past Sxgs are never
                // searched.
                for (int j = 0; j < szd.Sxgs; j++)
                {
                    // Lead times are matched by exact string equality. For example, shici "24"
                    // does not match a ShiX of "024".
                    if (shici == szd.eFcstrest[j].ShiX)
                    {
                        switch (yaosu)
                        {
                            case "相对湿度":
                                szd.eFcstrest[j].rh = szd.FcstRest[j].rh;
                                break;
                            case "温度":
                                szd.eFcstrest[j].temp = szd.FcstRest[j].temp;
                                break;
                            case "能见度":
                                szd.eFcstrest[j].visibility = szd.FcstRest[j].visibility;
                                break;
                            case "风向":
                                szd.eFcstrest[j].dd = szd.FcstRest[j].dd;
                                break;
                            case "风速":
                                szd.eFcstrest[j].ff = szd.FcstRest[j].ff;
                                break;
                            case "气压":
                                szd.eFcstrest[j].pres = szd.FcstRest[j].pres;
                                break;
                            case "降水量":
                                szd.eFcstrest[j].prec = szd.FcstRest[j].prec;
                                break;
                            case "总云量":
                                szd.eFcstrest[j].totalCloud = szd.FcstRest[j].totalCloud;
                                break;
                            case "低云量":
                                szd.eFcstrest[j].lowCloud = szd.FcstRest[j].lowCloud;
                                break;
                            case "最高温度":
                                szd.eFcstrest[j].Htemp = szd.FcstRest[j].Htemp;
                                break;
                            case "最低温度":
                                szd.eFcstrest[j].Ltemp = szd.FcstRest[j].Ltemp;
                                break;
                            case "最大相对湿度":
                                szd.eFcstrest[j].Hrh = szd.FcstRest[j].Hrh;
                                break;
                            case "最小相对湿度":
                                szd.eFcstrest[j].Lrh = szd.FcstRest[j].Lrh;
                                break;
                            case "24小时降水":
                                szd.eFcstrest[j].prec24 = szd.FcstRest[j].prec24;
                                break;
                            case "12小时降水":
                                szd.eFcstrest[j].prec12 = szd.FcstRest[j].prec12;
                                break;
                            case "12小时总云量":
                                szd.eFcstrest[j].totalCloud12 = szd.FcstRest[j].totalCloud12;
                                break;
                            case "12小时低云量":
                                szd.eFcstrest[j].lowCloud12 = szd.FcstRest[j].lowCloud12;
                                break;
                            case "12小时风向":
                                szd.eFcstrest[j].dd12 = szd.FcstRest[j].dd12;
                                break;
                            case "12小时风速":
                                szd.eFcstrest[j].ff12 = szd.FcstRest[j].ff12;
                                break;
                            case "天气":
                                szd.eFcstrest[j].Wea = szd.FcstRest[j].Wea;
                                break;
                            case "12小时天气":
                                szd.eFcstrest[j].wea12 = szd.FcstRest[j].wea12;
                                break;
                        }
                        // Only the first entry with a matching lead time is restored in each
                        // station. Later duplicates keep their edits.
                        break;
                    }
                }

            }
            // The redraw happens even when no station had a matching lead time.
            RedrawStation();
        }
        /// <summary>
        /// Restores every element of one lead time. At each station, the first edited entry whose
        /// ShiX equals shici is replaced with a fresh copy of the original.
        /// </summary>
        private void cancel(string shici)
        {
            for (int i = 0; i < c.arryStations.Length; i++)
            {
                StationInfo szd = c.arryStations[i];
                for (int j = 0; j < szd.Sxgs; j++)
                {
                    if (shici == szd.eFcstrest[j].ShiX)
                    {
                        // The whole entry is replaced by a new object instead of being changed
                        // field by field, so any field added to both types must also be added to
                        // unetoe.
                        szd.eFcstrest[j] = unetoe(szd.FcstRest[j]);
                        break;
                    }
                }

            }
            RedrawStation();
        }
        /// <summary>
        /// Returns the fixed list of named colors reordered by ascending ToArgb value.
        /// </summary>
        public Color[] orderColor()
        {
            Color[] oldColor = new Color[] { Color.AliceBlue, Color.AntiqueWhite, Color.Aqua, Color.Aquamarine, Color.Azure, Color.Beige, Color.Bisque, Color.BlanchedAlmond, Color.Blue,
Color.BlueViolet, Color.Brown, Color.BurlyWood, Color.CadetBlue, Color.Chartreuse, Color.Chocolate, Color.Coral, Color.CornflowerBlue, Color.Cornsilk, Color.Crimson, Color.Cyan,
Color.DarkBlue, Color.DarkCyan, Color.DarkGoldenrod, Color.DarkGray, Color.DarkGreen, Color.DarkKhaki, Color.DarkMagenta, Color.DarkOliveGreen, Color.DarkOrange, Color.DarkOrchid,
Color.DarkRed, Color.DarkSalmon, Color.DarkSeaGreen, Color.DarkSlateBlue, Color.DarkSlateGray, Color.DarkTurquoise, Color.DarkViolet, Color.DeepPink, Color.DeepSkyBlue,
Color.DimGray, Color.DodgerBlue, Color.Firebrick, Color.FloralWhite, Color.ForestGreen, Color.Fuchsia, Color.Gainsboro, Color.GhostWhite, Color.Gold, Color.Goldenrod, Color.Gray,
Color.Green, Color.GreenYellow, Color.Honeydew, Color.HotPink, Color.IndianRed, Color.Indigo, Color.Ivory, Color.Khaki, Color.Lavender, Color.LavenderBlush, Color.LawnGreen,
Color.LemonChiffon, Color.LightBlue, Color.LightCoral, Color.LightCyan, Color.LightGoldenrodYellow, Color.LightGray, Color.LightGreen, Color.LightPink, Color.LightSalmon,
Color.LightSeaGreen, Color.LightSkyBlue, Color.LightSlateGray, Color.LightSteelBlue, Color.LightYellow, Color.Lime, Color.LimeGreen, Color.Linen, Color.Magenta, Color.Maroon,
Color.MediumAquamarine, Color.MediumBlue, Color.MediumOrchid, Color.MediumPurple, Color.MediumSeaGreen, Color.MediumSlateBlue, Color.MediumSpringGreen, Color.MediumTurquoise
,Color.MediumVioletRed, Color.MidnightBlue, Color.MintCream, Color.MistyRose, Color.Moccasin, Color.NavajoWhite, Color.Navy, Color.OldLace, Color.Olive, Color.OliveDrab, Color.Orange,
Color.OrangeRed, Color.Orchid, Color.PaleGoldenrod, Color.PaleGreen, Color.PaleTurquoise, Color.PaleVioletRed, Color.PapayaWhip, Color.PeachPuff, Color.Peru, Color.Pink, Color.Plum,
Color.PowderBlue, Color.Purple, Color.Red, Color.RosyBrown, Color.RoyalBlue, Color.SaddleBrown, Color.Salmon, Color.SandyBrown, Color.SeaGreen, Color.SeaShell, Color.Sienna,
Color.Silver, Color.SkyBlue, Color.SlateBlue, Color.SlateGray, Color.Snow, Color.SpringGreen, Color.SteelBlue, Color.Tan, Color.Teal, Color.Thistle, Color.Tomato,
Color.Transparent, Color.Turquoise, Color.Violet, Color.Wheat, Color.White, Color.WhiteSmoke, Color.Yellow, Color.YellowGreen
};
            Color[] alist = new Color[oldColor.Length];
            int[] interlist = new int[oldColor.Length];
            for (int i = 0; i < oldColor.Length; i++)
            {
                // Every color here except Transparent has alpha 0xFF, so its ARGB int is negative
                // and equals -16777216 plus its RGB value. Opaque colors therefore sort by RGB.
                // Transparent is 0x00FFFFFF, a positive value, so it sorts last.
                interlist[i] = oldColor[i].ToArgb();
            }
            // paixu sorts interlist in place and returns that same array. As a result, intlist and
            // interlist hold the same sorted values, and the lookup below reads interlist in
            // sorted order.
            int[] intlist = paixu(interlist);
            alist = new Color[oldColor.Length];
            int ji = -1;
            for (int i = 0; i < intlist.Length; i++)
            {
                for (int j = 0; j < oldColor.Length; j++)
                {
                    // The search takes the first color in the list that has the matching value.
                    // Where two names share an ARGB value, such as Aqua and Cyan, both sorted
                    // slots get the earlier name, so the later name never appears.
                    if (oldColor[j].ToArgb() == interlist[i])
                    {
                        ji = ji + 1;
                        alist[ji] = oldColor[j];
                        break;
                    }
                }
            }
            return alist;
        }
        /// <summary>
        /// Bubble sort, ascending, done in place on the passed array, which is also returned. An
        /// empty or one-element array comes back unchanged.
        /// </summary>
        public static int[] paixu(int[] intcolor)
        {
            // After pass j, the j largest values sit at the end. That is why the inner bound
            // shrinks by one each pass. For example, {3,1,2} becomes {1,3,2} and then {1,2,3} in
            // the first pass.
            for (int j = 1; j < intcolor.Length; j++)
            {
                // The local c is only the swap temporary. Inside this method it hides the c used
                // by the rest of the class.
                int c = 0;
                for (int i = 0; i < intcolor.Length - j; i++)
                {
                    if (intcolor[i] > intcolor[i + 1])
                    {
                        c = intcolor[i + 1];
                        intcolor[i + 1] = intcolor[i];
                        intcolor[i] = c;
                    }
                }
            }
            return intcolor;
        }
        /// <summary>
        /// Writes the edited forecast of every station to filename as fixed-column text. It shows a
        /// message box on success, and also when there is no station data.
        /// </summary>
        private void saverffc(string filename)
        {
            // Only c.arryStations is checked for null, even though czStations is written in
            // preference below when it is set.
            if (c.arryStations == null)
            {
                MessageBox.Show("无任何数据，保存失败!");
                return;
            }
            // The TextBox is used only as a string buffer. Text is appended to it through repeated
            // concatenation, and it is disposed after writing.
            TextBox c1 = new TextBox();
            DateTime time = c.Fdate;
            string enter = "\r\n";
            DateTime time1 = DateTime.Now;
            // The header timestamp is the current local clock moved back 8 hours, not c.Fdate.
            // time is assigned but not used below.
            time1 = time1.AddHours(-8);
            StationInfo[] szArray;
            // When czStations is non-null, its stations are written instead of the full station
            // array. The count line then reflects its length.
            if (czStations != null)
            {
                szArray = czStations;
            }
            else
            {
                szArray = c.arryStations;
            }
            int num = szArray.Length;
            string num1 = num.ToString();
            // The header has four lines: ZCZC; FSCI50, province name and day-hour-minute stamp;
            // Discr; and ProductFlag with a full stamp to the minute. The station count is placed
            // directly after them.
            c1.Text = "ZCZC" + enter + c.FSCI50 + " " + c.proviceName + " " + time1.ToString("ddHHmm") + enter +
            c.Discr + enter + c.ProductFlag + " " + time1.ToString("yyyyMMddHHmm") + enter + num1;
            for (int i = 0; i < szArray.Length; i++)
            {
                StationInfo sz = szArray[i];
                // The station line holds ID, longitude, latitude, height, lead time count and
                // element count. Each value goes through fixation with the width given as its
                // second argument.
                string szString = fixation(sz.ID, 6) + fixation(sz.Lon.ToString(), 7) + fixation(sz.Lat.ToString(), 7) +
                fixation(sz.Hig.ToString(), 6) + fixation(sz.Sxgs.ToString(), 6) + fixation(sz.Ysgs.ToString(), 6);
                c1.Text = c1.Text + enter + szString;
                // Sxgs entries are written per station, so eFcstrest must hold at least Sxgs
                // items. This count must agree with the Sxgs value already written in the station
                // line.
                for (int j = 0; j < sz.Sxgs; j++)
                {
                    editedForcasetResult szResult = sz.eFcstrest[j];
                    // The column order is ShiX and then 21 values: temp, rh, dd, ff, pres, prec,
                    // totalCloud, lowCloud, Wea, visibility, Htemp, Ltemp, Hrh, Lrh, prec24,
                    // prec12, totalCloud12, lowCloud12, wea12, dd12 and ff12. Each value is
                    // formatted with one decimal, so 25 becomes "25.0" before it goes to fixation.
                    string jgstring = fixation(szResult.ShiX, 6) + fixation(szResult.temp.ToString("0.0"), 6) + fixation(szResult.rh.ToString("0.0"), 6) + fixation(szResult.dd.ToString("0.0"), 6) +
            fixation(szResult.ff.ToString("0.0"), 6) + fixation(szResult.pres.ToString("0.0"), 6) + fixation(szResult.prec.ToString("0.0"), 6) + fixation(szResult.totalCloud.ToString("0.0"), 6) +
            fixation(szResult.lowCloud.ToString("0.0"), 6) + fixation(szResult.Wea.ToString("0.0"), 6) + fixation(szResult.visibility.ToString("0.0"), 6) + fixation(szResult.Htemp.ToString("0.0"), 6) +
            fixation(szResult.Ltemp.ToString("0.0"), 6) + fixation(szResult.Hrh.ToString("0.0"), 6) + fixation(szResult.Lrh.ToString("0.0"), 6) + fixation(szResult.prec24.ToString("0.0"), 6) +
            fixation(szResult.prec12.ToString("0.0"), 6) + fixation(szResult.totalCloud12.ToString("0.0"), 6) + fixation(szResult.lowCloud12.ToString("0.0"), 6) + fixation(szResult.wea12.ToString("0.0"), 6) +
            fixation(szResult.dd12.ToString("0.0"), 6) + fixation(szResult.ff12.ToString("0.0"), 6);
                    c1.Text = c1.Text + enter + jgstring;
                }
            }
            // The false argument overwrites any existing file. The text is encoded with the system
            // default code page.
            using (System.IO.TextWriter sw = new System.IO.StreamWriter(filename, false, System.Text.Encoding.Default))
            {
                // NNNN is appended as the final line, closing the ZCZC envelope opened in the
                // header.
                sw.Write(c1.Text + enter + "NNNN");
            }
            c1.Dispose();
            MessageBox.Show("保存成功!");
        }
        /// <summary>
        /// Returns true as soon as any station has an entry at lead time times whose named element
        /// differs from its original value. It returns false otherwise, including when there are no
        /// stations.
        /// </summary>
        private bool isEdited(string times, string ele)
        {
            if (c.arryStations == null)
            {
                return false;
            }
            for (int i = 0; i < c.arryStations.Length; i++)
            {
                StationInfo sz = c.arryStations[i];
                // Unlike the cancel overloads, this loop continues past a matching lead time. It
                // is bounded by eFcstrest.Length and reads FcstRest at the same index.
                for (int j = 0; j < sz.eFcstrest.Length; j++)
                {
                    if (c.arryStations[i].eFcstrest[j].ShiX == times)
                    {
                        switch (ele)
                        {
                            case "相对湿度":
                                // Values are compared with != with no tolerance, so any difference
                                // at all counts as an edit.
                                if (sz.eFcstrest[j].rh != sz.FcstRest[j].rh)
                                {
                                    return true;
                                }
                                break;
                            case "温度":
                                if (sz.eFcstrest[j].temp != sz.FcstRest[j].temp)
                                {
                                    return true;
                                }
                                break;
                            case "能见度":
                                if (sz.eFcstrest[j].visibility != sz.FcstRest[j].visibility)
                                {
                                    return true;
                                }
                                break;
                            case "风向":
                                if (sz.eFcstrest[j].dd != sz.FcstRest[j].dd)
                                {
                                    return true;
                                }
                                break;
                            case "风速":
                                if (sz.eFcstrest[j].ff != sz.FcstRest[j].ff)
                                {
                                    return true;
                                }
                                break;
                            case "气压":
                                if (sz.eFcstrest[j].pres != sz.FcstRest[j].pres)
                                {
                                    return true;
                                }
                                break;
                            case "降水量":
                                if (sz.eFcstrest[j].prec != sz.FcstRest[j].prec)
                                {
                                    return true;
                                }
                                break;
                            case "总云量":
                                if (sz.eFcstrest[j].totalCloud != sz.FcstRest[j].totalCloud)
                                {
                                    return true;
                                }
                                break;
                            case "低云量":
                                if (sz.eFcstrest[j].lowCloud != sz.FcstRest[j].lowCloud)
                                {
                                    return true;
                                }
                                break;
                            case "最高温度":
                                if (sz.eFcstrest[j].Htemp != sz.FcstRest[j].Htemp)
                                {
                                    return true;
                                }
                                break;
                            case "最低温度":
                                if (sz.eFcstrest[j].Ltemp != sz.FcstRest[j].Ltemp)
                                {
                                    return true;
                                }
                                break;
                            case "最大相对湿度":
                                if (sz.eFcstrest[j].Hrh != sz.FcstRest[j].Hrh)
                                {
                                    return true;
                                }
                                break;
                            case "最小相对湿度":
                                if (sz.eFcstrest[j].Lrh != sz.FcstRest[j].Lrh)
                                {
                                    return true;
                                }
                                break;
                            case "24小时降水":
                                if (sz.eFcstrest[j].prec24 != sz.FcstRest[j].prec24)
                                {
                                    return true;
                                }
                                break;
                            case "12小时降水":
                                if (sz.eFcstrest[j].prec12 != sz.FcstRest[j].prec12)
                                {
                                    return true;
                                }
                                break;
                            case "12小时总云量":
                                if (sz.eFcstrest[j].totalCloud12 != sz.FcstRest[j].totalCloud12)
                                {
                                    return true;
                                }
                                break;
                            case "12小时低云量":
                                if (sz.eFcstrest[j].lowCloud12 != sz.FcstRest[j].lowCloud12)
                                {
                                    return true;
                                }
                                break;
                            case "12小时风向":
                                if (sz.eFcstrest[j].dd12 != sz.FcstRest[j].dd12)
                                {
                                    return true;
                                }
                                break;
                            case "12小时风速":
                                if (sz.eFcstrest[j].ff12 != sz.FcstRest[j].ff12)
                                {
                                    return true;
                                }
                                break;
                            case "天气":
                                if (sz.eFcstrest[j].Wea != sz.FcstRest[j].Wea)
                                {
                                    return true;
                                }
                                break;
                            case "12小时天气":
                                if (sz.eFcstrest[j].wea12 != sz.FcstRest[j].wea12)
                                {
                                    return true;
                                }
                                break;
                        }
                    }

                }

            }
            // False is also the result for an element name that matches no case, and for a lead
            // time that no entry has.
            return false;
        }
        /// <summary>
        /// Copies configuration from gefIni into static fields of C_cityRes, with an empty string
        /// as the default for each path and prefix. Then it builds the lead time table from
        /// shiXiao, which must already be set.
        /// </summary>
        public void readconfig()
        {

            //load configure
            C_cityRes.stationpath = gefIni.ReadString("测站信息", "stationpath", "");
            C_cityRes.correlativeequationpath = gefIni.ReadString("相关方程", "correlativeequationpath", "");
            C_cityRes.surfacepath = gefIni.ReadString("实况资料", "surfacepath", "");
            // Four forecast directories are read from one section and four file name prefixes from
            // another. The section and key names must match the ini file exactly.
            C_cityRes.GFDpath = gefIni.ReadString("预报文件路径", "中央台", "");
            C_cityRes.RFDpath = gefIni.ReadString("预报文件路径", "区域中心", "");
            C_cityRes.PFDpath = gefIni.ReadString("预报文件路径", "本省客观", "");
            C_cityRes.NEWPFDpath = gefIni.ReadString("预报文件路径", "本省指导", "");
            C_cityRes.PWDFDpath = gefIni.ReadString("预报文件路径", "地市订正预报", "");
            C_cityRes.GFDfnprefix = gefIni.ReadString("预报文件名标识", "国家气象中心指导预报", "");
            C_cityRes.RFDfnprefix = gefIni.ReadString("预报文件名标识", "区域气象中心指导预报", "");
            C_cityRes.PFDfnprefix = gefIni.ReadString("预报文件名标识", "本省客观预报", "");
            C_cityRes.NEWPFDfnprefix = gefIni.ReadString("预报文件名标识", "本省指导产品", "");
            // mendertype defaults to 0 when the key is absent.
            C_cityRes.mendertype = gefIni.ReadInt("省地标示", "mendertype", 0);
            C_cityRes.mender = gefIni.ReadString("设置", "单位名称", "");
            // shiXiao holds the lead-time strings. cityfcstsd[0] is fixed at 0 and the parsed lead
            // times follow, so the array is one longer than the count. For example, {"12","24"}
            // gives {0,12,24}. int.Parse throws on any entry that is not an integer.
            C_cityRes.cityfcstsc = shiXiao.Length;
            C_cityRes.cityfcstsd = new int[shiXiao.Length + 1];
            C_cityRes.cityfcstsd[0] = 0;
            for (int i = 0; i < shiXiao.Length; i++)
            {
                C_cityRes.cityfcstsd[i + 1] = int.Parse(shiXiao[i]);
            }
        }
        /// <summary>
        /// Finds the name for a station ID in the station information file and returns "" when no
        /// line matches.
        /// </summary>
        private string getStationName(string stationID)
        {
            // The file setting is read from gefIni on every call, so each lookup rereads the ini
            // file and reopens the station file.
            string sfile = gefIni.ReadString("设置", "站点信息文件", "");
            if (sfile != null && sfile.Length > 2)
            {
                // A path that is not rooted is taken to be relative and is joined to deployPath.
                // Paths of two characters or fewer are used as they are.
                if (!Path.IsPathRooted(sfile))
                {
                    sfile = deployPath + "\\" + sfile;
                }
            }
            // StreamReader throws if the resolved path does not exist, or if the setting is empty.
            using (System.IO.TextReader tr = new System.IO.StreamReader(sfile, System.Text.Encoding.Default))
            {
                string str;
                int lc = -1;
                while ((str = tr.ReadLine()) != null)
                {
                    lc = lc + 1;
                    // The first line of the file is skipped, so an ID on that line is never
                    // matched.
                    if (lc > 0)
                    {
                        // Matching is by prefix on the trimmed line, and the first line that
                        // begins with the ID wins. For example, a search for "5451" also stops at
                        // a line that starts with "54511".
                        if (str.Trim().StartsWith(stationID))
                        {
                            string[] split = new string[] { " " };
                            string[] s = str.Trim().Split(split, StringSplitOptions.RemoveEmptyEntries);
                            // The name is the second space-separated token. A matching line with
                            // only one token throws IndexOutOfRangeException.
                            return s[1];
                        }
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Loads the zone layout from the companion region file into C_cityRes, looking up a name
        /// for each station. It returns an error text when the file is missing, and "success"
        /// otherwise.
        /// </summary>
        public string readstation()
        {
            //load station info
            if (File.Exists(RegionFile.Replace(".ini", "nx.ini")) == false)
            {
                return RegionFile.Replace(".ini", "nx.ini") + "不存在！";
            }
            IniFile autoregionini = new IniFile(RegionFile.Replace(".ini", "nx.ini"));
            // The total station count is stored but not used to size anything here. The zone count
            // sizes every array below.
            C_cityRes.forecaststationnum = autoregionini.ReadInt("分区信息", "总站数", 0);
            C_cityRes.climatesimilitudenum = autoregionini.ReadInt("分区信息", "气候相似区", 0);
            C_cityRes.climatesimilitudestationnum = new int[C_cityRes.climatesimilitudenum];
            // Each zone has room for 100 stations. A zone whose station count is above 100 throws
            // IndexOutOfRangeException when it is filled.
            C_cityRes.forecaststationID = new string[C_cityRes.climatesimilitudenum, 100];
            C_cityRes.forecaststationName = new string[C_cityRes.climatesimilitudenum, 100];
            // Zones are read from sections named by number starting at 1 and are stored at index i
            // - 1.
            for (int i = 1; i < C_cityRes.climatesimilitudenum + 1; i++)
            {
                int stationnum = autoregionini.ReadInt(i.ToString() + "区", "总站数", 0);
                C_cityRes.climatesimilitudestationnum[i - 1] = stationnum;
                // The first zone with a count of 0 stops the loop. Later zones are not read, and
                // their counts stay 0.
                if (stationnum == 0)
                {
                    break;
                }
                for (int j = 1; j < stationnum + 1; j++)
                {
                    string stationiD = autoregionini.ReadString(i.ToString() + "区", "站点" + j.ToString(), "");
                    C_cityRes.forecaststationID[i - 1, j - 1] = stationiD;
                    // Each station triggers a full scan of the station name file through
                    // getStationName.
                    C_cityRes.forecaststationName[i - 1, j - 1] = getStationName(stationiD);
                }
            }
            return "success";
        }
        /// <summary>
        /// Sets C_cityRes.startfcsttime to c.Fdate shifted forward 8 hours, split into year, month,
        /// day and hour.
        /// </summary>
        private static void getcityfcststarttime()
        {
            C_cityRes.startfcsttime = new C_cityRes.fcsttime();
            // DateTime arithmetic carries the shift into the next day, month or year. For example,
            // an Fdate hour of 20 gives hour 4 of the next day, and an hour of 12 gives hour 20.
            DateTime time1 = c.Fdate.AddHours(8);
            C_cityRes.startfcsttime.fcstyear = time1.Year;
            C_cityRes.startfcsttime.fcstmonth = time1.Month;
            C_cityRes.startfcsttime.fcstday = time1.Day;
            C_cityRes.startfcsttime.fcsthour = time1.Hour;

        }
        /// <summary>
        /// Fills C_cityRes.sktime with three-hourly times that start four days before a base hour
        /// on c.Fdate's date, and sets sksc to their count.
        /// </summary>
        private static void getsktime()
        {
            int a;
            DateTime Sdate = c.Fdate;
            // Only hour 20 is treated as the evening base, with 30 times. Every other Fdate hour
            // uses base hour 8, with 31 times.
            if (Sdate.Hour == 20)
            {
                a = 20;
                C_cityRes.sksc = 30;
            }
            else
            {
                a = 8;
                C_cityRes.sksc = 31;
            }
            C_cityRes.sktime = new C_cityRes.fcsttime[C_cityRes.sksc];
            // The base is rebuilt from the date parts alone, so the minutes and seconds of Fdate
            // are dropped.
            DateTime ksj = new DateTime(Sdate.Year, Sdate.Month, Sdate.Day, a, 0, 0);
            // With base hour 20, the times run from 20:00 four days earlier through 30 steps of 3
            // hours to 11:00 the day before. With base hour 8, they run from 08:00 four days
            // earlier through 31 steps to 02:00 the day before.
            DateTime time1 = ksj.AddDays(-4.0);
            for (int i = 0; i < C_cityRes.sksc; i++)
            {
                // The offset for step i is 3·i hours from the start. For example, i = 29 adds 87
                // hours.
                DateTime time2 = time1.AddHours(i * 3);
                C_cityRes.sktime[i] = new C_cityRes.fcsttime();
                C_cityRes.sktime[i].fcstyear = time2.Year;
                C_cityRes.sktime[i].fcstmonth = time2.Month;
                C_cityRes.sktime[i].fcstday = time2.Day;
                C_cityRes.sktime[i].fcsthour = time2.Hour;
            }
        }
    }
}
