// Stand-in for the host workstation's layer API (the real host cannot be had): the base class,
// interfaces and small types that a chart layer plug-in is built against.
using System;
using System.Collections;
using System.Drawing;
using System.IO;

namespace renvofen
{
    /// <summary>Base class of every chart layer the host loads.</summary>
    public class C_ChartBase
    {
        public MapView map;
        public string RegisteredName;
        public string deployPath;
        public int chartSerialNo;
        public string cb_filename;
        public int cb_fileType;

        public virtual int Z_Order { get; set; }
        public virtual void beforeDispose() { }
        public virtual string ReadFile(string fileName) { return ""; }
        public virtual void Draw(GLGraphics g) { }
        public virtual void AddLayer(ArrayList list) { }
        public virtual string Description() { return ""; }
        public virtual object GetPropertyInstance() { return null; }
        public virtual DateTime NextDateTime() { return DateTime.Now; }
        public virtual DateTime PreviousDateTime() { return DateTime.Now; }
        public virtual string ReadDB(object o) { return ""; }
        public virtual string ReadXmlFile(string fileName) { return ""; }
    }

    /// <summary>A layer that takes the host's mouse tools.</summary>
    public interface IInteractive
    {
        void ProcessMouseEvent(int mouseId, int statusId, int KEYStatus, int x, int y, string toolId);
        void SaveMicaps14(StreamWriter sw);
        void Undo(UndoStruct us);
    }

    public class UndoStruct
    {
        public int chartSerialNo;
        public int operationNo;
    }

    /// <summary>One entry of the host's layer list: the layer object and its drawing order.</summary>
    public class LayerZOrder
    {
        public object obj;
        public int zOrder;
    }

    public static class GlobalRes
    {
        public static bool noMessageBox = false;

        /// <summary>Returns the points from start to end unchanged, with their count.</summary>
        public static PointF[] Spline3(int n, PointF[] pts, int start, int end, int k, out int outLength)
        {
            outLength = end - start + 1;
            PointF[] result = new PointF[outLength];
            Array.Copy(pts, start, result, 0, outLength);
            return result;
        }
    }
}

namespace basic
{
    public delegate void Confirmation(renvofen.UndoStruct us);

    /// <summary>Base of the objects a layer shows in the host's property grid.</summary>
    public class C_ChartBase_Property
    {
    }
}

namespace basic.OPENGL.Entities
{
    public class Brushs
    {
        public Color Color;
    }

    public class SolidBrushs : Brushs
    {
        public SolidBrushs(Color color) { Color = color; }
    }

    public enum LineType { SolidLine, DashLine }
}
