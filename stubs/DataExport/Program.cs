// Stands in for the editor's data export (tabtoy's exporter and Unity's asset bundle build): writes
// 001_SprotoType/StreamingAssets/AssetBundles from the sources beside it:
//   Configs/NNN_Table.txt  -> configs.assetbundle, TextAsset "Configs.txt" (Tables.cs)
//   Bundles/<name>.txt     -> <name>.assetbundle, the entries of a bundle in the engine stand-in's
//                             format (stubs/UnityEngine/AssetBundle.cs) after its first line
//   Bundles/chardata100000.txt -> also chardata<id>.assetbundle for each image of
//                             RoleDefine.m_RoleMetamoList (a portrait and colour, or a look): the one
//                             blank animation table serves them all
//   Maps/<id>.txt          -> mapdata_<id>.assetbundle, TextAsset "<id>.txt": the map editor's binary
//                             as MapLogic.ReadMapInfo reads it (40 header bytes, u16 BE width and
//                             height, then the tile ids and the building ids, u16 BE, row by row);
//                             the source is the line "tiles", rows of tile ids, the line
//                             "buildings", rows of building ids (space-separated, '#' lines skipped)
// Each bundle starts with the padding the game skips (AssetBundleMgr.offsetValue bytes).
// Usage: DataExport <001_SprotoType folder>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DataExport
{
    public static class Program
    {
        const int Offset = 365 + 165 + 1;

        public static void Main(string[] args)
        {
            string game = Path.GetFullPath(args.Length > 0 ? args[0] : "001_SprotoType");
            string output = Path.Combine(game, "StreamingAssets", "AssetBundles");
            Directory.CreateDirectory(output);
            byte[] configs = Tables.Export(Path.Combine(game, "Configs"));
            Write(Path.Combine(output, "configs.assetbundle"), Encoding.UTF8.GetBytes("TextAsset Configs.txt " + configs.Length + "\n"), configs, new[] { (byte)'\n' });
            foreach (string source in Directory.GetFiles(Path.Combine(game, "Bundles"), "*.txt"))
                Write(Path.Combine(output, Path.GetFileNameWithoutExtension(source) + ".assetbundle"), File.ReadAllBytes(source));
            byte[] chardata = File.ReadAllBytes(Path.Combine(game, "Bundles", "chardata100000.txt"));
            foreach (int id in RoleDefine.m_RoleMetamoList)
                Write(Path.Combine(output, "chardata" + id + ".assetbundle"), chardata);
            foreach (string source in Directory.GetFiles(Path.Combine(game, "Maps"), "*.txt"))
            {
                string id = Path.GetFileNameWithoutExtension(source);
                byte[] map = Map(File.ReadAllLines(source));
                Write(Path.Combine(output, "mapdata_" + id + ".assetbundle"), Encoding.UTF8.GetBytes("TextAsset " + id + ".txt " + map.Length + "\n"), map, new[] { (byte)'\n' });
            }
            Console.WriteLine("DataExport: " + output);
        }

        static byte[] Map(string[] source)
        {
            var rows = source.Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).ToList();
            int split = rows.IndexOf("buildings");
            var grids = new[] { rows.Skip(1).Take(split - 1), rows.Skip(split + 1) }
                .Select(g => g.Select(r => r.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(ushort.Parse).ToArray()).ToArray()).ToArray();
            var data = new List<byte>(new byte[40]);
            foreach (int n in new[] { grids[0][0].Length, grids[0].Length }.Concat(grids.SelectMany(g => g.SelectMany(r => r.Select(v => (int)v)))))
                data.AddRange(new[] { (byte)(n >> 8), (byte)n });
            return data.ToArray();
        }

        static void Write(string path, params byte[][] parts)
        {
            using var file = File.Create(path);
            file.Write(Encoding.ASCII.GetBytes(new string(' ', Offset - 1) + "\nStandInAssetBundle\n"));
            foreach (byte[] part in parts) file.Write(part);
        }
    }
}
