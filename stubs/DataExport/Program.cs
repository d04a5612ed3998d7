// Stands in for the editor's data export: writes 001_SprotoType/StreamingAssets from the sources
// beside it. Usage: DataExport <001_SprotoType folder>
using System;
using System.IO;

namespace DataExport
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string game = Path.GetFullPath(args.Length > 0 ? args[0] : "001_SprotoType");
            string output = Path.Combine(game, "StreamingAssets", "AssetBundles");
            Directory.CreateDirectory(output);
            File.WriteAllBytes(Path.Combine(output, "Configs.txt"), Tables.Export(Path.Combine(game, "Configs")));
            Console.WriteLine("DataExport: " + output);
        }
    }
}
