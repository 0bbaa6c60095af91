// Stand-in for the game's script host: a script's settings, the .ini file beside its assembly.
// It is read when the script is created; SetValue writes the file back at once.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace GTA
{
    public class SettingsFile
    {
        readonly string path;
        readonly List<string> lines;

        internal SettingsFile(string path)
        {
            this.path = path;
            lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
        }

        public int GetValueInteger(string name, string section, int defaultValue)
        {
            int value;
            return int.TryParse(Get(name, section), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public bool GetValueBool(string name, string section, bool defaultValue)
        {
            bool value;
            return bool.TryParse(Get(name, section), out value) ? value : defaultValue;
        }

        public Model GetValueModel(string name, string section, Model defaultValue)
        {
            string value = Get(name, section);
            return string.IsNullOrEmpty(value) ? defaultValue : new Model(value);
        }

        public Keys GetValueKey(string name, string section, Keys defaultValue)
        {
            Keys value;
            return Enum.TryParse(Get(name, section), true, out value) ? value : defaultValue;
        }

        // "x, y, z"; the origin when the key is absent.
        public Vector3 GetValueVector3(string name, string section)
        {
            string value = Get(name, section);
            if (value == null) return new Vector3();
            string[] parts = value.Split(',');
            return new Vector3(float.Parse(parts[0], CultureInfo.InvariantCulture), float.Parse(parts[1], CultureInfo.InvariantCulture), float.Parse(parts[2], CultureInfo.InvariantCulture));
        }

        public void SetValue(string name, string section, int value)
        {
            int end;
            int index = Find(name, section, out end);
            string line = name + "=" + value.ToString(CultureInfo.InvariantCulture);
            if (index >= 0)
                lines[index] = line;
            else if (end >= 0)
                lines.Insert(end, line);
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(line);
            }
            File.WriteAllLines(path, lines);
        }

        string Get(string name, string section)
        {
            int end;
            int index = Find(name, section, out end);
            return index < 0 ? null : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        // The line of the key in the section, or -1; end is where a new key of the section goes,
        // or -1 when there is no such section.
        int Find(string name, string section, out int end)
        {
            end = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                int equals = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection) end = i + 1;
                }
                else if (inSection && equals > 0 && string.Equals(line.Substring(0, equals).Trim(), name, StringComparison.OrdinalIgnoreCase))
                    return i;
                else if (inSection && line.Length > 0)
                    end = i + 1;
            }
            return -1;
        }
    }
}
