// Stand-in for the string table that the protector of the original build injected. It decodes
// nothing: an id gets the value that strings.txt (beside this assembly) gives, else a placeholder
// that shows the id, such as "[360]".
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace StringTable
{
    public static class LookupTable
    {
        private static readonly Dictionary<int, string> values = Load();

        public static string GetString(int id)
        {
            string value;
            if (values.TryGetValue(id, out value))
                return value;
            return "[" + id + "]";
        }

        public static string aHmRHEO1HM(int id)
        {
            return GetString(id);
        }

        public static string Get(int id)
        {
            return GetString(id);
        }

        // Lines are "id=value"; lines that start with '#' are comments.
        private static Dictionary<int, string> Load()
        {
            var result = new Dictionary<int, string>();
            string path = Path.Combine(Path.GetDirectoryName(typeof(LookupTable).Assembly.Location), "strings.txt");
            if (!File.Exists(path))
                return result;
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                int eq = line.IndexOf('=');
                int id;
                if (line.StartsWith("#") || eq < 0 || !int.TryParse(line.Substring(0, eq), out id))
                    continue;
                result[id] = line.Substring(eq + 1);
            }
            return result;
        }
    }
}
