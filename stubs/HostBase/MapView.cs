// Stand-in for the host workstation's map view: a control that paints a back-buffer bitmap,
// the coordinate conversions between lon/lat, memory units and pixels, and the layer redraw.
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace renvofen
{
    /// <summary>
    /// Memory coordinates are 0.1 degree units: x = lon·10, y = −lat·10. A pixel is
    /// (memory − origin)·zoomBL, with the lon/lat box fitted to the control.
    /// </summary>
    public class MapView
    {
        public ViewWidget ViewWidget;
        public GraphicsData GraphicsData;
        public float zoomBL = 1;
        public float originX, originY;
        private float minLon, maxLon, minLat, maxLat;

        public MapView(float minLon, float maxLon, float minLat, float maxLat)
        {
            this.minLon = minLon; this.maxLon = maxLon; this.minLat = minLat; this.maxLat = maxLat;
            ViewWidget = new ViewWidget(this);
            GraphicsData = new GraphicsData(this);
            Fit();
        }

        /// <summary>Fits the lon/lat box to the control's size.</summary>
        public void Fit()
        {
            Size size = ViewWidget.glControl.ClientSize;
            float w = Math.Max(size.Width, 1), h = Math.Max(size.Height, 1);
            zoomBL = Math.Min(w / ((maxLon - minLon) * 10), h / ((maxLat - minLat) * 10));
            originX = minLon * 10;
            originY = -maxLat * 10;
        }

        public void MemTY(float lon, float lat, out float x, out float y)
        {
            x = lon * 10; y = -lat * 10;
        }

        public void RevMemTY(float x, float y, out float lon, out float lat)
        {
            lon = x / 10; lat = -y / 10;
        }

        public void ScrTY(float lon, float lat, out float x, out float y)
        {
            MemTY(lon, lat, out x, out y);
            x = (x - originX) * zoomBL; y = (y - originY) * zoomBL;
        }

        public void RevScrTY(int x, int y, out float lon, out float lat)
        {
            RevMemTY(x / zoomBL + originX, y / zoomBL + originY, out lon, out lat);
        }
    }

    public class ViewWidget : Control
    {
        public GLControl glControl;

        public ViewWidget(MapView map)
        {
            glControl = new GLControl(map);
            glControl.Dock = DockStyle.Fill;
            Controls.Add(glControl);
        }
    }

    /// <summary>The drawing surface: paints its back-buffer bitmap.</summary>
    public class GLControl : Control
    {
        private readonly MapView map;
        public Bitmap Buffer = new Bitmap(1, 1);

        public GLControl(MapView map)
        {
            this.map = map;
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public GLGraphics GetGraphic()
        {
            return new GLGraphics(map, Graphics.FromImage(Buffer));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (ClientSize.Width < 1 || ClientSize.Height < 1) return;
            Buffer.Dispose();
            Buffer = new Bitmap(ClientSize.Width, ClientSize.Height);
            map.Fit();
            if (map.GraphicsData != null) map.GraphicsData.Refresh();
        }

        /// <summary>As on the workstation's GL view, a repaint renders the scene: the bitmap is
        /// cleared, every layer entry is drawn in ascending zOrder and the bitmap is painted.</summary>
        public override void Refresh()
        {
            using (Graphics g = Graphics.FromImage(Buffer)) g.Clear(Color.White);
            foreach (LayerZOrder entry in map.GraphicsData.Layers.Cast<LayerZOrder>().OrderBy(l => l.zOrder).ToList())
            {
                C_ChartBase layer = (C_ChartBase)entry.obj;
                layer.Z_Order = entry.zOrder;
                using (GLGraphics g = GetGraphic()) layer.Draw(g);
            }
            base.Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImageUnscaled(Buffer, 0, 0);
        }
    }

    /// <summary>The host's list of layers and its redraw.</summary>
    public class GraphicsData
    {
        private readonly MapView map;
        public ArrayList Layers = new ArrayList();

        public GraphicsData(MapView map) { this.map = map; }

        /// <summary>Redraws every layer through the map control's repaint.</summary>
        public void Refresh()
        {
            map.ViewWidget.glControl.Refresh();
        }

        /// <summary>The stand-in keeps no host layers below to cache, so this redraws as Refresh does.</summary>
        public void RefreshFromSwapPixmap()
        {
            Refresh();
        }
    }
}
