// Stands in for tabtoy's exporter: turns the plain-text table sources (001_SprotoType/Configs/
// NNN_Table.txt, NNN = the table's index in Data.Configs.Deserialize) into the binary that
// tabtoy.DataReader reads. A source is tab-separated: '#' lines are comments, the first other line
// names the columns "name:tag" (tag = (type << 16) | index, as the Deserialize methods read it),
// every further line is one row, up to a line whose first cell is again "name:tag", which names the
// columns of the rows after it (two parts of the game adding rows to one table, each with its columns); an empty cell leaves the field out, columns sharing a tag give a
// repeated field, and "name.sub:tag.subtag" columns are the fields of one struct field; the columns of
// a struct are those whose names share the part before the dot, so "reward.a", "reward.b",
// "reward2.a" (all on the tag of reward) give two elements of a repeated struct field; a struct
// whose cells are all empty is left out.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using tabtoy;

namespace DataExport
{
    public static class Tables
    {
        public static byte[] Export(string sourceDir)
        {
            var ms = new MemoryStream();
            var w = new DataWriter(ms);
            w.WriteHeader();
            foreach (string file in Directory.GetFiles(sourceDir, "*.txt").OrderBy(f => f, System.StringComparer.Ordinal))
            {
                int table = int.Parse(Path.GetFileName(file).Split('_')[0]);
                string[] lines = File.ReadAllLines(file).Where(l => l.Length > 0 && !l.StartsWith("#")).ToArray();
                string[][] tags = null, names = null;
                foreach (string line in lines)
                {
                    string[] cells = line.Split('\t');
                    if (Regex.IsMatch(cells[0], @"^[\w.]+:[\d.]+$"))
                    {
                        tags = cells.Select(h => h.Substring(h.LastIndexOf(':') + 1).Split('.')).ToArray();
                        names = cells.Select(h => h.Substring(0, h.LastIndexOf(':')).Split('.')).ToArray();
                    }
                    else
                        w.WriteRecord(table, row => WriteFields(row, tags, names, cells, 0));
                }
            }
            w.Flush();
            return ms.ToArray();
        }

        // The cells whose tag path goes deeper than depth are written as one struct per outer name.
        static void WriteFields(DataWriter w, string[][] tags, string[][] names, string[] cells, int depth)
        {
            var structsDone = new HashSet<string>();
            for (int i = 0; i < tags.Length && i < cells.Length; i++)
            {
                if (tags[i].Length == depth + 1)
                {
                    if (cells[i].Length > 0) w.WriteField(int.Parse(tags[i][depth]), cells[i]);
                    continue;
                }
                string outer = tags[i][depth], name = names[i][depth];
                if (!structsDone.Add(name + ":" + outer)) continue;
                int[] members = Enumerable.Range(0, tags.Length).Where(j => tags[j].Length > depth + 1 && tags[j][depth] == outer && names[j][depth] == name).ToArray();
                if (members.All(j => j >= cells.Length || cells[j].Length == 0)) continue;
                w.WriteTag(int.Parse(outer));
                w.WriteStruct(s => WriteFields(s, members.Select(j => tags[j]).ToArray(), members.Select(j => names[j]).ToArray(), members.Select(j => j < cells.Length ? cells[j] : "").ToArray(), depth + 1));
            }
        }
    }
}
