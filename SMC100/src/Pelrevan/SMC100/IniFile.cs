using System;
using System.Collections.Generic;
using System.IO;

namespace Pelrevan.SMC100
{
    /// <summary>
    /// INI file held in memory: "[section]" lines and "key=value" lines, in file order.
    /// </summary>
    public class IniFile
    {
        /// <summary>
        /// A key and its value.
        /// </summary>
        public class IniKey
        {
            public IniKey(string name)
            {
                Name = name;
                Value = string.Empty;
            }

            public string Name { get; private set; }

            public string Value { get; set; }
        }

        /// <summary>
        /// A section and its keys.
        /// </summary>
        public class IniSection
        {
            private readonly List<IniKey> m_keys = new List<IniKey>();

            public IniSection(string name)
            {
                Name = name;
            }

            public string Name { get; private set; }

            public List<IniKey> Keys
            {
                get { return m_keys; }
            }

            /// <summary>
            /// Key of that name, null if there is none; names ignore case.
            /// </summary>
            public IniKey GetKey(string name)
            {
                return m_keys.Find(k => string.Equals(k.Name, name, StringComparison.OrdinalIgnoreCase));
            }

            /// <summary>
            /// Key of that name, added empty if there is none.
            /// </summary>
            public IniKey AddKey(string name)
            {
                IniKey key = GetKey(name);
                if (key == null)
                {
                    key = new IniKey(name);
                    m_keys.Add(key);
                }
                return key;
            }
        }

        private readonly List<IniSection> m_sections = new List<IniSection>();

        #region methods
        /// <summary>
        /// Replaces the content with the file's; a missing file leaves it empty. Blank lines,
        /// comment lines (';' or '#') and keys before any section are skipped.
        /// </summary>
        public void Load(string path)
        {
            m_sections.Clear();
            IniSection section = null;
            foreach (string raw in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
            {
                string line = raw.Trim();
                int equal = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = AddSection(line.Substring(1, line.Length - 2).Trim());
                }
                else if (section != null && equal > 0 && !line.StartsWith(";") && !line.StartsWith("#"))
                {
                    section.AddKey(line.Substring(0, equal).Trim()).Value = line.Substring(equal + 1).Trim();
                }
            }
        }

        /// <summary>
        /// Writes every section and key to the file.
        /// </summary>
        public void Save(string path)
        {
            List<string> lines = new List<string>();
            foreach (IniSection section in m_sections)
            {
                lines.Add("[" + section.Name + "]");
                section.Keys.ForEach(k => lines.Add(k.Name + "=" + k.Value));
            }
            File.WriteAllLines(path, lines.ToArray());
        }

        /// <summary>
        /// Section of that name, null if there is none; names ignore case.
        /// </summary>
        public IniSection GetSection(string name)
        {
            return m_sections.Find(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Section of that name, added empty if there is none.
        /// </summary>
        public IniSection AddSection(string name)
        {
            IniSection section = GetSection(name);
            if (section == null)
            {
                section = new IniSection(name);
                m_sections.Add(section);
            }
            return section;
        }

        public void RemoveSection(string name)
        {
            m_sections.RemoveAll(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Value of the key, empty if the section or the key is missing.
        /// </summary>
        public string GetKeyValue(string sectionName, string keyName)
        {
            IniSection section = GetSection(sectionName);
            IniKey key = section != null ? section.GetKey(keyName) : null;
            return key != null ? key.Value : string.Empty;
        }

        public void SetKeyValue(string sectionName, string keyName, string value)
        {
            AddSection(sectionName).AddKey(keyName).Value = value;
        }
        #endregion
    }
}
