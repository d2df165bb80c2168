/*
 * Applies forecaster corrections to station forecast values on this chart layer, and builds zone
 * configuration files. Region dialogs pass a typed value, a picked list index or an increment to
 * changeProperty. It finds the field named by consoleu's current element and writes it through
 * setProValue, using cityFcastResult records when classGFE.c.IsDiamond is set and StationInfo
 * entries at consoleu.时次 otherwise. A second dialog can instead spread a linear ramp over the
 * stations of an enclosed area; edits change the shared station objects in place and RedrawStation
 * repaints the map. The ag dialog handlers gather district and station groups in list boxes, then
 * write them to two ini files and reload the zones.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using graphicForecastEditor;
namespace renvofen.micaps3
{
	/// <summary>
	/// 预报员站点订正
	/// </summary>
	public partial class classGFE : C_ChartBase, IInteractive
	{
		/// <summary>
		/// 得到图层的属性面板类的实例
		/// </summary>
		/// <returns></returns>
		public override object GetPropertyInstance()
		{
			return property;
		}
	    public void SetDescription(string str)
        {
            this.description = str;
        }
		public override DateTime NextDateTime ()
		{
			throw new Exception("The method or operation is not implemented.");
		}
		
		public override DateTime PreviousDateTime ()
		{
			throw new Exception("The method or operation is not implemented.");
		}
		
		public override String ReadDB (Object parameter)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		
		public override String ReadXmlFile (String filename)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		public void SaveMicaps14(StreamWriter sw)
		{
		}
        //2013-4-18 add切换要素
        public void GetotherForcast(object sender, EventArgs e)
        {
            // Both grids follow the one comboBox1 index, so the entries of FcstRest and eFcstrest
            // at the same position are shown together.
            frmsingle.CopypropertyGrid.SelectedObject
                = sinfo.FcstRest[frmsingle.comboBox1.SelectedIndex];
            frmsingle.propertyGrid1.SelectedObject
                = sinfo.eFcstrest[frmsingle.comboBox1.SelectedIndex];
            frmsingle.Refresh();
        }
        /// <summary>
        /// Adds the districts in listBox2 to listBox1 with the colour from textBox1 and closes them
        /// as a group with a "*" marker naming the comboBox2 station. It then puts the listBox3
        /// stations into listBoxstation as one zone headed by that station. Nothing happens unless
        /// textBox1, comboBox1 and comboBox2 have text and listBox2 holds at least one district.
        /// </summary>
        private void agbutton1_Click(object sender, EventArgs e)
        {
            if (ag.textBox1.Text != ""
                && ag.comboBox1.Text != ""
                && ag.comboBox2.Text != ""
                && ag.listBox2.Items.Count != 0)
            {
                // A district already in listBox1 is taken out before it is added again, so a
                // district moved to a new group drops out of its old one; adding A with "red"
                // after "A blue" leaves "A red" at the end.
                for (int i = 0; i < ag.listBox2.Items.Count; i++)
                {
                    for (int j = 0; j < ag.listBox1.Items.Count; j++)
                    {
                        String[] stemp = (ag.listBox1.Items[j].ToString()).Split(' ');
                        if (stemp[0] == ag.listBox2.Items[i].ToString())
                        {
                            ag.listBox1.Items.Remove(ag.listBox1.Items[j]);
                        }
                    }
                    ag.listBox1.Items.Add(ag.listBox2.Items[i].ToString() + " " + ag.textBox1.Text);
                }
                // The marker line ends the group, and agbutton2_Click reads the group's colour
                // from the line just above it, so district lines must precede their marker.
                ag.listBox1.Items.Add("*" + ag.comboBox2.Text);
                if (ag.listBox1.Items.Count != 0)
                {
                    // A group whose districts were all moved away leaves its marker first in the
                    // list; that marker is removed here.
                    if (ag.listBox1.Items[0].ToString().StartsWith("*"))
                    {
                        ag.listBox1.Items.Remove(ag.listBox1.Items[0]);
                    }
                }
                // Stations of the new zone are removed from listBoxstation in both plain and
                // starred form, so a station moved to a new zone leaves its old one.
                for (int x = 0; x < ag.listBox3.Items.Count; x++)
                {
                    for (int y = 0; y < ag.listBoxstation.Items.Count; y++)
                    {
                        if (ag.listBoxstation.Items[y].ToString().Replace("*", "") == ag.listBox3.Items[x].ToString())
                        {
                            ag.listBoxstation.Items.Remove(ag.listBox3.Items[x].ToString());
                            ag.listBoxstation.Items.Remove("*" + ag.listBox3.Items[x].ToString());
                        }
                    }
                }
                // The zone is stored as its head station with a "*" prefix followed by its
                // members; the second ini part relies on this head-then-members order.
                ag.listBoxstation.Items.Add(("*" + ag.comboBox2.Text));
                for (int x = 0; x < ag.listBox3.Items.Count; x++)
                {
                    // The head is skipped here because it was just added with its star.
                    if (ag.listBox3.Items[x].ToString() != ag.comboBox2.Text)
                    {
                        ag.listBoxstation.Items.Add(ag.listBox3.Items[x].ToString());
                    }
                }
            }
        }
        /// <summary>
        /// 生成方程文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void agbutton2_Click(object sender, EventArgs e)
        {
            // Writes the listBox1 groups to the chosen ini and the listBoxstation zones to a
            // companion file, then reloads and redraws the zones. Nothing is written when listBox1
            // is empty or the save dialog is cancelled.
            if (ag.listBox1.Items.Count != 0)
            {
                // numd is the number of the group being filled and starts at 1; sumd counts
                // district lines over all groups; numx counts district lines within the current
                // group and is reset at each marker.
                int numd = 1;
                int sumd = 0;
                int numx = 0;
                SaveFileDialog save = new SaveFileDialog();//写ini文件
                save.Filter = "配置文件|*.ini";
                if (save.ShowDialog() == DialogResult.OK)
                {
                    IniFile FengquFile = new IniFile(save.FileName);
                    string[] sarrydp;
                    string[] sarrayxzq;
                    // Trace for "A red", "B red", "*S", "C blue", "*T": A and B go to section 1区
                    // as 行政区1 and 行政区2, the first marker sets 1区 颜色 to red and 总区数 to 1, C becomes
                    // 2区 行政区1, the last marker sets 2区 颜色 to blue and 总区数 to 2, and 行政区总数 ends at
                    // 3.
                    for (int i = 0; i < ag.listBox1.Items.Count; i++)
                    {
                        if (ag.listBox1.Items[i].ToString().StartsWith("*"))
                        {
                            // A "*" line closes the group made of the district lines before it.
                            // The group's colour is the second token of the line just above the
                            // marker. A marker first in the list or right after another closes a
                            // group whose districts all moved on, and is skipped.
                            if (i == 0 || ag.listBox1.Items[i - 1].ToString().StartsWith("*"))
                                continue;
                            FengquFile.WriteInt("面订正分区信息", "总区数", numd);
                            sarrydp = ag.listBox1.Items[i - 1].ToString().Split(' ');
                            FengquFile.WriteString(numd.ToString() + "区", "颜色", sarrydp[1]);
                            numd++;
                            numx = 0;
                        }
                        else
                        {
                            // Counts are rewritten with each district, so after the loop the file
                            // holds the final totals without a separate pass.
                            numx++;
                            sumd++;
                            FengquFile.WriteInt("面订正分区信息", "行政区总数", sumd);
                            FengquFile.WriteInt(numd.ToString() + "区", "行政区数", numx);
                            // The district name is the first space-separated token of its line;
                            // the colour token is written only at the marker.
                            sarrayxzq = ag.listBox1.Items[i].ToString().Split(' ');
                            FengquFile.WriteString(numd.ToString() + "区", "行政区" + numx.ToString(), sarrayxzq[0]);
                        }
                    }
                    //第二部分
                    string s1 = save.FileName.Replace(".ini", "nx.ini");
                    IniFile FengquFilenx = new IniFile(s1);
                    // comboBox1 index 0 or 1 is stored as 1 or 2.
                    FengquFilenx.WriteInt("制作人信息", "省地标示(省1,地2)", ag.comboBox1.SelectedIndex + 1);
                    int totalnumber = 0;
                    int numberdiamond = 0;
                    int diamondcount = 1;
                    // totalnumber counts every listBoxstation line, starred or not; numberdiamond
                    // numbers the zones; diamondcount counts members after the head. Trace:
                    // "*57000", "57001", "57002" gives section 1区 with 站点1 57000, 站点2 57001, 站点3
                    // 57002 and 总站数 3, while 分区信息 ends with 总站数 3 and 气候相似区 1.
                    for (int i = 0; i < ag.listBoxstation.Items.Count; i++)
                    {
                        totalnumber++;
                        FengquFilenx.WriteInt("分区信息", "总站数", totalnumber);
                        if (ag.listBoxstation.Items[i].ToString().StartsWith("*"))
                        {
                            numberdiamond++;
                            // A new zone starts with its starred station alone; each station that
                            // follows raises the count.
                            FengquFilenx.WriteInt(numberdiamond.ToString() + "区", "总站数", 1);
                            FengquFilenx.WriteInt("分区信息", "气候相似区", numberdiamond);
                            // Station IDs are the five characters after the star here and the
                            // first five of a member line below, so each line needs enough
                            // characters or Substring throws.
                            FengquFilenx.WriteString(numberdiamond.ToString() + "区", "站点1", ag.listBoxstation.Items[i].ToString().Substring(1, 5));
                            // Reset to 0 because the head fills 站点1; the next member then becomes
                            // 站点2 with a zone total of 2.
                            diamondcount = 0;
                        }
                        else
                        {
                            diamondcount++;
                            int num = diamondcount + 1;
                            FengquFilenx.WriteInt(numberdiamond.ToString() + "区", "总站数", diamondcount + 1);
                            FengquFilenx.WriteString(numberdiamond.ToString() + "区", "站点" + num.ToString(), ag.listBoxstation.Items[i].ToString().Substring(0, 5));
                        }
                    }
                    // The new file becomes the layer's zone file, and rereadini loads the zones
                    // from it before the layer is drawn again.
                    property.分区文件 = save.FileName;
                    rereadini(save.FileName);

                    {
                        // z_order is set before drawing; the graphic obtained from glControl is
                        // disposed by the using block once Draw returns.
                        z_order = 50;
                        using (GLGraphics MyGraphic = map.ViewWidget.glControl.GetGraphic())
                        {
                            this.Draw(MyGraphic);
                        }
                    }
                    map.GraphicsData.Refresh();
                    // MessageBox.Show blocks, so the makeequation form opens only after the user
                    // dismisses the message.
                    MessageBox.Show("重新建立相关方程");
                    makeequation meq = new makeequation();
                    meq.Show();
                }
            }
        }
		/// <summary>
		/// Returns the element named by consoleu.要素8 from the first record whose ID equals Text. It
		/// returns 9999 when no ID matches or the element is none of the eight cases; a matching ID
		/// with an unknown element lets the search go on to later records.
		/// </summary>
		private float getProperty(cityFcastResult[] cft, string Text)
		{
			foreach (cityFcastResult item in cft)
			{
				if (item.ID == Text)
				{
					switch (consoleu.要素8)
					{
						case "前12小时天气":
							return item.前12小时天气;
						case "后12小时天气":
							return item.后12小时天气;
						case "前12小时温度":
							return item.前12小时温度;
						case "后12小时温度":
							return item.后12小时温度;
						case "前12小时风向":
							return item.前12小时风向;
						case "后12小时风向":
							return item.后12小时风向;
						case "前12小时风速":
							return item.前12小时风速;
						case "后12小时风速":
							return item.后12小时风速;
					}
				}
			}
			return 9999;
		}
		/// <summary>
		/// Returns the element named by consoleu.要素 from the first station in staI that has an
		/// eFcstrest entry whose ShiX equals consoleu.时次. It returns 999.9f when no entry matches
		/// the time or the element is not one of the listed cases.
		/// </summary>
		private float getProperty(StationInfo[] staI, string Text)
		{
			foreach (StationInfo s1 in staI)
			{
				for (int i = 0; i < s1.eFcstrest.Length; i++)
				{
					if (s1.eFcstrest[i].ShiX == consoleu.时次)
					{
						switch (consoleu.要素)
						{
							case "天气":
								return s1.eFcstrest[i].天气现象;
							case "12小时天气":
								return s1.eFcstrest[i].天气现象12;
							case "温度":
								return s1.eFcstrest[i].温度;
							case "相对湿度":
								return s1.eFcstrest[i].相对湿度;
							case "风向":
								return s1.eFcstrest[i].风向;
							case "风速":
								return s1.eFcstrest[i].风速;
							case "气压":
								return s1.eFcstrest[i].气压;
							case "降水量":
								return s1.eFcstrest[i].降水量;
							case "总云量":
								return s1.eFcstrest[i].总云量;
							case "低云量":
								return s1.eFcstrest[i].低云量;
							case "能见度":
								return s1.eFcstrest[i].能见度;
							case "最高温度":
								return s1.eFcstrest[i].最高温度;
							case "最低温度":
								return s1.eFcstrest[i].最低温度;
							case "最大相对湿度":
								return s1.eFcstrest[i].最大相对湿度;
							case "最小相对湿度":
								return s1.eFcstrest[i].最小相对湿度;
							case "24小时降水":
								return s1.eFcstrest[i].累计降水量24;
							case "12小时降水":
								return s1.eFcstrest[i].累计降水量12;
							case "12小时总云量":
								return s1.eFcstrest[i].总云量12;
							case "12小时低云量":
								return s1.eFcstrest[i].低云量12;
							case "12小时风向":
								return s1.eFcstrest[i].风向12;
							case "12小时风速":
								return s1.eFcstrest[i].风速12;
						}
					}
				}
			}
			// This not-found value differs from the 9999 of the cityFcastResult overload, so
			// callers must test the one that matches the array type.
			return 999.9f;
		}
		/// <summary>
		/// With addNum 0, Text is an absolute value. Otherwise addNum is added to the current value
		/// and rounded to one decimal. In both cases the result is capped at 100, except for wind
		/// direction, pressure, visibility and precipitation, which keep values above 100.
		/// </summary>
		private float setProValue(float PropertyValue, string Text, int addNum)
		{
			// The ground format tests consoleu.要素 with a regex; Regex.IsMatch matches substrings,
			// so names such as "12小时风向" or "24小时降水" are exempt from the cap as well. The Diamond
			// format tests consoleu.要素8 and exempts only names containing "风向".
			if (classGFE.c.IsDiamond == false)
			{
				if (addNum == 0)
				{
					if (Text != "" && !Regex.IsMatch(consoleu.要素, "风向|气压|能见度|降水"))
					{
						if (float.Parse(Text) > 100)
						{
							Text = "100";
						}
					}
					// The absolute path does not round: Text "23.46" is returned as 23.46, while
					// "150" for 温度 becomes 100.
					return float.Parse(Text.Trim());
				}
				else
				{
					// Increment examples: 97.3 plus 5 exceeds 100 and becomes 100; 20.26 plus 5
					// goes through float2dec and becomes 25.3. Negative results are not floored,
					// so 2 minus 5 gives -3.
					if (PropertyValue + addNum > 100 && !Regex.IsMatch(consoleu.要素, "风向|气压|能见度|降水"))
					{
						return 100;
					}
					else
					{
						return float2dec(PropertyValue + addNum);
					}
				}
			}
			else
			{
				if (addNum == 0)
				{
					// Diamond example: Text "180" for 前12小时风向 keeps 180, while for 前12小时温度 it
					// becomes 100.
					if (Text != "" && consoleu.要素8.Contains("风向") == false)
					{
						if (float.Parse(Text) > 100)
						{
							Text = "100";
						}
					}
					return float.Parse(Text.Trim());
				}
				else
				{
					if (PropertyValue + addNum > 100 && consoleu.要素8.Contains("风向") == false)
					{
						return 100;
					}
					else
					{
						return float2dec(PropertyValue + addNum);
					}
				}
			}
		}
		/// <summary>
		/// Rounds half away from zero to one decimal. For example, 12.35 becomes 12.4 and -2.35
		/// becomes -2.4. The cap at 100 is left to setProValue, which knows the element.
		/// </summary>
		private float float2dec(float longfloat)
		{
			int int1;
			// The int cast truncates toward zero, which is why the offset sign follows the sign of
			// the value. Zero takes the else branch: 0 times 10 minus 0.5 truncates to 0, giving
			// 0.
			if (longfloat > 0)
			{
				int1 = (int)(longfloat * 10 + 0.5);
			}
			else
				int1 = (int)(longfloat * 10 - 0.5);
			return int1 / 10.0f;
		}
		/// <summary>
		/// Writes one element on every record given, using cfrt when classGFE.c.IsDiamond is set
		/// and staI otherwise; the other array is ignored, so callers may pass an empty one.
		/// Weather codes take valu, the picked list index, directly and ignore Text and addNum;
		/// every other element goes through setProValue.
		/// </summary>
		private void changeProperty(StationInfo[] staI, cityFcastResult[] cfrt, string Text, int valu, int addNum)
		{
			int i;
			if (classGFE.c.IsDiamond)//格式为Diamond
			{
				foreach (cityFcastResult item in cfrt)
				{
					string s = consoleu.要素8;
					switch (s)
					{
						case "前12小时天气":
							item.前12小时天气 = valu;
							break;
						case "后12小时天气":
							item.后12小时天气 = valu;
							break;
						case "前12小时温度":
							item.前12小时温度 = setProValue(item.前12小时温度, Text, addNum);
							break;
						case "后12小时温度":
							item.后12小时温度 = setProValue(item.后12小时温度, Text, addNum);
							break;
						case "前12小时风向":
							item.前12小时风向 = setProValue(item.前12小时风向, Text, addNum);
							break;
						case "前12小时风速":
							// The cast truncates the value from setProValue, so 7.9 becomes 7.
							item.前12小时风速 =(int)setProValue(item.前12小时风速, Text, addNum);
							break;
						case "后12小时风向":
							item.后12小时风向 = setProValue(item.后12小时风向, Text, addNum);
							break;
						case "后12小时风速":
							item.后12小时风速 = (int)setProValue(item.后12小时风速, Text, addNum);
							break;
					}
				}
			}
			else//格式为地面格式
			{
				foreach (StationInfo item in staI)
				{
					for (i = 0; i < item.eFcstrest.Length; i++)
					{
						// Only the entry whose ShiX equals consoleu.时次 is edited; a station
						// without such an entry is left unchanged.
						if (item.eFcstrest[i].ShiX == consoleu.时次)
						{
							switch (consoleu.要素)
							{
								case "天气":
									item.eFcstrest[i].天气现象 = valu;
									break;
								case "12小时天气":
									item.eFcstrest[i].天气现象12 = valu;
									break;
								case "温度":
									item.eFcstrest[i].温度
									   = setProValue(item.eFcstrest[i].温度, Text, addNum);
									break;
								case "相对湿度":
									item.eFcstrest[i].相对湿度
									   = setProValue(item.eFcstrest[i].相对湿度, Text, addNum);
									break;
								case "风向":
									item.eFcstrest[i].风向
									   = setProValue(item.eFcstrest[i].风向, Text, addNum);
									break;
								case "风速":
									item.eFcstrest[i].风速
									   = setProValue(item.eFcstrest[i].风速, Text, addNum);
									break;
								case "气压":
									item.eFcstrest[i].气压
									   = setProValue(item.eFcstrest[i].气压, Text, addNum);
									break;
								case "降水量":
									item.eFcstrest[i].降水量
									   = setProValue(item.eFcstrest[i].降水量, Text, addNum);
									break;
								case "总云量":
									item.eFcstrest[i].总云量
									   = setProValue(item.eFcstrest[i].总云量, Text, addNum);
									break;
								case "低云量":
									item.eFcstrest[i].低云量
									   = setProValue(item.eFcstrest[i].低云量, Text, addNum);
									break;
								case "能见度":
									item.eFcstrest[i].能见度
									   = setProValue(item.eFcstrest[i].能见度, Text, addNum);
									break;
								case "最高温度":
									item.eFcstrest[i].最高温度
									   = setProValue(item.eFcstrest[i].最高温度, Text, addNum);
									break;
								case "最低温度":
									item.eFcstrest[i].最低温度
									   = setProValue(item.eFcstrest[i].最低温度, Text, addNum);
									break;
								case "最大相对湿度":
									item.eFcstrest[i].最大相对湿度
									   = setProValue(item.eFcstrest[i].最大相对湿度, Text, addNum);
									break;
								case "最小相对湿度":
									item.eFcstrest[i].最小相对湿度
									   = setProValue(item.eFcstrest[i].最小相对湿度, Text, addNum);
									break;
								case "24小时降水":
									item.eFcstrest[i].累计降水量24
									   = setProValue(item.eFcstrest[i].累计降水量24, Text, addNum);
									break;
								case "12小时降水":
									item.eFcstrest[i].累计降水量12
									   = setProValue(item.eFcstrest[i].累计降水量12, Text, addNum);
									break;
								case "12小时总云量":
									item.eFcstrest[i].总云量12
									   = setProValue(item.eFcstrest[i].总云量12, Text, addNum);
									break;
								case "12小时低云量":
									item.eFcstrest[i].低云量12
									   = setProValue(item.eFcstrest[i].低云量12, Text, addNum);
									break;
								case "12小时风向":
									item.eFcstrest[i].风向12
									   = setProValue(item.eFcstrest[i].风向12, Text, addNum);
									break;
								case "12小时风速":
									item.eFcstrest[i].风速12
									   = setProValue(item.eFcstrest[i].风速12, Text, addNum);
									break;
							}
							// Leaves the entry loop after the first matching time, so at most one
							// entry per station changes. Example: element "温度", addNum -2 and a
							// matching entry at 15.0 gives 13.0.
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Applies one value or one increment to every station in arraystation.
		/// </summary>
		private void frmregionBt1(object sender, System.EventArgs e)
		{
			/*------触发企图修改选中站点的要素-----------*/
			//2013-6-7天气序号为整数
			if (consoleu.要素.Contains("天气"))
			{
				// For weather elements the picked index is written into the box text, so
				// IsinputRight sees a number and changeProperty gets the same index as valu.
				if (frmRegion.comboBox1.SelectedIndex != -1)
				{
					frmRegion.comboBox1.Text = frmRegion.comboBox1.SelectedIndex.ToString();
				}else{
					// With nothing picked an increment has no weather code to apply to.
					frmRegion.numericUpDown1.Value = 0;
				}
			}
			if (consoleu.要素.Contains("风向") && frmRegion.comboBox1.SelectedIndex != -1)
			{
				// A picked wind direction becomes index times 45, for example index 3 gives 135
				// and index 7 gives 315.
				int tempint = frmRegion.comboBox1.SelectedIndex * 45;
				frmRegion.comboBox1.Text = tempint.ToString();
			}
			bool IsRightFormat = IsinputRight(this.frmRegion.comboBox1.Text);
			// With invalid text and no increment there is nothing to apply, so values stay
			// unchanged and the dialog stays open.
			if (IsRightFormat == false && (int)frmRegion.numericUpDown1.Value == 0)
			{
				return;
			}
			// arraystation is copied into the array matching the format; the other array keeps
			// null entries, which changeProperty ignores. Each element must be of the type the
			// format expects for the foreach cast to succeed.
			cityFcastResult[] interactiveNode8 = new cityFcastResult[this.arraystation.Count];
			StationInfo[] interactiveNode = new StationInfo[this.arraystation.Count];
			{
				int i = -1;
				if (classGFE.c.IsDiamond == false)
				{
					foreach (StationInfo item in this.arraystation)
					{
						i++;
						interactiveNode[i] = item;
					}
				}
				else
				{
					int x = -1;
					foreach (cityFcastResult item in this.arraystation)
					{
						x++;
						interactiveNode8[x] = item;
					}
				}
			}//以上整体是为格式统一化
			// The increment is cast from the numericUpDown1 decimal to int, so a fractional
			// increment is truncated toward zero.
			changeProperty(interactiveNode, interactiveNode8, this.frmRegion.comboBox1.Text, this.frmRegion.comboBox1.SelectedIndex, (int)frmRegion.numericUpDown1.Value);
			this.RedrawStation();
			// The dialog closes only after changes were applied.
			this.frmRegion.Close();
		}

		/// <summary>
		/// Runs the second region dialog: a linear ramp over selectedenclose when textBox1 and
		/// textBox2 are both filled, then the same value or increment path as frmregionBt1 on
		/// interactiveNode or interactiveNode8. Any exception, such as a failed float.Parse of a
		/// ramp end, is shown in a message box.
		/// </summary>
		private void reginCortBt1(object sender, System.EventArgs e)
		{
			try
			{
				//2013-6-7天气序号为整数
				
				if (consoleu.要素.Contains("天气"))
				{
					if (frmregionc.comboBox1.SelectedIndex != -1)
					{
						frmregionc.comboBox1.Text = frmregionc.comboBox1.SelectedIndex.ToString();
					}else{
						// With nothing picked an increment has no weather code to apply to.
						frmregionc.numericUpDown1.Value = 0;
						// Typed text becomes a selection when it is all digits and below the item
						// count: with ten items "3" selects index 3, while "12", "-1" or "a" leave
						// nothing selected. A digit string too large for Int32 throws and ends in
						// the catch.
						Match match = Regex.Match(frmregionc.comboBox1.Text, @"[^0-9]");
						if (!match.Success && frmregionc.comboBox1.Text != "" && frmregionc.comboBox1.Items.Count > Convert.ToInt32(frmregionc.comboBox1.Text.Trim())
						    && Convert.ToInt32(frmregionc.comboBox1.Text.Trim()) >-1)
						{
							frmregionc.comboBox1.SelectedIndex = Convert.ToInt32(frmregionc.comboBox1.Text.Trim());
							frmregionc.comboBox1.Text = frmregionc.comboBox1.SelectedIndex.ToString();
						}
					}
				}
				if (consoleu.要素.Contains("风向") && frmregionc.comboBox1.SelectedIndex != -1)
				{
					int tempint = frmregionc.comboBox1.SelectedIndex * 45;
					frmregionc.comboBox1.Text = tempint.ToString();
				}
				if (frmregionc.textBox1.Text != "" && frmregionc.textBox2.Text != "")
				{
					if (c.IsDiamond == false)
					{
						// Ramp values are continuous, so weather and wind elements are refused;
						// any element name containing "风" counts. Ground checks 要素, Diamond checks
						// 要素8.
						if (consoleu.要素.Contains("天气") || consoleu.要素.Contains("风"))
						{
							MessageBox.Show("此订正方式不支持天气与风的订正!", "精细化预报订正平台V1.0", MessageBoxButtons.OK, MessageBoxIcon.Information);
							return;
						}
					}
					else
					{
						if (consoleu.要素8.Contains("天气") || consoleu.要素8.Contains("风"))
						{
							MessageBox.Show("此订正方式不支持天气与风的订正!", "精细化预报订正平台V1.0", MessageBoxButtons.OK, MessageBoxIcon.Information);
							return;
						}
					}
					// comboBox2 sets the ramp direction through the two points handed to
					// linecorrect: 0 uses PointFmaxlat and PointFminlat, 1 PointFmaxlon and
					// PointFminlon, 2 PointFNE and PointFSW, 3 PointFNW and PointFSE. Any other
					// index applies no ramp.
					int i = this.frmregionc.comboBox2.SelectedIndex;
					{
						switch (i)
						{
							case 0:
								{
									float mLeft = PointFmaxlat(selectedenclose).X;
									float mtop = PointFmaxlat(selectedenclose).Y;
									float mRight = PointFminlat(selectedenclose).X;
									float mBottom = PointFminlat(selectedenclose).Y;
									if (c.IsDiamond == false)
									{
										foreach (StationInfo item in interactiveNode)
										{
											// Each station gets its own value from the two end
											// values, the two points and its Lon and Lat; a result
											// of 9999.9f leaves that station unchanged.
											float ff = linecorrect(float.Parse(frmregionc.textBox1.Text.Trim())
											   , float.Parse(frmregionc.textBox2.Text.Trim())
											   , mLeft, mtop, mRight, mBottom, item.Lon, item.Lat);
											if (ff != 9999.9f)
											{
												// Ground values are rounded with floatin5out4, while
												// the Diamond branches use intin5out4.
												ff = floatin5out4(ff);
												StationInfo[] staI = { item };
												cityFcastResult[] cfrt = new cityFcastResult[0];
												// The station is passed alone with an empty other
												// array; valu 0 and addNum 0 send ff through the
												// absolute path of setProValue, so the cap at 100
												// applies.
												changeProperty(staI, cfrt
												             , ff.ToString(), 0, 0);
											}
										}
									}
									else
									{
										foreach (cityFcastResult item in interactiveNode8)
										{
											float ff = linecorrect(float.Parse(frmregionc.textBox1.Text.Trim())
											   , float.Parse(frmregionc.textBox2.Text.Trim())
											   , mLeft, mtop, mRight, mBottom, item.Lon, item.Lat);
											if (ff != 9999.9f)
											{
												ff = intin5out4(ff);
												StationInfo[] staI = new StationInfo[0];
												cityFcastResult[] cfrt = { item };
												changeProperty(staI, cfrt
												             , ff.ToString(), 0, 0);
											}
										}
									}
									this.RedrawStation();
								}
								break;
							case 1:
								{
									float mLeft = PointFmaxlon(selectedenclose).X;
									float mtop = PointFmaxlon(selectedenclose).Y;
									float mRight = PointFminlon(selectedenclose).X;
									float mBottom = PointFminlon(selectedenclose).Y;
									if (c.IsDiamond == false)
									{
										foreach (StationInfo item in interactiveNode)
										{
											float ff = linecorrect(float.Parse(frmregionc.textBox1.Text.Trim())
											   , float.Parse(frmregionc.textBox2.Text.Trim())
											   , mLeft, mtop, mRight, mBottom, item.Lon, item.Lat);
											if (ff != 9999.9f)
											{
												ff = floatin5out4(ff);
												StationInfo[] staI = { item };
												cityFcastResult[] cfrt = new cityFcastResult[0];
												changeProperty(staI, cfrt
												             , ff.ToString(), 0, 0);
											}
										}
									}
									else
									{
										foreach (cityFcastResult item in interactiveNode8)
										{
											float ff = linecorrect(float.Parse(frmregionc.textBox1.Text.Trim())
											   , float.Parse(frmregionc.textBox2.Text.Trim())
											   , mLeft, mtop, mRight, mBottom, item.Lon, item.Lat);
											if (ff != 9999.9f)
											{
												ff = intin5out4(ff);
												StationInfo[] staI = new StationInfo[0];
												cityFcastResult[] cfrt = { item };
												changeProperty(staI, cfrt
												             , ff.ToString(), 0, 0);
											}
										}
									}
									this.RedrawStation();
								}
								break;
							case 2:
								{
									float mLeft = PointFNE(selectedenclose).X;
									float mtop = PointFNE(selectedenclose).Y;
									float mRight = PointFSW(selectedenclose).X;
									float mBottom = PointFSW(selectedenclose).Y;
									if (c.IsDiamond == false)
									{
										foreach (StationInfo item in interactiveNode)
										{
											float ff = linecorrect(float.Parse(frmregionc.textBox1.Text.Trim())
											   , float.Parse(frmregionc.textBox2.Text.Trim())
											   , mLeft, mtop, mRight, mBottom, item.Lon, item.Lat);
											if (ff != 9999.9f)
											{
												ff = floatin5out4(ff);
												StationInfo[] staI = { item };
												cityFcastResult[] cfrt = new cityFcastResult[0];
												changeProperty(staI, cfrt
												             , ff.ToString(), 0,0);
											}
										}
									}
									else
									{
										foreach (cityFcastResult item in interactiveNode8)
										{
											float ff = linecorrect(float.Parse(frmregionc.textBox1.Text.Trim())
											   , float.Parse(frmregionc.textBox2.Text.Trim())
											   , mLeft, mtop, mRight, mBottom, item.Lon, item.Lat);
											if (ff != 9999.9f)
											{
												ff = intin5out4(ff);
												StationInfo[] staI = new StationInfo[0];
												cityFcastResult[] cfrt = { item };
												changeProperty(staI, cfrt
												             , ff.ToString(), 0,0);
											}
										}
									}
									this.RedrawStation();
								}
								break;
							case 3:
								{
									float mLeft = PointFNW(selectedenclose).X;
									float mtop = PointFNW(selectedenclose).Y;
									float mRight = PointFSE(selectedenclose).X;
									float mBottom = PointFSE(selectedenclose).Y;
									if (c.IsDiamond == false)
									{
										foreach (StationInfo item in interactiveNode)
										{
											float ff = linecorrect(float.Parse(frmregionc.textBox1.Text.Trim())
											   , float.Parse(frmregionc.textBox2.Text.Trim())
											   , mLeft, mtop, mRight, mBottom, item.Lon, item.Lat);
											if (ff != 9999.9f)
											{
												ff = floatin5out4(ff);
												StationInfo[] staI = { item };
												cityFcastResult[] cfrt = new cityFcastResult[0];
												changeProperty(staI, cfrt
												             , ff.ToString(), 0, 0);
											}
										}
									}
									else
									{
										foreach (cityFcastResult item in interactiveNode8)
										{
											float ff = linecorrect(float.Parse(frmregionc.textBox1.Text.Trim())
											   , float.Parse(frmregionc.textBox2.Text.Trim())
											   , mLeft, mtop, mRight, mBottom, item.Lon, item.Lat);
											if (ff != 9999.9f)
											{
												ff = intin5out4(ff);
												StationInfo[] staI = new StationInfo[0];
												cityFcastResult[] cfrt = { item };
												changeProperty(staI, cfrt
												             , ff.ToString(), 0, 0);	
											}
										}
									}
									this.RedrawStation();
								}
								break;
						}
					}
				}
				{
					// This path also runs after a ramp: a valid value or nonzero increment in the
					// same dialog is applied on top of it. Returning here leaves the ramp applied
					// and redrawn but the dialog open.
					bool IsRightFormat = IsinputRight(this.frmregionc.comboBox1.Text);
					if (IsRightFormat == false && (int)frmregionc.numericUpDown1.Value == 0)
					{
						return;
					}
					changeProperty(this.interactiveNode, this.interactiveNode8, this.frmregionc.comboBox1.Text, this.frmregionc.comboBox1.SelectedIndex, (int)frmregionc.numericUpDown1.Value);
					this.RedrawStation();
					this.frmregionc.Close();
				}
			}
			catch (Exception ex)
			{
				// Shows the full exception text, stack trace included.
				MessageBox.Show(ex.ToString());
			}
		}
		/// <summary>
		/// Repaints through RefreshFromSwapPixmap without calling this layer's Draw, unlike
		/// agbutton2_Click, which draws the layer again.
		/// </summary>
		private void RedrawStation()
		{
			this.map.GraphicsData.RefreshFromSwapPixmap();
		}
		/// <summary>
		/// Same refresh with an event handler signature, so it can be attached to an event
		/// directly.
		/// </summary>
		private void RedrawStationA(object sender, EventArgs e)
		{
			this.map.GraphicsData.RefreshFromSwapPixmap();
		}
	}

}
