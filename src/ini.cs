using System.Collections.Generic;
using System.IO;

namespace SkinSelect
{
    /// <summary>
    /// The settings file: one key=value a line. Keys may hold spaces, values may hold paths.
    /// </summary>
    public static class ini
    {
        /// <summary>
        /// Returns every key and value of the file, or null when the file does not exist.
        /// </summary>
        public static Dictionary<string, string> Read(string file)
        {
            if (!File.Exists(file))
            {
                return null;
            }

            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(file))
            {
                // The value runs from the first '=' to the line's end, so it may hold '=' too.
                int i = line.IndexOf('=');
                if (i > 0)
                {
                    dict[line.Substring(0, i)] = line.Substring(i + 1);
                }
            }
            return dict;
        }

        /// <summary>
        /// Replaces the file's content with exactly the given keys.
        /// </summary>
        public static void Write(string file, Dictionary<string, string> dict)
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> kvp in dict)
            {
                lines.Add(kvp.Key + "=" + kvp.Value);
            }
            File.WriteAllLines(file, lines);
        }
    }
}
