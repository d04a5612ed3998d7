// Stands in for the editor's data export (tabtoy's exporter and Unity's asset bundle build): writes
// 001_SprotoType/StreamingAssets/AssetBundles from the sources beside it:
//   Configs/NNN_Table.txt  -> configs.assetbundle, TextAsset "Configs.txt" (Tables.cs)
//   Bundles/<name>.txt     -> <name>.assetbundle, the entries of a bundle in the engine stand-in's
//                             format (stubs/UnityEngine/AssetBundle.cs) after its first line
// Each bundle starts with the padding the game skips (AssetBundleMgr.offsetValue bytes).
// Usage: DataExport <001_SprotoType folder>
using System;
using System.IO;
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
            Console.WriteLine("DataExport: " + output);
        }

        static void Write(string path, params byte[][] parts)
        {
            using var file = File.Create(path);
            file.Write(Encoding.ASCII.GetBytes(new string(' ', Offset - 1) + "\nStandInAssetBundle\n"));
            foreach (byte[] part in parts) file.Write(part);
        }
    }
}
