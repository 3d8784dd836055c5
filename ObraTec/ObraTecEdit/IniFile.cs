/*
 * Reads and writes INI-style key=value settings with no caching: every read parses the whole file
 * again, and every write rewrites it in UTF-8. Lookups use section plus newline plus key, ignoring
 * case. A missing file reads as empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ObraTec.ObraTecEdit
{
    /// <summary>
    /// INI文件读写（托管实现，逐次读写文件）
    /// </summary>
    public class IniFile
    {
        private readonly string path;

        public IniFile(string iniPath)
        {
            path = iniPath;
        }

        public string ReadString(string section, string key, string defValue)
        {
            string value;
            // A missing key returns defValue, but a key present with an empty value returns an
            // empty string.
            return Load().TryGetValue(section + "\n" + key, out value) ? value : defValue;
        }

        public int ReadInt(string section, string key, int defValue)
        {
            int ret;
            // Passing null as the default makes a missing key fail TryParse, so both missing and
            // non-numeric values give defValue.
            return int.TryParse(ReadString(section, key, null), out ret) ? ret : defValue;
        }

        public void WriteInt(string section, string key, int value)
        {
            WriteString(section, key, value.ToString());
        }

        public void WriteString(string section, string key, string value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
            string current = null;
            int sectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                {
                    // Holds the position after the latest line seen in the target section, so a
                    // new key is inserted at the end of that section rather than at the end of the
                    // file.
                    sectionEnd = i + 1;
                    int eq = line.IndexOf('=');
                    // eq > 0 requires a name before '='. The matching line is rewritten with the
                    // key spelled as passed in.
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        lines[i] = key + "=" + value;
                        File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
                        return;
                    }
                }
            }
            // If the section does not exist, it is appended to the file with the key directly
            // below it.
            if (sectionEnd < 0)
            {
                lines.Add("[" + section + "]");
                sectionEnd = lines.Count;
            }
            lines.Insert(sectionEnd, key + "=" + value);
            File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
        }

        private Dictionary<string, string> Load()
        {
            Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists(path))
            {
                return values;
            }
            string section = "";
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2).Trim();
                }
                else if (line.IndexOf('=') > 0 && !line.StartsWith(";"))
                {
                    int eq = line.IndexOf('=');
                    values[section + "\n" + line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            return values;
        }
    }
}
