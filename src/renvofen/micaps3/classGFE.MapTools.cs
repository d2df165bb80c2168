/*
 * Dispatches one mouse event from the map view to the editing action picked by toolId. The actions
 * cover deleting or clearing drawn outlines, drawing smoothed closed outlines and picking the
 * stations inside them, and reshaping an outline. Others pick stations by county group, edit a
 * single station or a typed value, draw a two-point correction line, colour zones and save them to
 * an INI file, and open several dialogs or refresh the view. Drawn outlines are kept in Linesarr
 * as PointF arrays and are shared by the cut, addline/region, changeline and mark tools, which
 * repaint them through redrawLines. Clicks for a new outline collect in the static MousePool
 * (count, lon, lat, toolId) until a right click closes the outline, a tool switch or right click
 * resets it, or a left press that runs to the end under another tool clears it. The changeline and
 * twopoint tools keep their progress in fields across calls, so their clicks must arrive in order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using basic;
using System.Windows.Forms;
using System.Drawing;
using graphicForecastEditor;
using Microsoft.VisualBasic;

namespace renvofen.micaps3
{
    public partial class classGFE : C_ChartBase, IInteractive
    {
        /// <summary>
        /// mouseId 0 is the left button and 2 the right, as the inline comments mark. Most actions
        /// run only for statusId 0. The colour tool also reacts to statusId 5 whatever the button,
        /// and the twopoint tool draws its rubber line on every call. A case that returns early
        /// skips the MousePool reset at the end of the method.
        /// </summary>
        public void ProcessMouseEvent(int mouseId, int statusId, int KEYStatus, int x, int y, string toolId)
        {
            #region 线条图形 选择，套区域;
            // The cut tool is tested before the null check on c, so it can delete or clear
            // outlines even when c is null.
            if (toolId == "RENVOFEN_MICAPS3_MAIN_CUT")
            {
                if (mouseId == 0 && statusId == 0)
                {
                    // Any outline the addline/region tools were still collecting is dropped as
                    // soon as the cut tool is clicked.
                    classGFE.MousePool.count = 0;
                    //鼠标左键
                    float lon, lat;
                    // The click is turned into lon/lat, the same kind of values the addline/region
                    // tools store in Linesarr, so the distance test compares like with like.
                    map.RevScrTY(x, y, out lon, out lat);
                    // Each stored outline is walked as consecutive segments; an outline of n
                    // points gives n-1 segments, j = 0 .. n-2.
                    for (int i = 0; i < Linesarr.Count; i++)
                    {
                        System.Drawing.PointF[] FL = (System.Drawing.PointF[])Linesarr[i];
                        // Entries of Linesarr may be null and are skipped.
                        if (FL != null)
                        {
                            for (int j = 0; j < FL.Length - 1; j++)
                            {
                                float x1 = FL[j].X;
                                float y1 = FL[j].Y;
                                float x2 = FL[j + 1].X;
                                float y2 = FL[j + 1].Y;
                                // A result under 0.02 from disPoint2seam for segment
                                // (x1,y1)-(x2,y2) and the click counts as a hit on that outline.
                                if (disPoint2seam(x1, y1, x2, y2, lon, lat) < 0.02)
                                {
                                    // On a hit the whole outline is taken out of Linesarr and the
                                    // rest are repainted at once. The break stops scanning that
                                    // outline's remaining segments, and the outer loop goes on
                                    // with the next index.
                                    Linesarr.Remove(Linesarr[i]);
                                    //刷新图形
                                    using (GLGraphics g = map.ViewWidget.glControl.GetGraphic())
                                    {
                                        redrawLines(Linesarr, g);
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    // A single refresh after the scan shows the result, whether or not anything
                    // was removed.
                    map.ViewWidget.glControl.Refresh();
                }
                else if (mouseId == 2 && statusId == 0)//鼠标右键
                {
                    // A right click with the cut tool discards both the pending outline points and
                    // every stored outline.
                    classGFE.MousePool.count = 0;
                    Linesarr.Clear();
                    map.ViewWidget.glControl.Refresh();
                }
            }
            #endregion


            //=========================================================
            //   编 辑 操 作：
            // 1、高亮显示编辑区域，显示编辑界面以供编辑
            // 2、编辑完的站点在此处重新显示。
            //=========================================================
            if (c == null) return;
            #region 所用功能
            // Every case below may use c freely, because the method has already returned when c is
            // null. Each case handles one toolId and usually switches on mouseId.
            switch (toolId)
            {
                // Single-station correction. A left click opens a modal editor for the station
                // under the cursor, and a right click opens a modeless panel for it.
                case "RENVOFEN_MICAPS3_GRAPHICFORECASTEDITOR_single":
                    #region 单点订正
                    {
                        switch (mouseId)
                        {
                            #region//鼠标左键
                            case 0:
                                if (statusId != 0)
                                    break;
                                // Returning here, rather than breaking, also skips the MousePool
                                // reset at the end of the method.
                                if (c.IsDiamond == true)
                                    return;
                                float lon, lat;
                                map.RevScrTY(x, y, out lon, out lat);
                                // The picked station is kept in the field sinfo so that the
                                // handlers GetotherForcast and RedrawStationA, attached below, can
                                // reach it after this method returns.
                                sinfo = SelectSingle(lon, lat, c.arryStations);
                                // A null result or a station without ID means nothing was hit, and
                                // no form opens.
                                if (sinfo == null || sinfo.ID == null)
                                    break;
                                // A new frmSingle is made for each click, so the handlers attached
                                // below never pile up on one form.
                                frmsingle = new frmSingle();
                                frmsingle.Text = sinfo.ID + "[" + sinfo.Name + "]" + "单站订正";
                                frmsingle.comboBox1.Items.Clear();
                                // Combo item i is the ShiX of FcstRest[i]. Because of that,
                                // SelectedIndex can index both FcstRest and eFcstrest below.
                                foreach (ForcasetResult ir in sinfo.FcstRest)
                                {
                                    frmsingle.comboBox1.Items.Add(ir.ShiX);
                                }
                                // Setting Text selects the item whose text matches the current
                                // time step in consoleu. The indexing on the next lines depends on
                                // a match, so that SelectedIndex is not -1.
                                frmsingle.comboBox1.Text = consoleu.时次;
                                // The left grid shows the forecast record of that time and the right
                                // grid its editable record. GetotherForcast switches both when the
                                // time changes.
                                frmsingle.CopypropertyGrid.SelectedObject = sinfo.FcstRest[frmsingle.comboBox1.SelectedIndex];
                                frmsingle.propertyGrid1.SelectedObject = sinfo.eFcstrest[frmsingle.comboBox1.SelectedIndex];
                                // The handlers are attached only after Text and the grids are set,
                                // so the initial selection does not call GetotherForcast.
                                frmsingle.comboBox1.SelectedIndexChanged += new EventHandler(GetotherForcast);
                                frmsingle.button1.Click += new EventHandler(RedrawStationA);
                                frmsingle.Refresh();
                                // ShowDialog blocks until the editor closes. Edits come back
                                // through RedrawStationA on button1.
                                frmsingle.ShowDialog();
                            
                                break;
                            #endregion
                            #region//鼠标右键
                            case 2:
                                if (statusId != 0)
                                    break;
                                if (c.IsDiamond == true)
                                    return;
                                // Same station pick as the left click, but the result goes to a
                                // Frmone shown without blocking.
                                float lon1, lat1;
                                map.RevScrTY(x, y, out lon1, out lat1);
                                sinfo = SelectSingle(lon1, lat1, c.arryStations);
                                if (sinfo == null || sinfo.ID == null)
                                    break;
                                Frmone f = new Frmone();
                                // With TopLevel false and glControl as Parent, the panel is drawn
                                // inside the map control. Each right click on a station makes
                                // another one.
                                f.TopLevel = false;
                                f.Parent = map.ViewWidget.glControl;
                                f.站点 = sinfo;
                                f.button2.Click += new EventHandler(RedrawStationA);
                                f.Show();
                                break;
                                #endregion
                        }
                        #endregion
                        break;
                    }
                // The region and addline tools share point collection and outline closing. They
                // differ only in what happens after the stations inside the outline are found.
                case "RENVOFEN_MICAPS3_GRAPHICFORECASTEDITOR_region"://添加市界辅助线
                case "RENVOFEN_MICAPS3_GRAPHICFORECASTEDITOR_addline"://添加市界辅助线
                    #region 线条图形 选择，套区域;

                    if (c == null) return;
                    switch (mouseId)
                    {
                        case 0://鼠标左键
                            if (statusId != 0)
                                break;
                            // Switching between these two tools restarts point collection, so
                            // clicks made under one tool are not joined to the other's outline.
                            if (classGFE.MousePool.toolId != toolId)
                            {
                                classGFE.MousePool.count = 0;
                                classGFE.MousePool.toolId = toolId;
                            }
                            float lon, lat;
                            map.RevScrTY(x, y, out lon, out lat);
                            // The click is stored in the next free slot of the MousePool arrays,
                            // and count then points past it.
                            classGFE.MousePool.lon[classGFE.MousePool.count] = lon;
                            classGFE.MousePool.lat[classGFE.MousePool.count] = lat;

                            classGFE.MousePool.count++;

                            // The pending outline is drawn with GDI+ straight onto the control
                            // surface, not into the GL scene. That makes it a temporary overlay.
                            Graphics gs1 = map.ViewWidget.glControl.CreateGraphics();
                            Pen penmarkS = new Pen(new SolidBrush(Color.Red));
                            float lxt, lyt, lxt1, lyt1;
                            // The whole polyline is redrawn on each click. With three clicks, a
                            // 6-pixel cross goes at point 0, then segments 0-1 and 1-2 with
                            // crosses at points 1 and 2.
                            map.ScrTY(classGFE.MousePool.lon[0], classGFE.MousePool.lat[0], out lxt, out lyt);
                            gs1.DrawLine(penmarkS, lxt - 3, lyt, lxt + 3, lyt);
                            gs1.DrawLine(penmarkS, lxt, lyt - 3, lxt, lyt + 3);
                            for (int i = 1; i < classGFE.MousePool.count; i++)
                            {
                                map.ScrTY(classGFE.MousePool.lon[i - 1], classGFE.MousePool.lat[i - 1], out lxt, out lyt);
                                map.ScrTY(classGFE.MousePool.lon[i], classGFE.MousePool.lat[i], out lxt1, out lyt1);
                                gs1.DrawLine(penmarkS, lxt, lyt, lxt1, lyt1);
                                gs1.DrawLine(penmarkS, lxt1 - 3, lyt1, lxt1 + 3, lyt1);
                                gs1.DrawLine(penmarkS, lxt1, lyt1 - 3, lxt1, lyt1 + 3);
                            }
                            penmarkS.Dispose();
                            gs1.Dispose();
                            break;

                        case 2://鼠标右键
                            if (statusId != 0)
                                break;
                            // Fewer than three points cannot enclose an area. The points are
                            // dropped and nothing is stored.
                            if (classGFE.MousePool.count < 3)
                            {
                                classGFE.MousePool.count = 0;
                                break;
                            }
                            // pt holds one more slot than there are clicks, and the extra slot
                            // repeats the first point to close the ring. With 4 clicks, pt has 5
                            // entries and pt[4] equals pt[0].
                            PointF[] pt = new PointF[classGFE.MousePool.count + 1];
                            for (int i = 0; i < classGFE.MousePool.count; i++)
                            {
                                float mx, my;
                                // Each point goes through MemTY before smoothing, and RevMemTY
                                // below maps the smoothed points back.
                                map.MemTY(classGFE.MousePool.lon[i], classGFE.MousePool.lat[i], out mx, out my);
                                pt[i].X = mx; pt[i].Y = my;
                            }
                            pt[classGFE.MousePool.count].X = pt[0].X; pt[classGFE.MousePool.count].Y = pt[0].Y;
                            int line_length;
                            // Spline3 gets all count+1 ring points, the index range 0..count and
                            // the value 3. It returns the smoothed points and reports their number
                            // in line_length, which sizes temppt.
                            PointF[] ptArry = GlobalRes.Spline3(classGFE.MousePool.count + 1, pt, 0, classGFE.MousePool.count, 3, out line_length);
                            PointF[] temppt = new PointF[line_length];
                            // The pool is cleared here, so the next left click starts a fresh
                            // outline no matter how the rest of this branch ends.
                            classGFE.MousePool.count = 0;
                            for (int i = 0; i < line_length; i++)
                            {
                                map.RevMemTY(ptArry[i].X, ptArry[i].Y, out lon, out lat);
                                // Negative longitudes are shifted up by 360, so -170 becomes 190.
                                // Stored outlines therefore keep longitudes of 0 or more.
                                if (lon < 0) lon += 360;
                                temppt[i].X = lon; temppt[i].Y = lat;
                            }
                            // selectedenclose keeps the newest outline. saveLines gets it together
                            // with Linesarr, and redrawLines then paints Linesarr into the GL
                            // graphics.
                            selectedenclose = temppt;
                            saveLines(temppt, Linesarr);
                            using (GLGraphics g = map.ViewWidget.glControl.GetGraphic())
                            {
                                redrawLines(Linesarr, g);
                            }
                            map.GraphicsData.RefreshFromSwapPixmap();
                            bool checkStation;
                            // The c.IsDiamond flag decides which station set is tested against the
                            // outline. It is c.arrayStationscity with results in interactiveNode8
                            // (cityFcastResult), or pNode with results in interactiveNode
                            // (StationInfo). Both paths set interactiveStations.
                            if(c.IsDiamond)
                            {
                                checkStation = checkstations(Linesarr, temppt, c.arrayStationscity, out  interactiveNode8,  out interactiveStations);
                            }
                            else
                            {
                                checkStation = checkstations(Linesarr, temppt, pNode, out  interactiveNode, out interactiveStations);
                            }

                            // Only the addline tool opens the region correction dialog, and only
                            // when checkstations reported stations inside the outline.
                            if (toolId == "RENVOFEN_MICAPS3_GRAPHICFORECASTEDITOR_addline" )
                            {
                                if (checkStation == true)
                                {
                                    // Each station is listed as ID[Name]. The title shows the
                                    // element and time step from consoleu, using the fields ending
                                    // in 8 on the IsDiamond path.
                                    frmregionc = new regionCorrect();
                                    if (c.IsDiamond)
                                    {

                                        foreach (cityFcastResult an in interactiveNode8)
                                        {
                                            frmregionc.listBox1.Items.Add(an.ID + "[" + an.Name+"]");
                                        }
                                        frmregionc.Text = "要素:" + consoleu.要素8 + " 时次:" + consoleu.时次8;
                                    }
                                    else
                                    {
                                        if (interactiveNode != null)
                                        {
                                            foreach (StationInfo ao in interactiveNode)
                                            {
                                                frmregionc.listBox1.Items.Add(ao.ID + "[" + ao.Name + "]");
                                            }
                                        }
                                        frmregionc.Text = "要素:" + consoleu.要素 + " 时次:" + consoleu.时次;
                                    }
                                    // The dialog is new each time, so its Load, button and
                                    // TextChanged handlers are attached exactly once before the
                                    // modal ShowDialog.
                                    frmregionc.Load += new EventHandler(frmregioncLoad);
                                    frmregionc.button1.Click += new EventHandler(reginCortBt1);
                                    frmregionc.comboBox1.TextChanged += new EventHandler(comboBox1_TextChanged);
                                    frmregionc.ShowDialog();
                                }
                            }
                            // From here on only the region tool goes on; addline has finished its
                            // work.
                            if (toolId != "RENVOFEN_MICAPS3_GRAPHICFORECASTEDITOR_region")
                                break;
                            ArrayList AL = new ArrayList();

                            // The form held in ag is reused across clicks and rebuilt only after
                            // it has been closed and disposed. ag must already hold a form when
                            // this line runs.
                            if (ag.IsDisposed == true)
                            {
                                ag = new addGroups();
                            }

                            if (c.IsDiamond)
                            {
                                // SelectCounty turns the stations found inside the outline into
                                // the entries for listBox2. An empty or null result ends the
                                // action before the form is touched.
                                SelectCounty(interactiveNode8, out AL);
                                if (AL == null || AL.Count == 0)
                                    break;
                                // The three lists are cleared before filling, so entries from an
                                // earlier region do not remain. Every selected station goes into
                                // comboBox2 and listBox3 as ID[Name].
                                ag.listBox2.Items.Clear();
                                ag.comboBox2.Items.Clear();
                                ag.listBox3.Items.Clear();
                                foreach (cityFcastResult sinfo in interactiveNode8)
                                {
                                    ag.comboBox2.Items.Add(sinfo.ID +"["+sinfo.Name+"]");
                                    ag.listBox3.Items.Add(sinfo.ID + "[" + sinfo.Name + "]");
                                }
                            }
                            else
                            {
                                SelectCounty(interactiveNode, out AL);
                                if (AL == null || AL.Count == 0)
                                    break;
                                ag.listBox2.Items.Clear();
                                ag.comboBox2.Items.Clear();
                                ag.listBox3.Items.Clear();
                                foreach (StationInfo sinfo in interactiveNode)
                                {
                                    ag.comboBox2.Items.Add(sinfo.ID + "[" + sinfo.Name + "]");
                                     ag.listBox3.Items.Add(sinfo.ID + "[" + sinfo.Name + "]");
                                }
                            }
                            ag.comboBox2.SelectedIndex = 0;
                            // The entries of AL are merged into listBox2. Any item with the same
                            // text is removed first, then the entry is appended, so each text
                            // appears once and sits at the position of its last occurrence. For
                            // example, AL of A, B, A leaves B, A.
                            foreach (object o in AL)
                            {
                                for (int i = 0; i < ag.listBox2.Items.Count; i++)
                                {
                                    if (o.ToString() == ag.listBox2.Items[i].ToString())
                                    {
                                        ag.listBox2.Items.Remove(ag.listBox2.Items[i].ToString());
                                    }
                                }
                                ag.listBox2.Items.Add(o.ToString());
                            }
                            ag.textBox1.Text = "";
                            // Removing each handler before adding it keeps exactly one
                            // subscription on the reused form. Without the removal, every region
                            // drawn would add another call per button click.
                            ag.button1.Click -= new EventHandler(agbutton1_Click);
                            ag.button1.Click += new EventHandler(agbutton1_Click);
                            ag.button2.Click -= new EventHandler(agbutton2_Click);
                            ag.button2.Click += new EventHandler(agbutton2_Click);
                            // The form is shown without blocking, so more outlines can be drawn
                            // while it stays open.
                            ag.Show();

                            break;
                            #endregion
                    }
                    break;

                // Reshaping an outline across several left clicks. The first click on an outline
                // records the segment where the edit starts. Clicks off the outline add new
                // points. A click back on the copied outline records the end segment and builds
                // the reshaped ring. A right click then commits it.
                case "RENVOFEN_MICAPS3_GRAPHICFORECASTEDITOR_changeline":
                    #region 改变多边形;
                    switch (mouseId)
                    {
                        case 0:
                            if (statusId != 0)
                                break;
                            float x1,y1;
                            // x1 and y1 hold the lon/lat of the click despite their names.
                            map.RevScrTY(x, y, out x1, out y1);
                            // pointPosition[0] equal to -1 means no start segment has been picked
                            // yet.
                            if (pointPosition[0] == -1)
                            {
                                foreach (PointF[] parr in Linesarr)
                                {
                                    if (parr != null)
                                    {
                                        for (int i = 0; i < parr.Length - 1; i++)
                                        {
                                            float xx = parr[i].X;
                                            float yy = parr[i].Y;
                                            float xx1 = parr[i + 1].X;
                                            float yy1 = parr[i + 1].Y;
                                            // The first segment found within 0.02 of the click
                                            // sets the start of the edit.
                                            if (disPoint2seam(xx, yy, xx1, yy1, x1, y1) < 0.02)
                                            {
                                                PointF p = new PointF(x1,y1);
                                                float px,py;
                                                map.ScrTY(x1,y1,out px,out py);
                                                Graphics gs1 = map.ViewWidget.glControl.CreateGraphics();
                                                SolidBrush pp1 = new SolidBrush(Color.Red);//红色填充
                                                // A 5 by 5 red dot marks the start, with its
                                                // top-left corner on the click.
                                                gs1.FillEllipse(pp1, px, py,5, 5);
                                                pp1.Dispose();
                                                gs1.Dispose();
                                                pointPosition[0] = i;
                                                addPoints.Add(p);
                                                // tempPoint is an element-by-element copy of the hit
                                                // outline. The later steps work on this copy, and
                                                // the outline in Linesarr stays unchanged until the
                                                // right click.
                                                tempPoint = new PointF[parr.Length];
                                                for (int j = 0;j<parr.Length;j++)
                                                {
                                                    tempPoint[j] = parr[j];
                                                }
                                                // Returning here keeps the new state and skips the
                                                // reset block below and the MousePool reset at the
                                                // end of the method.
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                            // Second phase: the start is known and the end segment is not.
                            if (pointPosition[1] == -1 && pointPosition[0]!=-1)
                            {//此分支无所谓变多边形方向问题
                                bool flag = false;
                                PointF p = new PointF(x1, y1);
                                float px, py;
                                map.ScrTY(x1, y1, out px, out py);
                                // There is no break, so when several segments of tempPoint lie
                                // within 0.02 of the click, the last one, with the highest index,
                                // becomes the end segment.
                                for (int i = 0; i < tempPoint.Length - 1; i++)
                                {
                                    float xx = tempPoint[i].X;
                                    float yy = tempPoint[i].Y;
                                    float xx1 = tempPoint[i + 1].X;
                                    float yy1 = tempPoint[i + 1].Y;
                                    if (disPoint2seam(xx, yy, xx1, yy1, x1, y1) < 0.02)
                                    {
                                        flag = true;
                                        pointPosition[1] = i;
                                    }
                                }
                                // A click away from the outline becomes another point of the new
                                // path and extends the red preview line.
                                if (flag == false)
                                {
                                    addPoints.Add(p);
                                    Graphics gs = map.ViewWidget.glControl.CreateGraphics();
                                    // For the first two points, sharX equal to 0 stands for no
                                    // previous point. With addPoints holding start and p1, the
                                    // first pass only records the start position, and the second
                                    // pass draws the line from the start to p1.
                                    if (addPoints.Count <= 2)//控制只有两个点画线一次
                                    {
                                        foreach (PointF pp in addPoints)
                                        {
                                            float px1, py1;
                                            map.ScrTY(pp.X, pp.Y, out px1, out py1);
                                            Pen pen = new Pen(Color.Red, 1);
                                            if (sharX != 0)
                                                gs.DrawLine(pen, px1, py1, sharX, sharY);
                                            pen.Dispose();
                                            sharX = px1;
                                            sharY = py1;
                                        }
                                    }
                                    else
                                    {
                                        Pen pen = new Pen(Color.Red, 1);
                                        if (sharX != 0)
                                            gs.DrawLine(pen, sharX, sharY, px, py);
                                        pen.Dispose();
                                    }
                                    // The current click's screen position becomes the start of the
                                    // next preview segment.
                                    sharX = px;
                                    sharY = py;
                                    Pen pen1 = new Pen(Color.Red, 1);
                                    gs.DrawLine(pen1, px + 2, py, px - 2, py);
                                    gs.DrawLine(pen1, px, py + 2, px, py - 2);
                                    pen1.Dispose();
                                    gs.Dispose();
                                }
                                else
                                {
                                    // The click that returns to the outline also becomes the last
                                    // point of the new path. It is marked with a black cross and
                                    // joined to the previous point.
                                    addPoints.Add(p);
                                    Graphics gs = map.ViewWidget.glControl.CreateGraphics();
                                    Pen pen = new Pen(Color.Black, 1);
                                    float px1, py1;
                                    map.ScrTY(p.X, p.Y, out px1, out py1);
                                    gs.DrawLine(pen, px + 3, py, px - 3, py);
                                    gs.DrawLine(pen, px, py + 3, px, py - 3);
                                    if (sharX != 0)
                                        gs.DrawLine(pen, sharX, sharY, px1, py1);
                                    pen.Dispose();
                                    gs.Dispose();
                                    bool dir = false;//定义所画方向
                                    // If the end segment comes before the start segment along the
                                    // outline, the indices are swapped and dir is set. The added
                                    // points are then inserted in reverse, so the new path runs in
                                    // the outline's own order.
                                    if (pointPosition[0] > pointPosition[1])
                                    {
                                        int exchange = pointPosition[0];
                                        pointPosition[0] = pointPosition[1];
                                        pointPosition[1] = exchange;
                                        dir = true;
                                    }
                                   
                                    // New length = old length - (end - start) + added points. With
                                    // 10 points, start 2, end 6 and 3 added points, that is 10 - 4
                                    // + 3 = 9.
                                    temppoint1 = new PointF[tempPoint.Length - (pointPosition[1] - pointPosition[0]) + addPoints.Count];

                                    // In that example, i = 0..2 copies tempPoint[0..2] and i =
                                    // 3..5 takes addPoints[0..2], or addPoints[2..0] when dir is
                                    // set. Then i = 6..8 takes tempPoint[7..9], so tempPoint[3..6]
                                    // are replaced by the new path.
                                    for (int i = 0; i < temppoint1.Length; i++)
                                    {
                                        if (i <= pointPosition[0])
                                        {
                                            temppoint1[i] = tempPoint[i];
                                        }
                                        if (i > pointPosition[0] && i <= temppoint1.Length - (tempPoint.Length - pointPosition[1]))
                                        {
                                            if (dir == true)
                                            {
                                                temppoint1[i] = (PointF)addPoints[addPoints.Count - (i - pointPosition[0])];
                                            }
                                            else
                                            {
                                                temppoint1[i] = (PointF)addPoints[i - pointPosition[0] - 1];
                                            }
                                        }
                                        if (i > temppoint1.Length - tempPoint.Length + pointPosition[1])
                                        {
                                            temppoint1[i] = tempPoint[i - (addPoints.Count - (pointPosition[1] - pointPosition[0]))];//原始可行
                                        }
                                    }
                                    int line_length;
                                    // The spliced ring is smoothed with the same Spline3 call as a
                                    // new outline, and the result is kept in tPoint for the
                                    // right-click preview.
                                    PointF[] temppt = GlobalRes.Spline3(temppoint1.Length, temppoint1, 0, temppoint1.Length - 1, 3, out line_length);
                                    tPoint = new PointF[line_length];
                                    for (int i = 0; i < line_length; i++)
                                    {
                                        float lon,lat;
                                        map.MemTY(temppt[i].X, temppt[i].Y, out lon, out lat);
                                        tPoint[i].X = lon; tPoint[i].Y = lat;
                                    }
                                }
                            }
                            // Once both ends are set, the edit state is cleared so the next left
                            // click can start a new edit. temppoint1 and tPoint are kept for the
                            // right click.
                            if (pointPosition[0] != -1 && pointPosition[1] != -1)
                            {
                                pointPosition[0] = -1;
                                pointPosition[1] = -1;
                                sharX = 0;
                                sharY = 0;
                                addPoints.Clear();
                            }
                            break;
                        case 2:
                            // The reshape is committed only when a smoothed ring of more than two
                            // points exists. The red dashed polygon previews it, and the original
                            // outline is replaced by temppoint1.
                            if (tPoint.Length > 2)
                            {
                                using (GLGraphics g = map.ViewWidget.glControl.GetGraphic())
                                {
                                    g.DrawPolygon(Color.Red, tPoint, 2, basic.OPENGL.Entities.LineType.DashLine);
                                    Linesarr.Remove(tempPoint);
                                    // The original outline is found by comparing its first two
                                    // points with those of the copy, because the copy is a
                                    // different array object. Only the first match is removed, and
                                    // the break leaves the foreach at once, before the changed
                                    // list can be enumerated again.
                                    foreach (PointF[] p in Linesarr)
                                    {
                                        if (p[0] == tempPoint[0] && p[1] == tempPoint[1])
                                        {
                                            Linesarr.Remove(p);
                                            break;
                                        }

                                    }
                                    Linesarr.Add(temppoint1);
                                    redrawLines(Linesarr, g);
                                    map.GraphicsData.RefreshFromSwapPixmap();
                                }
                            }
                            // Commit or not, all reshape state is cleared. Resetting tPoint to an
                            // empty array makes a second right click do nothing.
                            addPoints.Clear();
                            pointPosition[0] = -1; pointPosition[1] = -1; sharX = 0; sharY = 0;
                            tPoint = new PointF[0];
                            break;
                    }
                    break;
                    #endregion
                // Selecting stations by county group. A left click finds the county under the
                // cursor and its group, then gathers the stations inside each county of that group
                // into one region dialog.
                case "RENVOFEN_MICAPS3_GRAPHICFORECASTEDITOR_selectregion"://范围选择
                    #region 可参照功能
                    switch (mouseId)
                    {
                        case 0:
                            if (statusId != 0)
                                break;
                            float lon1, lat1, oldlon1, oldlat1;
                            map.RevScrTY(x, y, out lon1, out lat1);
                            // The lon/lat of the click is passed through MemTY before FindCounty
                            // looks it up. An empty string from FindCounty means no county was
                            // hit.
                            map.MemTY(lon1, lat1, out oldlon1, out oldlat1);
                            PointF p1 = new PointF(oldlon1, oldlat1);
                            string county = FindCounty(p1);
                            if (county == "")
                                break;
                            ArrayList arry;
                            // FindGroup returns false when the county has no group, and then
                            // nothing opens.
                            bool flag1 = FindGroup(county, out arry);
                            if (flag1 == false)
                                break;
                            frmRegion = new regionCorrect();
                            arraystation = new ArrayList();
                            // Each county in the clicked county's group is tested in turn.
                            // interactiveNode(8) is overwritten per county, but the matches build
                            // up in arraystation.
                            foreach (County cty in arry)
                            {
                                // Each county's outline is rebuilt from its first pointNumber
                                // lon/lat pairs before the station test.
                                PointF[] pp = new PointF[cty.pointNumber];
                                for (int i = 0; i < cty.pointNumber; i++)
                                {
                                    pp[i].X = cty.lon[i];
                                    pp[i].Y = cty.lat[i];
                                }
                                if (c.IsDiamond)
                                {
                                    // The selection fields interactiveNode8 and interactiveNode
                                    // are overwritten for each county, but every match is also
                                    // appended to arraystation and listed in the dialog.
                                    flag1 = selectStations(pp, c.arrayStationscity, out interactiveNode8, out interactiveStations);
                                    if (flag1 == true)
                                    {
                                        foreach (cityFcastResult ao in interactiveNode8)
                                        {
                                            frmRegion.listBox1.Items.Add(ao.ID+ "[" + ao.Name + "]");
                                            arraystation.Add(ao);
                                        }
                                        frmRegion.Text = "要素:" + consoleu.要素8 + " 时次:" + consoleu.时次8;
                                    }
                                }
                                else
                                {
                                    flag1 = selectStations(pp, pNode, out interactiveNode, out interactiveStations);
                                    if (flag1 == true)
                                    {

                                        foreach (StationInfo ao in interactiveNode)
                                        {
                                            frmRegion.listBox1.Items.Add(ao.ID + "[" + ao.Name + "]");
                                            arraystation.Add(ao);
                                        }

                                    }
                                    // On this path the title is set for each county, whether or
                                    // not it held stations.
                                    frmRegion.Text = "要素:" + consoleu.要素 + " 时次:" + consoleu.时次;
                                }
                            }
                            // With no stations in any county of the group, the method returns
                            // without showing the dialog, which also skips the final MousePool
                            // reset.
                            if (arraystation.Count == 0)
                                return;
                            frmRegion.button1.Click += new EventHandler(frmregionBt1);
                            frmRegion.Load += new EventHandler(frmregionLoad);
                            frmRegion.ShowDialog();
                            break;
                    }
                    break;
                    #endregion
                // A left click on a county prepares all data the zsdz editor needs for the zone
                // that contains it, then opens that editor.
                case "RENVOFEN_MICAPS3_GRAPHICFORECASTEDITOR_point"://区域插值
                    #region 阵风计算SMOTh
                    switch (mouseId)
                    {
                        case 0://鼠标左键
                            if (statusId != 0)
                                break;
                            float lon1, lat1, oldlon1, oldlat1;
                            map.RevScrTY(x, y, out lon1, out lat1);
                            map.MemTY(lon1, lat1, out oldlon1, out oldlat1);
                            PointF p1 = new PointF(oldlon1, oldlat1);
                            string county = FindCounty(p1);
                            if (county == "")
                                break;
                            // A second file must exist next to the region file: its name is
                            // RegionFile with .ini replaced by nx.ini, so a.ini needs anx.ini.
                            // Only RegionFile itself is read below.
                            if (!System.IO.File.Exists(RegionFile.Replace(".ini", "nx.ini")))
                            {
                                MessageBox.Show(RegionFile.Replace(".ini", "nx.ini") + "在此功能是必要的文件\r\n它的缺失导致此部分功能失去！");
                                return;
                            }
                            IniFile inifile = new IniFile(RegionFile);
                            // A missing 总区数 key gives 999 zones to scan.
                            int countynum = inifile.ReadInt("面订正分区信息", "总区数", 999);
                            int no = 999;
                            int finallyno = 999;
                            // no ends up as the group of the last county with the clicked name, or
                            // 999 if none matches.
                            foreach (County cty in Countys)
                            {
                                if (cty.countyName == county)
                                {
                                    no = cty.group;
                                }
                            }
                            // Zones live in sections 1区, 2区 and so on. The zone whose 颜色 value
                            // equals the county's group gives a zero-based index, so group 4
                            // stored in section 3区 gives finallyno 2. This matches the layout
                            // written by the colour tool's save below. A missing 颜色 key reads as
                            // 888.
                            for (int i = 1; i < countynum + 1; i++)
                            {
                                int tempcolour = inifile.ReadInt(i.ToString() + "区", "颜色", 888);
                                if (tempcolour == no)
                                {
                                    finallyno = i - 1;
                                }
                            }
                            // A group that is found in no zone section ends the action.
                            if (finallyno == 999)
                                return;
                            string fpath = "";
                            int maxStationnumber = 0;
                            // readconfig and readstation must run before the C_cityRes counts are
                            // used below. A readstation result other than "success" is shown but
                            // does not stop the action.
                            readconfig();
                            string errorcode = readstation();
                            if (string.Compare(errorcode, "success") != 0)
                            {
                                MessageBox.Show(errorcode);
                            }
                            // The largest station count over all areas sizes the second dimension
                            // of every per-station array below.
                            for (int i = 0; i < graphicForecastEditor.C_cityRes.climatesimilitudenum; i++)
                            {
                                if (maxStationnumber < graphicForecastEditor.C_cityRes.climatesimilitudestationnum[i])
                                {
                                    maxStationnumber = graphicForecastEditor.C_cityRes.climatesimilitudestationnum[i];
                                }
                            }
                            // At least two stations are needed, because the coefficient loop below
                            // starts at station index 1.
                            if (maxStationnumber < 2)
                                return;
                            // getcityfcststarttime sets startfcsttime, from which the forecast
                            // file names below are built.
                            getcityfcststarttime();
                            // The coefficient tables are sized [areas, maxStationnumber, 5, 8].
                            // getequationmodulus is then called for each area, each station from
                            // index 1 and each k from 0 to 4.
                            graphicForecastEditor.C_cityRes.equationkind = new string[graphicForecastEditor.C_cityRes.climatesimilitudenum, maxStationnumber, 5, 8];
                            graphicForecastEditor.C_cityRes.equationAA = new float[graphicForecastEditor.C_cityRes.climatesimilitudenum, maxStationnumber, 5, 8];
                            graphicForecastEditor.C_cityRes.equationBB = new float[graphicForecastEditor.C_cityRes.climatesimilitudenum, maxStationnumber, 5, 8];
                            for (int i = 0; i < graphicForecastEditor.C_cityRes.climatesimilitudenum; i++)
                            {
                                for (int j = 1; j < graphicForecastEditor.C_cityRes.climatesimilitudestationnum[i]; j++)
                                {
                                    for (int k = 0; k < 5; k++)
                                    {
                                        getequationmodulus(i, j, k);
                                    }
                                }
                            }
                            //业务预报值
                            if (c.product.Contains("中央"))
                            {
                                // When c.product contains 中央, GFDDATA is built in memory: one GFE
                                // per existing station from cityfcstsc, filled by conversion3.
                                // Otherwise it is read from a file.
                                graphicForecastEditor.C_cityRes.GFDDATA = new graphicForecastEditor.C_cityRes.GFE[graphicForecastEditor.C_cityRes.climatesimilitudenum, maxStationnumber];
                                for (int i = 0; i < graphicForecastEditor.C_cityRes.climatesimilitudenum; i++)
                                {
                                    for (int j = 0; j < graphicForecastEditor.C_cityRes.climatesimilitudestationnum[i]; j++)
                                    {
                                        graphicForecastEditor.C_cityRes.GFDDATA[i, j] = new graphicForecastEditor.C_cityRes.GFE(graphicForecastEditor.C_cityRes.cityfcstsc);
                                    }
                                }
                                graphicForecastEditor.dataconversion.conversion3(graphicForecastEditor.C_cityRes.GFDDATA);
                            }
                            else
                            {
                                // The file name is path + prefix + year + IntToString of month,
                                // day and (hour - 8), followed by 0099999.TXT. A start hour of 20
                                // therefore contributes IntToString(12). RFD, PFD and NEWPFD names
                                // below follow the same pattern.
                                fpath = graphicForecastEditor.C_cityRes.GFDpath + graphicForecastEditor.C_cityRes.GFDfnprefix;
                                fpath += graphicForecastEditor.C_cityRes.startfcsttime.fcstyear.ToString();
                                fpath += graphicForecastEditor.C_cityRes.IntToString(graphicForecastEditor.C_cityRes.startfcsttime.fcstmonth);
                                fpath += graphicForecastEditor.C_cityRes.IntToString(graphicForecastEditor.C_cityRes.startfcsttime.fcstday);
                                fpath += graphicForecastEditor.C_cityRes.IntToString(graphicForecastEditor.C_cityRes.startfcsttime.fcsthour - 8);
                                fpath += "0099999.TXT";
                                graphicForecastEditor.C_cityRes.GFDDATA = new graphicForecastEditor.C_cityRes.GFE[graphicForecastEditor.C_cityRes.climatesimilitudenum, maxStationnumber];
                                graphicForecastEditor.C_cityRes.readybfile(fpath, graphicForecastEditor.C_cityRes.GFDDATA);
                            }
                            // RFDDATA is read from its file on every path, with no in-memory
                            // alternative.
                            fpath = graphicForecastEditor.C_cityRes.RFDpath + graphicForecastEditor.C_cityRes.RFDfnprefix;
                            fpath += graphicForecastEditor.C_cityRes.startfcsttime.fcstyear.ToString();
                            fpath += graphicForecastEditor.C_cityRes.IntToString(graphicForecastEditor.C_cityRes.startfcsttime.fcstmonth);
                            fpath += graphicForecastEditor.C_cityRes.IntToString(graphicForecastEditor.C_cityRes.startfcsttime.fcstday);
                            fpath += graphicForecastEditor.C_cityRes.IntToString(graphicForecastEditor.C_cityRes.startfcsttime.fcsthour - 8);
                            fpath += "0099999.TXT";
                            graphicForecastEditor.C_cityRes.RFDDATA = new graphicForecastEditor.C_cityRes.GFE[graphicForecastEditor.C_cityRes.climatesimilitudenum, maxStationnumber];
                            graphicForecastEditor.C_cityRes.readybfile(fpath, graphicForecastEditor.C_cityRes.RFDDATA);
                            // PFDDATA is built in memory by conversion3 when c.product contains
                            // 客观, and read from its file otherwise.
                            if (c.product.Contains("客观"))
                            {
                                graphicForecastEditor.C_cityRes.PFDDATA = new graphicForecastEditor.C_cityRes.GFE[graphicForecastEditor.C_cityRes.climatesimilitudenum, maxStationnumber];
                                for (int i = 0; i < graphicForecastEditor.C_cityRes.climatesimilitudenum; i++)
                                {
                                    for (int j = 0; j < graphicForecastEditor.C_cityRes.climatesimilitudestationnum[i]; j++)
                                    {
                                        graphicForecastEditor.C_cityRes.PFDDATA[i, j] = new graphicForecastEditor.C_cityRes.GFE(graphicForecastEditor.C_cityRes.cityfcstsc);
                                    }
                                }
                                graphicForecastEditor.dataconversion.conversion3(graphicForecastEditor.C_cityRes.PFDDATA);
                            }
                            else
                            {
                                fpath = graphicForecastEditor.C_cityRes.PFDpath + graphicForecastEditor.C_cityRes.PFDfnprefix;
                                fpath += graphicForecastEditor.C_cityRes.startfcsttime.fcstyear.ToString();
                                fpath += graphicForecastEditor.C_cityRes.IntToString(graphicForecastEditor.C_cityRes.startfcsttime.fcstmonth);
                                fpath += graphicForecastEditor.C_cityRes.IntToString(graphicForecastEditor.C_cityRes.startfcsttime.fcstday);
                                fpath += graphicForecastEditor.C_cityRes.IntToString(graphicForecastEditor.C_cityRes.startfcsttime.fcsthour - 8);
                                fpath += "0099999.TXT";
                                graphicForecastEditor.C_cityRes.PFDDATA = new graphicForecastEditor.C_cityRes.GFE[graphicForecastEditor.C_cityRes.climatesimilitudenum, maxStationnumber];
                                graphicForecastEditor.C_cityRes.readybfile(fpath, graphicForecastEditor.C_cityRes.PFDDATA);
                            }
                            // NEWPFDDATA is loaded only when mendertype is 2. It is built in
                            // memory when c.product contains 省级, and otherwise read from
                            // NEWPFDpath using the PFD prefix.
                            if (graphicForecastEditor.C_cityRes.mendertype == 2)
                            {
                                if (c.product.Contains("省级"))
                                {
                                    graphicForecastEditor.C_cityRes.NEWPFDDATA = new graphicForecastEditor.C_cityRes.GFE[graphicForecastEditor.C_cityRes.climatesimilitudenum, maxStationnumber];
                                    for (int i = 0; i < graphicForecastEditor.C_cityRes.climatesimilitudenum; i++)
                                    {
                                        for (int j = 0; j < graphicForecastEditor.C_cityRes.climatesimilitudestationnum[i]; j++)
                                        {
                                            graphicForecastEditor.C_cityRes.NEWPFDDATA[i, j] = new graphicForecastEditor.C_cityRes.GFE(graphicForecastEditor.C_cityRes.cityfcstsc);
                                        }
                                    }
                                    graphicForecastEditor.dataconversion.conversion3(graphicForecastEditor.C_cityRes.NEWPFDDATA);
                                }
                                else
                                {
                                    fpath = graphicForecastEditor.C_cityRes.NEWPFDpath + graphicForecastEditor.C_cityRes.PFDfnprefix;
                                    fpath += graphicForecastEditor.C_cityRes.startfcsttime.fcstyear.ToString();
                                    fpath += graphicForecastEditor.C_cityRes.IntToString(graphicForecastEditor.C_cityRes.startfcsttime.fcstmonth);
                                    fpath += graphicForecastEditor.C_cityRes.IntToString(graphicForecastEditor.C_cityRes.startfcsttime.fcstday);
                                    fpath += graphicForecastEditor.C_cityRes.IntToString(graphicForecastEditor.C_cityRes.startfcsttime.fcsthour - 8);
                                    fpath += "0099999.TXT";
                                    graphicForecastEditor.C_cityRes.NEWPFDDATA = new graphicForecastEditor.C_cityRes.GFE[graphicForecastEditor.C_cityRes.climatesimilitudenum, maxStationnumber];
                                    graphicForecastEditor.C_cityRes.readybfile(fpath, graphicForecastEditor.C_cityRes.NEWPFDDATA);
                                }
                            }
                            // YBDATA is always rebuilt in memory, one GFE per existing station,
                            // and filled by conversion1.
                            graphicForecastEditor.C_cityRes.YBDATA = new graphicForecastEditor.C_cityRes.GFE[graphicForecastEditor.C_cityRes.climatesimilitudenum, maxStationnumber];
                            for (int i = 0; i < graphicForecastEditor.C_cityRes.climatesimilitudenum; i++)
                            {
                                for (int j = 0; j < graphicForecastEditor.C_cityRes.climatesimilitudestationnum[i]; j++)
                                {
                                    graphicForecastEditor.C_cityRes.YBDATA[i, j] = new graphicForecastEditor.C_cityRes.GFE(graphicForecastEditor.C_cityRes.cityfcstsc);
                                }
                            }
                            graphicForecastEditor.dataconversion.conversion1(graphicForecastEditor.C_cityRes.YBDATA);
                            // getsktime supplies sksc and the sktime list. One surface file is
                            // read per time, named surfacepath + last two digits of a four-digit
                            // year + IntToString of month, day and hour + .000, and
                            // ReadSurfaceFile fills FCST_DM slice i from it.
                            getsktime();
                            graphicForecastEditor.C_cityRes.FCST_DM = new graphicForecastEditor.C_cityRes.S_DM[graphicForecastEditor.C_cityRes.sksc, graphicForecastEditor.C_cityRes.climatesimilitudenum, maxStationnumber];
                            for (int i = 0; i < graphicForecastEditor.C_cityRes.sksc; i++)
                            {
                                fpath = graphicForecastEditor.C_cityRes.surfacepath + graphicForecastEditor.C_cityRes.sktime[i].fcstyear.ToString().Substring(2, 2);
                                fpath += graphicForecastEditor.C_cityRes.IntToString(graphicForecastEditor.C_cityRes.sktime[i].fcstmonth);
                                fpath += graphicForecastEditor.C_cityRes.IntToString(graphicForecastEditor.C_cityRes.sktime[i].fcstday);
                                fpath += graphicForecastEditor.C_cityRes.IntToString(graphicForecastEditor.C_cityRes.sktime[i].fcsthour);
                                fpath += ".000";
                                ReadSurfaceFile(fpath, i);
                            }
                            // currentareaindex passes the zone found above to the editor. The
                            // static save and discard handlers are set before Show, so the editor
                            // can call back into this class.
                            graphicForecastEditor.C_cityRes.currentareaindex = finallyno;
                            z = new graphicForecastEditor.zsdz();
                            graphicForecastEditor.zsdz.保存返回 = new EventHandler(保存返回ToolStripMenuItem_Click);
                            graphicForecastEditor.zsdz.放弃返回 = new EventHandler(放弃返回ToolStripMenuItem_Click);
                            z.Show();
                            break;
                    }
                    break;
                    #endregion
                // A left click on a stored outline finds the stations inside it and opens the
                // region correction dialog for them, the same dialog addline opens for a new
                // outline.
                case "RENVOFEN_MICAPS3_GRAPHICFORECASTEDITOR_mark"://区域计算阵风
                    #region 插值方式 阵风算法
                    switch (mouseId)
                    {
                        case 0:
                            if (statusId != 0)
                                break;
                            foreach (System.Drawing.PointF[] FL in Linesarr)
                            {
                                if (FL != null)
                                {
                                    float lon, lat;
                                    map.RevScrTY(x, y, out lon, out lat);
                                    for (int i = 0; i < FL.Length - 1; i++)
                                    {
                                        float x1 = FL[i].X;
                                        float y1 = FL[i].Y;
                                        float x2 = FL[i + 1].X;
                                        float y2 = FL[i + 1].Y;
                                        float x00 = lon;
                                        float y0 = lat;
                                        // The same 0.02 hit test as the cut tool. The first hit
                                        // outline becomes selectedenclose and is checked against
                                        // the station set chosen by c.IsDiamond.
                                        if (disPoint2seam(x1, y1, x2, y2, x00, y0) < 0.02)
                                        {
                                            selectedenclose = FL;
                                            if (c.IsDiamond)
                                            {
                                                checkstations(Linesarr, FL, c.arrayStationscity, out  interactiveNode8,out interactiveStations);
                                            }
                                            else
                                            {
                                                checkstations(Linesarr, FL, pNode, out interactiveNode, out interactiveStations);
                                            }
                                            frmregionc = new regionCorrect();
                                            if (c.IsDiamond)
                                            {
                                                foreach (cityFcastResult an in interactiveNode8)
                                                {
                                                    frmregionc.listBox1.Items.Add(an.ID + "[" + an.Name + "]");
                                                }
                                                frmregionc.Text = "要素:" + consoleu.要素8 + " 时次:" + consoleu.时次8;
                                            }
                                            else
                                            {
                                                foreach (StationInfo ao in interactiveNode)
                                                {
                                                    frmregionc.listBox1.Items.Add(ao.ID + "[" + ao.Name + "]");
                                                }
                                                frmregionc.Text = "要素:" + consoleu.要素 + " 时次:" + consoleu.时次;
                                            }
                                            // The dialog is filled in any case, but it is shown
                                            // only when checkstations counted stations.
                                            if (interactiveStations != 0)
                                            {
                                                frmregionc.Load += new EventHandler(frmregioncLoad);
                                                frmregionc.button1.Click += new EventHandler(reginCortBt1);
                                                frmregionc.ShowDialog();
                                            }
                                            // Only the first hit outline is used. Returning also
                                            // skips the MousePool reset at the end of the method.
                                            return;
                                        }
                                    }
                                }
                            }
                            break;
                    }
                    break;
                    #endregion
                // A left click toggles the console window.
                case "RENVOFEN_MICAPS3_GRAPHICFORECASTEDITOR_console"://动态预报
                    #region 动态预报
                    switch (mouseId)
                    {
                        case 0:
                            if (statusId != 0)
                                break;
                            // If no console exists or it has been disposed, consoleu_show opens
                            // one. Its track bar value and selected item are then restored from
                            // the static state in consoleF, and item 0 is deselected first.
                            if (consoleu == null || consoleu.IsDisposed == true)
                            {
                                consoleu_show();
                                consoleu.trackBar1.Value = graphicForecastEditor.consoleF.trvalue;
                                consoleu.uctorls[0].Isselect = false;
                                consoleu.uctorls[graphicForecastEditor.consoleF.num].Isselect = true;
                            }
                            else
                            {
                                // Otherwise the open console is closed, and editinfo is disposed
                                // when it exists.
                                consoleu.Close();
                                if (editinfo == null)
                                    break;
                                editinfo.Dispose();
                            }
                            break;
                    }
                    break;
                    #endregion

                #region//订正比例直线功能

                // A two-point proportional correction line. PX/PY are the lon/lat of the cursor,
                // and X/Y are its screen position from ScrTY.
                case "RENVOFEN_MICAPS3_GRAPHICFORECASTEDITOR_twopoint":
                    float PX, PY, X, Y;
                    map.RevScrTY(x, y, out PX, out PY);
                    map.ScrTY(PX, PY, out X, out Y);
                    // This runs on every call for this tool, including calls that are not clicks.
                    // While only the first point is set, the control is refreshed to wipe the
                    // previous rubber line, and a green line is drawn from the first point to the
                    // cursor.
                    if (!firstPoint.IsEmpty && secondPoint.IsEmpty)
                    {
                        Graphics gs1 = map.ViewWidget.glControl.CreateGraphics();
                        float oldX, oldY;
                        map.ScrTY(firstPoint.X, firstPoint.Y, out oldX, out oldY);
                        Pen p = new Pen(Color.Green, 2);
                        map.ViewWidget.glControl.Refresh();
                        gs1.DrawLine(p, X, Y, oldX, oldY);
                        p.Dispose();
                        gs1.Dispose();
                    }
                    switch (mouseId)
                    {
                        case 0:
                            if (statusId != 0)
                                break;
                            // PointF.IsEmpty is true for (0,0), so an unset point is stored as the
                            // empty value. A click starts a new line when no point is set or when
                            // both are.
                            if (firstPoint.IsEmpty || (!firstPoint.IsEmpty && !secondPoint.IsEmpty))
                            {
                                firstPoint = new PointF(PX , PY );
                                secondPoint = new PointF();
                            }
                            else if (secondPoint.IsEmpty)
                            {
                                // The second click fixes the end of the line before the element
                                // check. A refused element leaves both points set, so the next
                                // click starts over.
                                secondPoint = new PointF(PX, PY );
                                Graphics gs = map.ViewWidget.glControl.CreateGraphics();
                                if (c.IsDiamond == false)
                                {
                                    // Elements whose name contains 天气 or 风 cannot be corrected
                                    // this way. A message is shown, and the action ends.
                                    if (consoleu.要素.Contains("天气") || consoleu.要素.Contains("风"))
                                    {
                                        MessageBox.Show("此订正方式不支持天气与风的订正!", "精细化预报订正平台V1.0",
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        gs.Dispose();
                                        return;
                                    }
                                }
                                else
                                {
                                    if (consoleu.要素8.Contains("天气") || consoleu.要素8.Contains("风"))
                                    {
                                        MessageBox.Show("此订正方式不支持天气与风的订正!", "精细化预报订正平台V1.0",
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        gs.Dispose();
                                        return;
                                    }
                                }
                                map.MemTY(firstPoint.X, firstPoint.Y, out X, out Y);
                                float newX, newY;
                                map.MemTY(secondPoint.X, secondPoint.Y, out newX, out newY);
                                Pen pen = new Pen(Color.Green, 2);
                                gs.DrawLine(pen, X, Y, newX, newY);
                                pen.Dispose();
                                map.ViewWidget.glControl.Refresh();
                                // After the line is drawn, a modal frmline opens. Its Load and
                                // button1 handlers do the work, reading the firstPoint and
                                // secondPoint fields.
                                frml = new frmline();
                                frml.Load += new EventHandler(frml_Load);

                                frml.button1.Click += new EventHandler(button1_Click);
                                frml.ShowDialog();
                                gs.Dispose();
                            }
                          else{
                                map.ViewWidget.glControl.Refresh();
                            }
                            break;
                        case 2:
                            if (statusId != 0)
                                break;
                            // A right click clears the first point, which stops the rubber line.
                            firstPoint = new PointF();

                            break;

                    }
                    break;
                #endregion

                // Saving the edited forecast after a Yes in the confirmation box.
                case "RENVOFEN_MICAPS3_GRAPHICFORECASTEDITOR_ok":
                    #region 提交预报;
                    {
                        if (c == null)
                            break;
                        switch (mouseId)
                        {
                            case 0:
                                if (statusId != 0)
                                    break;
                                DialogResult dr = MessageBox.Show("是否确定并保存本次预报?", "精细化预报订正平台",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                                if (dr != System.Windows.Forms.DialogResult.Yes)
                                    break;
                                if (c.IsDiamond)
                                {
                                    // On the IsDiamond path, frmSave is filled with the configured
                                    // save directory plus OpenedFileName, and save8 does the
                                    // writing.
                                    frmsave = new frmSave();
                                    frmsave.textBox1.Text = gefIni.ReadString("预报文件路径", "保存路径", "") + OpenedFileName;
                                    frmsave.button2.Click += new EventHandler(save8);
                                    frmsave.ShowDialog();
                                }
                                else
                                {
                                    // Otherwise FormCZ is shown modally first, and the file dialog
                                    // is prepared only after it closes.
                                    cz = new FormCZ();
                                    cz.StartPosition = FormStartPosition.CenterScreen;
                                    cz.button2.Click += new EventHandler(czButton2_click);
                                    cz.button3.Click += new EventHandler(button3_Click);
                                    cz.ShowDialog();
                                    string savePath = gefIni.ReadString("预报文件路径", "保存路径", "");
                                    string fbzx;
                                    fbzx = gefIni.ReadString("设置", "发报中心", "CCCC");                                

                                    SaveFileDialog FilDialog = new SaveFileDialog();
                                    FilDialog.Filter = "文本文件|*.TXT";
                                    // The new name comes from OpenedFileName split on underscores
                                    // with empty parts dropped. Field 3 becomes the 发报中心 setting
                                    // (default CCCC) and field 4 the current time as yyyyMMddHHmm
                                    // followed by 00, so the name needs at least five fields. For
                                    // example A_B_C_D_E_F.TXT becomes A_B_C_CCCC_<time>00_F.TXT.
                                    string[] reArray = OpenedFileName.Split(new string[] { "_" }, StringSplitOptions.RemoveEmptyEntries);
                                    reArray[3] = fbzx;
                                    reArray[4] = DateTime.Now.ToString("yyyyMMddHHmm") + "00";
                                    string str = "";
                                    for (int i = 1; i < reArray.Length; i++)
                                    {
                                        str += "_" + reArray[i];
                                    }
                                    str = reArray[0] + str;
                                    // Field 0 is rejoined in front of the rest, and the SCMOC and
                                    // SNWFD markers are both turned into SPCC.
                                    str = str.Replace("SCMOC", "SPCC").Replace("SNWFD", "SPCC");
                                    FilDialog.FileName = savePath +  str;
                                    if (DialogResult.OK != FilDialog.ShowDialog())
                                        break;
                                    // saverffc writes only after the user confirms a name in the
                                    // dialog.
                                    saverffc(FilDialog.FileName);
                                }
                                break;
                        }
                    }
                    break;
                    #endregion
                // A left click prompts for a new value for the station under the cursor at the
                // current element and time step, and writes it back.
                case "RENVOFEN_MICAPS3_GRAPHICFORECASTEDITOR_xiugai":
                    #region 修改具体数值

                    switch (mouseId)
                    {
                        case 0:
                            if (statusId != 0)
                                break;
                            float lon, lat;
                            map.RevScrTY(x, y, out lon, out lat);
                            string value = "";
                            // Only one of sarry and carry receives the picked station; the other
                            // stays empty. changeProperty gets both and applies the value to
                            // whichever holds it.
                            StationInfo[] sarry = new StationInfo[0];
                            cityFcastResult[] carry = new cityFcastResult[0];
                            if (c.IsDiamond == true)
                            {
                                cityFcastResult cit = SelectSingle(lon, lat, c.arrayStationscity);
                                carry = new cityFcastResult[] { cit };
                                // getProperty supplies the station's current value, which becomes
                                // the default text of the InputBox.
                                float d1 = getProperty(carry, cit.ID);
                                if (cit.ID != null)
                                {
                                    value = Microsoft.VisualBasic.Interaction.InputBox("请输入" + cit.ID + "[" + cit.Name + "]"
                                     + consoleu.时次8 + "时次" + consoleu.要素8 + "预报值", "精细化预报订正平台V1.0", d1.ToString(), 0, 0);
                                }
                            }
                            else
                            {
                                StationInfo sinfo = SelectSingle(lon, lat, c.arryStations);
                                if (sinfo == null || sinfo.ID == null)
                                    return;
                                sarry = new StationInfo[] { sinfo };
                                float d = getProperty(sarry, sinfo.ID);
                                if (sinfo.ID != null)
                                {
                                    value = Microsoft.VisualBasic.Interaction.InputBox("请输入" + sinfo.ID + "[" + sinfo.Name + "]"
                                  + consoleu.时次 + "时次" + consoleu.要素 + "预报值", "精细化预报订正平台V1.0", d.ToString(), 0, 0);
                                }
                            }
                            // IsinputRight decides whether the typed text is used at all. A
                            // rejected value ends the action without any change.
                            bool flag1 = IsinputRight(value);
                            if (flag1 == false)
                                return;
                            // changeProperty gets the text and also its integer part, so 3.7 is
                            // passed as 3 in that argument.
                            changeProperty(sarry, carry, value, (int)float.Parse(value), 0);
                            RedrawStation();
                            break;
                    }
                    break;
                    #endregion

                #region 菜单
                // A left click opens the SelectFunc menu, but only when c.IsDiamond is false and
                // c.arryStations exists.
                case "RENVOFEN_MICAPS3_GRAPHICFORECASTEDITOR_cancel":
                    switch (mouseId)
                    {
                        case 0: //鼠标左键
                            if (statusId != 0 || c.IsDiamond || c.arryStations == null)
                                break;
                            selectfunc = new SelectFunc();
                            selectfunc.linkLabel1.Click += new EventHandler(linkLabel1_Click);
                            selectfunc.linkLabel2.Click += new EventHandler(linkLabel2_Click);
                            selectfunc.linkLabel3.Click += new EventHandler(linkLabel3_Click);
                            selectfunc.ShowDialog();
                            break;
                    }
                    break;
                case "RENVOFEN_MICAPS3_GRAPHICFORECASTEDITOR_refresh":
                    #region 刷新
                    switch (mouseId)
                    {
                        case 0:
                            if (statusId != 0)
                                break;
                            // A left click restores the view from the swap pixmap, and a right
                            // click asks for a full refresh.
                            map.GraphicsData.RefreshFromSwapPixmap();
                            break;
                        case 2:
                            if (statusId != 0)
                                break;
                            map.GraphicsData.Refresh();
                            break;

                    }
#endregion
                    break;
                //配置
                case "RENVOFEN_MICAPS3_GRAPHICFORECASTEDITOR_config":
                    switch (mouseId)
                    {
                        case 0:
                            if (statusId != 0)
                                break;
                            // A left click opens the configuration dialog modally.
                            Frmconfig frmConfig = new Frmconfig();
                             frmConfig.ShowDialog();
                             
                            break;
                    }
                    break;
                //切换
                case "RENVOFEN_MICAPS3_GRAPHICFORECASTEDITOR_switch":
                    switch (mouseId)
                    {
                        case 0:
                            if (statusId != 0)
                                break;
                            // Each left click flips isdisplayAll and redraws the stations with the
                            // new setting.
                            isdisplayAll = !isdisplayAll;
                            RedrawStation();
                          break;
                    }
                    break;
                    #endregion
                // Zone colouring. statusId 5 updates the current group shown for the county under
                // the cursor. A left click assigns colorindex to the clicked county, and a right
                // click saves all groups to an INI file.
                case "RENVOFEN_MICAPS3_GRAPHICFORECASTEDITOR_color":
                    
                    // This runs for statusId 5 with any mouseId, before the button switch. The
                    // label changes only when the colour panel exists.
                    if (statusId == 5)
                    {
                        float lon, lat;
                        float oldlon, oldlat;
                        map.RevScrTY(x, y, out lon, out lat);
                        map.MemTY(lon, lat, out oldlon, out oldlat);
                        PointF p = new System.Drawing.PointF(oldlon, oldlat);
                        string county = FindCounty(p);
                        foreach (County cty in Countys)
                        {
                            if (cty.countyName == county)
                            {
                                if (frmcolour != null)
                                {
                                    frmcolour.label2.Text = "当前：" + cty.group;
                                }                                
                                break;
                            }
                        }
                    }
                    switch (mouseId)
                    {
                       //按下鼠标左键显示自定义界面
                        case 0: //鼠标左键
                            #region 自定义界面显示

                            if (statusId != 0)
                                break;
                            // The colour panel is created on first use, or again after it has been
                            // closed. It is placed inside the map control like the Frmone panel.
                            if (frmcolour == null || frmcolour.IsDisposed)
                            {
                                frmcolour = new frmcolor();
                                frmcolour.TopLevel = false; frmcolour.Parent = map.ViewWidget.glControl;
                                frmcolour.Show();
                            }
                            // colorindex 999 means no colour has been chosen yet, so the click
                            // only opens the panel.
                            if (colorindex == 999)
                                break;
                            float lon, lat;
                            map.RevScrTY(x, y, out lon, out lat);
                            float oldlon, oldlat;
                            map.MemTY(lon, lat, out oldlon, out oldlat);
                            PointF p = new System.Drawing.PointF(oldlon, oldlat);
                            County cty = findcty(p);
                            if (cty == null)
                                break;
                            // The first county with the same name gets the chosen group, and the
                            // map is redrawn through Draw.
                            for (int i = 0; i < Countys.Length; i++)
                            {
                                if (Countys[i].countyName == cty.countyName)
                                {
                                    Countys[i].group = colorindex;
                                    break;
                                }
                            }
                            using (GLGraphics g = map.ViewWidget.glControl.GetGraphic())
                            {
                                Draw(g);
                                map.ViewWidget.glControl.Refresh();
                            }
                            break;
                            #endregion

                        case 2://鼠标右键
                            if (statusId == 0)
                            {
                                #region 保存配置文件
                                DialogResult dr = MessageBox.Show("是否保存当前分组?", "精细化预报订正平台V1.0", MessageBoxButtons.YesNo);
                                if (dr == DialogResult.Yes)
                                {
                                    SaveFileDialog s = new SaveFileDialog();
                                    s.Filter = "配置文件|*.ini";
                                    if (s.ShowDialog() == DialogResult.OK && Countys != null)
                                    {
                                        IniFile ini = new IniFile(s.FileName);
                                        // The distinct groups are collected in first-seen order.
                                        // Groups 3, 1, 3, 2 give the list 3, 1, 2.
                                        ArrayList list = new ArrayList();
                                        int number = 0;
                                        for (int k = 0; k < Countys.Length; k++)
                                        {
                                            if (list.Count == 0 && Countys.Length != 0)
                                            {
                                                number++;
                                                list.Add(Countys[k].group);
                                            }
                                            if (list.Count > 0)
                                            {
                                                bool flag = false;
                                                for (int i = 0; i < list.Count; i++)
                                                {
                                                    if (Countys[k].group == (int)list[i])
                                                    {
                                                        flag = true;
                                                    }
                                                }
                                                if (!flag)
                                                {
                                                    list.Add(Countys[k].group);
                                                }
                                            }
                                        }
                                        // The file records the number of distinct groups and of
                                        // counties. Zone m (1-based) is written as section m区,
                                        // with 颜色 set to its group, 行政区1..n naming its counties
                                        // and 行政区数 = n. With groups 3, 1, 3, 2, section 1区 gets 颜色
                                        // 3 and counties 0 and 2. The point tool reads this layout
                                        // back.
                                        ini.WriteInt("面订正分区信息", "总区数", list.Count);
                                        ini.WriteInt("面订正分区信息", "行政区总数", Countys.Length);
                                        for (int m = 1; m <= list.Count; m++)
                                        {
                                            int amount = 0;
                                            for (int j = 0; j < Countys.Length; j++)
                                            {
                                                if (Countys[j].group == (int)list[m - 1])
                                                {
                                                    amount++;
                                                    ini.WriteInt(m.ToString() + "区", "颜色", Countys[j].group);
                                                    ini.WriteString(m.ToString() + "区", "行政区" + amount.ToString(),
                                                        Countys[j].countyName);
                                                }
                                            }
                                            // Every listed group came from some county, so amount
                                            // is at least 1 here.
                                            if (amount != 0)
                                                ini.WriteInt(m.ToString() + "区", "行政区数", amount);
                                        }
                                    }
                                }
                                #endregion
                            }
                            break;

                    }
                    break;
            }
            #endregion
            // A left press under any tool other than addline and region drops the outline points
            // still being collected, provided its case ended with break rather than return.
            if (toolId != "RENVOFEN_MICAPS3_GRAPHICFORECASTEDITOR_addline" && toolId != "RENVOFEN_MICAPS3_GRAPHICFORECASTEDITOR_region")
            {
                if (mouseId == 0 && statusId == 0)
                {
                    classGFE.MousePool.count = 0;
                }
            }
        }

    }

}
