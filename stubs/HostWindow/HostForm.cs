// Stand-in for the desktop map workstation (not available): a host window that does the host's
// part for the layer and no more — a map view, the layer's tools, its property grid.
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using renvofen;
using renvofen.micaps3;

namespace HostWindow
{
    public class HostForm : Form
    {
        private static readonly string[] Tools = { "single", "region", "addline", "changeline", "selectregion", "point", "mark",
            "console", "twopoint", "ok", "xiugai", "cancel", "refresh", "config", "switch", "color" };
        public MapView Map;
        public classGFE Layer;
        public string CurrentTool = "";
        private readonly ToolStrip toolStrip = new ToolStrip();
        private readonly PropertyGrid propertyGrid = new PropertyGrid();

        public HostForm(float minLon, float maxLon, float minLat, float maxLat)
        {
            Text = "精细化预报订正 - 宿主窗口";
            ClientSize = new Size(1100, 700);
            Map = new MapView(minLon, maxLon, minLat, maxLat);
            Map.ViewWidget.Dock = DockStyle.Fill;
            toolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            propertyGrid.Dock = DockStyle.Right;
            propertyGrid.Width = 260;
            propertyGrid.PropertyValueChanged += (s, e) => Map.GraphicsData.Refresh();
            toolStrip.Items.Add("新建图层", null, (s, e) => NewLayer());
            toolStrip.Items.Add("打开文件", null, (s, e) => OpenFile());
            toolStrip.Items.Add(new ToolStripSeparator());
            AddTool("RENVOFEN_MICAPS3_MAIN_CUT", "cut");
            foreach (string tool in Tools) AddTool("RENVOFEN_MICAPS3_GRAPHICFORECASTEDITOR_" + tool, tool);
            Controls.Add(Map.ViewWidget);
            Controls.Add(propertyGrid);
            Controls.Add(toolStrip);
            Map.ViewWidget.glControl.MouseDown += (s, e) =>
                SendMouse(e.Button == MouseButtons.Right ? 2 : 0, 0, e.X, e.Y);
            Map.ViewWidget.glControl.MouseMove += (s, e) => SendMouse(-1, 5, e.X, e.Y);
            FormClosing += (s, e) => DisposeLayer();
        }

        private void AddTool(string id, string label)
        {
            ToolStripButton button = new ToolStripButton(label) { CheckOnClick = true, Tag = id };
            button.Click += (s, e) =>
            {
                foreach (ToolStripItem item in toolStrip.Items)
                    if (item is ToolStripButton && item != button) ((ToolStripButton)item).Checked = false;
                CurrentTool = button.Checked ? id : "";
            };
            toolStrip.Items.Add(button);
        }

        public void SendMouse(int mouseId, int statusId, int x, int y)
        {
            if (Layer != null) Layer.ProcessMouseEvent(mouseId, statusId, 0, x, y, CurrentTool);
        }

        /// <summary>Creates the layer (its constructor shows its own file chooser) and adds it to the map.</summary>
        public void NewLayer()
        {
            DisposeLayer();
            Attach(new classGFE());
        }

        public void OpenFile()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK) OpenFile(dialog.FileName);
        }

        /// <summary>The host has recognised a forecast file: it creates the layer and reads the file itself.</summary>
        public void OpenFile(string path)
        {
            DisposeLayer();
            graphicforecasteditorTestFormat.HaveTestFormat = true;
            classGFE layer = new classGFE();
            layer.map = Map;
            layer.ReadFile(path);
            Attach(layer);
        }

        private void Attach(classGFE layer)
        {
            Layer = layer;
            layer.map = Map;
            ArrayList list = new ArrayList();
            layer.AddLayer(list);
            Map.GraphicsData.Layers.AddRange(list);
            propertyGrid.SelectedObject = layer.GetPropertyInstance();
            Map.GraphicsData.Refresh();
        }

        private void DisposeLayer()
        {
            if (Layer == null) return;
            Layer.beforeDispose();
            Map.GraphicsData.Layers.Clear();
            propertyGrid.SelectedObject = null;
            Layer = null;
        }

        [STAThread]
        public static void Main(string[] args)
        {
            float[] box = { 100, 130, 25, 45 };
            for (int i = 0; i < 4 && i < args.Length; i++) box[i] = float.Parse(args[i], CultureInfo.InvariantCulture);
            Application.EnableVisualStyles();
            Application.Run(new HostForm(box[0], box[1], box[2], box[3]));
        }
    }
}
