/*
 * Holds the header text that ReadStationA compares with a file's first line.
 */
namespace graphicForecastEditor
{
    public class diamond8
    {
        public string head;
        public string filedate;
        public cityFcastResult[] fcst;
        public diamond8()
        {
            head = "diamond 8";
        }
    }
}
