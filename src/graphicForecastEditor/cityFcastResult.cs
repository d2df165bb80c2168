/*
 * Holds one station record from a diamond 8 city forecast file: its identity and position in
 * public fields, plus weather, wind direction, wind speed and temperature for the first and second
 * 12-hour halves, each behind a plain get/set property.
 */
namespace graphicForecastEditor
{
    /// <summary>
    /// 从预报系统生成的订正产品文件中读取站点订正后数据
    /// </summary>
    public class cityFcastResult
    {
        /// <summary>
        /// A text copy of the period count from the file's second line, the same for every record.
        /// </summary>
        public string SHIXIAO; //预报时效
        public string Name;  //站名
        public string ID;  //站号        
        public float Lon;  //经度
        public float Lat;  //纬度
        public float Hei;  //海拔
        private float Wea1;  //前12小时天气
        private float dd1;  //前12小时风方向
        /// <summary>
        /// The wind speeds are int, so readD8 parses them with int.Parse and a file value with a
        /// decimal point throws.
        /// </summary>
        private int ff1;  //前12小时风速为米/秒
        private float temp1;  //气温摄氏度
        private float Wea2;  //后12小时天气
        private float dd2;  //后12小时风方向
        private int ff2;  //后12小时风速为米/秒
        private float temp2;  //气温摄氏度

        public float 前12小时温度
        {
            get { return temp1; }
            set { temp1 = value; }
        }
        public float 前12小时天气
        {
            get { return Wea1; }
            set { Wea1 = value; }
        }

        public float 前12小时风向
        {
            get { return dd1; }
            set { dd1 = value; }
        }
        public int 前12小时风速
        {
            get { return ff1; }
            set { ff1 = value; }
        }

        public float 后12小时温度
        {
            get { return temp2; }
            set { temp2 = value; }
        }
        public float 后12小时天气
        {
            get { return Wea2; }
            set { Wea2 = value; }
        }

        public float 后12小时风向
        {
            get { return dd2; }
            set { dd2 = value; }
        }
        public int 后12小时风速
        {
            get { return ff2; }
            set { ff2 = value; }
        }
    }
}
