/*
 * Holds one station's forecast series as parallel arrays: fcsttime plus 21 float element arrays of
 * equal length, so index k of every array describes the same forecast step. readybfile in
 * C_cityRes fills the columns of a step line into these arrays in declaration order.
 */
namespace renvofen.micaps3
{
    public class GFEClass
    {
        private int ybsc;
        public int[] fcsttime;
        public float[] TT;
        public float[] RH;
        public float[] FF;
        public float[] DD;
        public float[] PP;
        public float[] RR;
        public float[] NN;
        public float[] NL;
        public float[] WW;
        public float[] VV;
        public float[] TX;
        public float[] TN;
        public float[] RX;
        public float[] RN;
        public float[] R24;
        public float[] R12;
        public float[] N12;
        public float[] NL12;
        public float[] W12;
        public float[] F12;
        public float[] D12;
        /// <summary>
        /// The count sets the length of every array, and elements start at their C# defaults of 0;
        /// a negative count throws OverflowException.
        /// </summary>
        public GFEClass(int ybsc)
        {
            fcsttime = new int[ybsc];
            TT = new float[ybsc];
            RH = new float[ybsc];
            FF = new float[ybsc];
            DD = new float[ybsc];
            PP = new float[ybsc];
            RR = new float[ybsc];
            NN = new float[ybsc];
            NL = new float[ybsc];
            WW = new float[ybsc];
            VV = new float[ybsc];
            TX = new float[ybsc];
            TN = new float[ybsc];
            RX = new float[ybsc];
            RN = new float[ybsc];
            R24 = new float[ybsc];
            R12 = new float[ybsc];
            N12 = new float[ybsc];
            NL12 = new float[ybsc];
            W12 = new float[ybsc];
            F12 = new float[ybsc];
            D12 = new float[ybsc];
        }
        /// <summary>
        /// Only stores a number; setting it does not resize the arrays made by the constructor.
        /// </summary>
        public int Getybsc
        {
            get
            {
                return this.ybsc;
            }
            set
            {
                this.ybsc = value;
            }
        }
    }
}
