using System;
using System.Collections.Generic;
using System.IO;

namespace Ini
{
    /// <summary>
    /// Reads and writes keys of an INI file: "[section]" lines, each followed by its "key=value"
    /// lines.
    /// </summary>
    public class IniFile
    {
        private string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// Replaces the key's value, or adds the key (and its section) where it is missing.
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = ReadLines();
            int index = lines.IndexOf("[" + Section + "]");
            if (index == -1)
            {
                lines.Add("[" + Section + "]");
                index = lines.Count - 1;
            }
            // Look for the key up to the next section header.
            for (index++; index < lines.Count && !lines[index].StartsWith("["); index++)
            {
                if (lines[index].StartsWith(Key + "="))
                {
                    lines.RemoveAt(index);
                    break;
                }
            }
            lines.Insert(index, Key + "=" + Value);
            File.WriteAllLines(path, lines.ToArray());
        }

        /// <summary>
        /// A missing file, section or key reads as "".
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            bool inSection = false;
            foreach (string line in ReadLines())
            {
                if (line.StartsWith("["))
                {
                    inSection = (line == "[" + Section + "]");
                }
                else if (inSection && line.StartsWith(Key + "="))
                {
                    return line.Substring(Key.Length + 1);
                }
            }
            return "";
        }

        // File.Exists is not used: under MONO_IOMAP it misses "System\\x.ini" while reads find it.
        private List<string> ReadLines()
        {
            try
            {
                return new List<string>(File.ReadAllLines(path));
            }
            catch (IOException)
            {
                return new List<string>();
            }
        }
    }
}
