/*
 * A key/value store kept in one plain file, settings.txt, in a folder named by AppName under the
 * user's application-data folder. Each line of the file holds one key=value pair.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace PasGen.Settings
{
    internal abstract class LocalSettings
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        protected abstract string AppName { get; }

        private string FilePath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), AppName, "settings.txt");
            }
        }

        protected void SetValue(string key, object value)
        {
            _values[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        protected int GetInt(string key)
        {
            return int.Parse(_values[key], CultureInfo.InvariantCulture);
        }

        protected bool GetBool(string key)
        {
            return bool.Parse(_values[key]);
        }

        protected string GetString(string key)
        {
            return _values[key];
        }

        /// <summary>
        /// Stored values overwrite the ones already set; a missing file changes nothing.
        /// </summary>
        public void Load()
        {
            if (!File.Exists(FilePath))
                return;

            foreach (string line in File.ReadAllLines(FilePath))
            {
                int split = line.IndexOf('=');
                if (split > 0)
                    _values[line.Substring(0, split)] = line.Substring(split + 1);
            }
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            var lines = new List<string>();
            foreach (var pair in _values)
                lines.Add(pair.Key + "=" + pair.Value);
            File.WriteAllLines(FilePath, lines);
        }
    }
}
