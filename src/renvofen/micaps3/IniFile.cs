using System.Collections.Generic;
using System.IO;
using System.Text;

namespace renvofen.micaps3
{
    /// <summary>
    /// INI 文件读写：[section] 与 key=value 行，文本为 Encoding.Default。
    /// 读取时文件、节或键不存在返回默认值；写入时创建文件、节或键，其余行保持不变。
    /// </summary>
    public class IniFile
    {
        private string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        public string ReadString(string section, string key, string def)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key);
            if (index < 0)
                return def;
            string line = lines[index];
            return line.Substring(line.IndexOf('=') + 1).Trim();
        }

        public int ReadInt(string section, string key, int def)
        {
            int value;
            return int.TryParse(ReadString(section, key, ""), out value) ? value : def;
        }

        public void WriteString(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key);
            if (index >= 0)
            {
                lines[index] = key + "=" + value;
            }
            else
            {
                int start = FindSection(lines, section);
                if (start < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(key + "=" + value);
                }
                else
                {
                    int end = start + 1;
                    while (end < lines.Count && !lines[end].Trim().StartsWith("["))
                        end++;
                    while (end > start + 1 && lines[end - 1].Trim() == "")
                        end--;
                    lines.Insert(end, key + "=" + value);
                }
            }
            File.WriteAllLines(path, lines.ToArray(), Encoding.Default);
        }

        public void WriteInt(string section, string key, int value)
        {
            WriteString(section, key, value.ToString());
        }

        private List<string> ReadLines()
        {
            if (!File.Exists(path))
                return new List<string>();
            return new List<string>(File.ReadAllLines(path, Encoding.Default));
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                if (lines[i].Trim() == "[" + section + "]")
                    return i;
            }
            return -1;
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            int start = FindSection(lines, section);
            if (start < 0)
                return -1;
            for (int i = start + 1; i < lines.Count && !lines[i].Trim().StartsWith("["); i++)
            {
                int eq = lines[i].IndexOf('=');
                if (eq > 0 && lines[i].Substring(0, eq).Trim() == key)
                    return i;
            }
            return -1;
        }
    }

    /// <summary>
    /// HaveTestFormat 为 true 时，宿主已识别出预报文件并自行调用 ReadFile，构造函数不再弹出文件选择窗口。
    /// </summary>
    public static class graphicforecasteditorTestFormat
    {
        public static bool HaveTestFormat;
    }
}
