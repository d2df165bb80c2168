/*
 * Holds the settings of a graphic forecast chart: County is a plain record of one polygon's
 * coordinate arrays, point count and attributes, and C_GRAPHICFORECASTEDITOR_Property extends
 * C_ChartBase_Property with file paths, symbol size, a contour switch and forecast text fields,
 * each a property over a private backing field. The Category, Description, ReadOnly and Editor
 * attributes set how a PropertyGrid groups, describes and edits them, and FileNameEditor gives the
 * path properties a file dialog. Only 描述 does more than store its value: it also passes the text
 * to cg, so cg must be assigned before that setter runs.
 */
using basic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Microsoft.VisualBasic;
using renvofen.micaps3;    
using System.ComponentModel;

namespace renvofen.micaps3
{
     /// <summary>
     /// lon and lat are parallel arrays, and nothing here ties their lengths to pointNumber, so
     /// callers must keep the three consistent.
     /// </summary>
     public class County
    {
        //多边形的经纬度
        public float[] lon;
        public float[] lat;
        //该多边形点数
        public int pointNumber;
        //中心的县名等属性
        public string countyName;
        public int group;
    }

     public class C_GRAPHICFORECASTEDITOR_Property : C_ChartBase_Property
     {
         private string appVersion;

         /// <summary>
         /// Stays null until assigned from outside; the 描述 setter calls a method on it.
         /// </summary>
         public classGFE cg;

         public C_GRAPHICFORECASTEDITOR_Property()
            : base()
         {
             appVersion = "精细化预报订正平台1.0";
         }

         /// <summary>
         /// Starts at 12, so 符号大小 returns 12 until it is set.
         /// </summary>
         private float SymbolSize = 12;

         [System.ComponentModel.Editor(typeof(System.Windows.Forms.Design.FileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
         [System.ComponentModel.Description("设置底图文件来源")]
         [System.ComponentModel.Category("设置")]
         public string 底图文件
         {
             set
             {
                 geoInfofile = value;
             }
             get
             {
                 return geoInfofile;
             }
         }
         string geoInfofile = "";

         /// <summary>
         /// ReadOnly only blocks editing in the grid; code can still call the setter.
         /// </summary>
         [System.ComponentModel.ReadOnly(true), System.ComponentModel.Description("精细化预报版本"), System.ComponentModel.Category("设置")]
         public string 版本
         {
             set
             {
                 appVersion = value;
             }
             get
             {
                 return appVersion;
             }
         }
         [System.ComponentModel.Category("设置")]
         [System.ComponentModel.Description("设置分区文件来源")]
         [System.ComponentModel.Editor(typeof(System.Windows.Forms.Design.FileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
         public string 分区文件
         {
             set
             {
                 subareaFilename = value;
             }
             get
             {
                 return subareaFilename;
             }
         }
         /// <summary>
         /// Has no initializer, so 分区文件 returns null until set, while the other path fields start
         /// as empty strings.
         /// </summary>
         string subareaFilename;
         public string desc;

         [System.ComponentModel.Description("设置站点信息文件来源"), System.ComponentModel.Category("设置"), System.ComponentModel.Editor(typeof(System.Windows.Forms.Design.FileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
         public string 站点文件
         {
             set
             {
                 stationfilename = value;
             }
             get
             {
                 return stationfilename;
             }
         }

         [System.ComponentModel.Description("设置天气符号大小")]
         [System.ComponentModel.Category("设置")]
         public float 符号大小
         {
             get
             {
                 return SymbolSize;
             }
             set
             {
                 SymbolSize = value;
             }
         }

         [System.ComponentModel.Description("设置是否画等值线")]
         [System.ComponentModel.Category("设置")]
         public bool 画等值线
         {
             get
             {
                 return drawline;
             }
             set
             {
                 drawline = value;
             }
         }
         /// <summary>
         /// Defaults to false, so 画等值线 is off until it is set.
         /// </summary>
         private bool drawline;

         /// <summary>
         /// Has no Category attribute, so the grid lists it under its default category instead of
         /// 设置.
         /// </summary>
         public string 描述
         {
             set
             {
                 // desc is stored before the call on cg, so if cg is null the field already holds
                 // the new text when the exception propagates.
                 desc = value;
                 cg.SetDescription(value);
             }
             get
             {
                 return desc;
             }
         }
         public string 预报来源
         {
             set
             {
                 fcstorigin = value;
             }
             get
             {
                 return fcstorigin;
             }
         }
         string fcstorigin = "";

         public string 起报时间
         {
             set
             {
                 fcstdate = value;
             }
             get
             {
                 return fcstdate;
             }
         }
         string fcstdate = "";

         public string 产品类别
         {
             set
             {
                 pro = value;
             }
             get
             {
                 return pro;
             }
         }
         string pro = "";
         /// <summary>
         /// Backs 站点文件 and starts empty.
         /// </summary>
         string stationfilename = "";


     }
}
