// Stand-in for the host workstation's drawing context: draws in memory coordinates on the map's
// bitmap with GDI+ (the host's own renderer cannot be had).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using basic.OPENGL.Entities;

namespace renvofen
{
    public class GLGraphics : IDisposable
    {
        private readonly MapView map;
        private readonly Graphics g;

        public GLGraphics(MapView map, Graphics g)
        {
            this.map = map;
            this.g = g;
            g.SmoothingMode = SmoothingMode.AntiAlias;
        }

        private PointF Screen(float x, float y)
        {
            return new PointF((x - map.originX) * map.zoomBL, (y - map.originY) * map.zoomBL);
        }

        private PointF[] Screen(PointF[] points)
        {
            PointF[] result = new PointF[points.Length];
            for (int i = 0; i < points.Length; i++) result[i] = Screen(points[i].X, points[i].Y);
            return result;
        }

        /// <summary>The box of an ellipse centred on (x, y) with radii w and h.</summary>
        private RectangleF Box(float x, float y, float w, float h)
        {
            PointF c = Screen(x, y);
            float rw = w * map.zoomBL, rh = h * map.zoomBL;
            return new RectangleF(c.X - rw, c.Y - rh, 2 * rw, 2 * rh);
        }

        public void FillPolygon(Brushs brush, PointF[] points)
        {
            if (points.Length < 3) return;
            using (Brush b = new SolidBrush(brush.Color)) g.FillPolygon(b, Screen(points));
        }

        public void DrawPolygon(Color color, PointF[] points)
        {
            DrawPolygon(color, points, 1, LineType.SolidLine);
        }

        public void DrawPolygon(Color color, PointF[] points, int width, LineType type)
        {
            if (points.Length < 2) return;
            using (Pen pen = new Pen(color, width))
            {
                if (type == LineType.DashLine) pen.DashStyle = DashStyle.Dash;
                g.DrawPolygon(pen, Screen(points));
            }
        }

        public void DrawLine(Color color, float x1, float y1, float x2, float y2, float width)
        {
            using (Pen pen = new Pen(color, width)) g.DrawLine(pen, Screen(x1, y1), Screen(x2, y2));
        }

        public void FillEllipse(Brushs brush, float x, float y, float w, float h)
        {
            using (Brush b = new SolidBrush(brush.Color)) g.FillEllipse(b, Box(x, y, w, h));
        }

        public void DrawEllipse(Color color, float x, float y, float w, float h, float lineWidth)
        {
            using (Pen pen = new Pen(color, lineWidth)) g.DrawEllipse(pen, Box(x, y, w, h));
        }

        /// <summary>Angles in radians.</summary>
        public void FillPie(Brushs brush, float x, float y, float w, float h, float start, float sweep)
        {
            RectangleF box = Box(x, y, w, h);
            using (Brush b = new SolidBrush(brush.Color))
                g.FillPie(b, box.X, box.Y, box.Width, box.Height, (float)(start * 180 / Math.PI), (float)(sweep * 180 / Math.PI));
        }

        /// <summary>The font size is in screen points.</summary>
        public void DrawString(string text, Font font, Color color, float x, float y)
        {
            using (Brush b = new SolidBrush(color)) g.DrawString(text, font, b, Screen(x, y));
        }

        /// <summary>A plain barb: a shaft toward the direction the wind comes from, longer with more speed.</summary>
        public void ShowWind(float speed, float x, float y, float scaleX, float scaleY, Color color, float direction, bool withDot)
        {
            PointF c = Screen(x, y);
            double a = direction * Math.PI / 180;
            float length = (10 + 2 * speed) * scaleX;
            PointF end = new PointF(c.X + (float)(Math.Sin(a) * length), c.Y - (float)(Math.Cos(a) * length * scaleY));
            using (Pen pen = new Pen(color, 1))
            {
                g.DrawLine(pen, c, end);
                g.DrawLine(pen, end, new PointF(end.X + (float)(Math.Sin(a + 1.2) * 6), end.Y - (float)(Math.Cos(a + 1.2) * 6)));
            }
        }

        /// <summary>The weather symbol code as small text at the point.</summary>
        public void DrawWeather(float x, float y, int code, float scale, Color color, int width)
        {
            using (Font font = new Font(FontFamily.GenericSansSerif, 7))
                DrawString(code.ToString(), font, color, x, y);
        }

        public void DrawWeatherI(float x, float y, int code, float scale, Color color, int width)
        {
            DrawWeather(x, y, code, scale, color, width);
        }

        public void Dispose()
        {
            g.Dispose();
        }
    }
}
