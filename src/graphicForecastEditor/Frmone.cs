/*
 * Shows one station's forecast in a grid, one row per time step, with one column per element.
 * Reflection reads each value from the field named in classGFE.yaoShuField. Apply writes the
 * edited cells back into the same records, and Close discards the edits.
 */
using System;
using System.Windows.Forms;
using renvofen.micaps3;

namespace graphicForecastEditor
{
    /// <summary>
    /// 嵌入地图的单站窗口：每个时次一行，可直接修改订正值。
    /// </summary>
    public partial class Frmone : Form
    {
        private StationInfo station;

        public Frmone()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting the station rebuilds the grid from scratch, so it must be set before the form is
        /// used; column headers come from yaoShu and values from yaoShuField, so both arrays must
        /// match in length and order.
        /// </summary>
        public StationInfo 站点
        {
            get { return station; }
            set
            {
                station = value;
                label1.Text = station.ID + "[" + station.Name + "]";
                dataGridView1.Columns.Clear();
                dataGridView1.Columns.Add("ShiX", "时次");
                dataGridView1.Columns[0].ReadOnly = true;
                foreach (string name in classGFE.yaoShu)
                {
                    dataGridView1.Columns.Add(name, name);
                }
                foreach (editedForcasetResult r in station.eFcstrest)
                {
                    // Cell 0 holds the time step, and cell k+1 holds the field named
                    // yaoShuField[k].
                    object[] cells = new object[classGFE.yaoShuField.Length + 1];
                    cells[0] = r.ShiX;
                    for (int k = 0; k < classGFE.yaoShuField.Length; k++)
                    {
                        cells[k + 1] = typeof(editedForcasetResult).GetField(classGFE.yaoShuField[k]).GetValue(r);
                    }
                    dataGridView1.Rows.Add(cells);
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            // Row i maps to eFcstrest[i], because rows were added in that order and users cannot
            // add or delete rows; Convert.ToSingle turns a null cell into 0.
            for (int i = 0; i < station.eFcstrest.Length; i++)
            {
                for (int k = 0; k < classGFE.yaoShuField.Length; k++)
                {
                    float value = Convert.ToSingle(dataGridView1.Rows[i].Cells[k + 1].Value);
                    typeof(editedForcasetResult).GetField(classGFE.yaoShuField[k]).SetValue(station.eFcstrest[i], value);
                }
            }
            Close();
        }

        /// <summary>
        /// Closes without copying the grid back, so unapplied edits are lost.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
