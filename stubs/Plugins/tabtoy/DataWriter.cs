// Stand-in for tabtoy's exporter: writes what DataReader reads (format at the top of
// DataReader.cs). WriteTable turns a tab-separated table into records: the first line names the
// columns as "name:tag" (or just the tag, e.g. Id:65536), every further line is one record, an
// empty cell leaves the field out, and columns sharing a tag give a repeated field. Struct fields
// (type 9) are written with WriteStruct from code.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace tabtoy
{
    public class DataWriter
    {
        private readonly BinaryWriter writer;

        public DataWriter(Stream stream)
        {
            writer = new BinaryWriter(stream, Encoding.UTF8);
        }

        public void WriteHeader()
        {
            WriteString(DataReader.Magic);
            WriteInt32(DataReader.Version);
        }

        public void WriteTag(int tag) { writer.Write(tag); }

        public void WriteInt32(int v) { writer.Write(v); }

        public void WriteInt64(long v) { writer.Write(v); }

        public void WriteFloat(float v) { writer.Write(v); }

        public void WriteBool(bool v) { writer.Write((byte)(v ? 1 : 0)); }

        public void WriteString(string v)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(v ?? "");
            writer.Write(bytes.Length);
            writer.Write(bytes);
        }

        // A struct value: its byte count, then the fields that body writes.
        public void WriteStruct(Action<DataWriter> body)
        {
            MemoryStream ms = new MemoryStream();
            DataWriter inner = new DataWriter(ms);
            body(inner);
            inner.writer.Flush();
            writer.Write((int)ms.Length);
            writer.Write(ms.ToArray());
        }

        // One row of table tableIndex (the case index in Data.Configs.Deserialize).
        public void WriteRecord(int tableIndex, Action<DataWriter> fields)
        {
            WriteTag((10 << 16) + tableIndex);
            WriteStruct(fields);
        }

        // Writes tag and the value parsed from text by the type in the tag's upper 16 bits.
        public void WriteField(int tag, string text)
        {
            WriteTag(tag);
            CultureInfo c = CultureInfo.InvariantCulture;
            switch (tag >> 16)
            {
                case 1: case 8: WriteInt32(int.Parse(text, c)); break;
                case 2: WriteInt64(long.Parse(text, c)); break;
                case 5: WriteFloat(float.Parse(text, c)); break;
                case 6: WriteString(text); break;
                case 7: WriteBool(text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase)); break;
                default: throw new NotSupportedException("field type of tag " + tag);
            }
        }

        public void WriteTable(int tableIndex, TextReader tsv)
        {
            string[] columns = tsv.ReadLine().Split('\t');
            int[] tags = Array.ConvertAll(columns, h => int.Parse(h.Substring(h.LastIndexOf(':') + 1)));
            for (string line; (line = tsv.ReadLine()) != null;)
            {
                if (line.Length == 0) continue;
                string[] cells = line.Split('\t');
                WriteRecord(tableIndex, w =>
                {
                    for (int i = 0; i < cells.Length && i < tags.Length; i++)
                        if (cells[i].Length > 0) w.WriteField(tags[i], cells[i]);
                });
            }
        }

        public void Flush() { writer.Flush(); }
    }
}
