/*
 * A small dialog that shows the station-list file path stored in GFE.ini and whether that file
 * exists. The box turns green and button2 is enabled if the file is found, otherwise the box turns
 * red and button2 is disabled; button1 only closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace graphicForecastEditor
{
    public partial class FormCZ : Form
    {
        public FormCZ()
        {
            InitializeComponent();
        }
        void FormCZ_Load(object sender, EventArgs e)
        {
            // A missing key returns the empty default, which File.Exists treats as absent.
            renvofen.micaps3.IniFile iniFile = new renvofen.micaps3.IniFile(AppDomain.CurrentDomain.BaseDirectory + "modual\\graphicforecasteditor\\GFE.ini");

            //初始化最大温度计算站点列表路径
            textBox1.Text = iniFile.ReadString("设置", "需插值输出站点文件", "");

            if (System.IO.File.Exists(textBox1.Text))
            {
                textBox1.ForeColor = Color.Green;
                button2.Enabled = true;
            }
            else
            {
                textBox1.ForeColor = Color.Red;
                button2.Enabled = false;
            }
        }
        void Button1Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
