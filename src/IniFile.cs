using System;
using System.Collections.Generic;
using System.IO;

namespace Ini
{
    /// <summary>
    /// Reads and writes the values of a settings file made of [Section] headers and Key=Value
    /// lines. Names are compared without regard to case.
    /// </summary>
    public class IniFile
    {
        private string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// Sets the key's value, creating the file, the section or the key as needed; every other
        /// line of the file is kept.
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            int insertAt = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    if (inSection)
                        break;
                    inSection = IsSection(line, Section);
                    if (inSection)
                        insertAt = i + 1;
                }
                else if (inSection && IsKey(line, Key))
                {
                    lines[i] = Key + "=" + Value;
                    File.WriteAllLines(path, lines.ToArray());
                    return;
                }
                else if (inSection && line.Length > 0)
                {
                    insertAt = i + 1;
                }
            }
            if (insertAt < 0)
            {
                lines.Add("[" + Section + "]");
                insertAt = lines.Count;
            }
            lines.Insert(insertAt, Key + "=" + Value);
            File.WriteAllLines(path, lines.ToArray());
        }

        /// <summary>
        /// Returns the key's value, or "" when the file, the section or the key is missing.
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
                return "";
            bool inSection = false;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    inSection = IsSection(line, Section);
                else if (inSection && IsKey(line, Key))
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return "";
        }

        private static bool IsSection(string line, string Section)
        {
            return string.Equals(line.Substring(1, line.Length - 2).Trim(), Section, StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsKey(string line, string Key)
        {
            int eq = line.IndexOf('=');
            return eq > 0 && string.Equals(line.Substring(0, eq).Trim(), Key, StringComparison.OrdinalIgnoreCase);
        }
    }
}
