// Stand-in for the tabtoy C# runtime's DataReader: reads the binary config tables that DataWriter
// writes. Little-endian; a file starts with the string "TABTOY" and the int32 version 2. Every
// field and record is an int32 tag, (type << 16) | index, followed by its value: Int32, Int64,
// Float (4 bytes), String (int32 byte count + UTF-8), Bool (1 byte), enum (Int32), or a struct
// (int32 byte count + its own tagged fields). ReadTag gives -1 at the end of the current struct
// or of the stream.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace tabtoy
{
    public delegate void DeserializeHandler<T>(T ins, DataReader reader);

    public class DataReader
    {
        internal const string Magic = "TABTOY";
        internal const int Version = 2;

        private readonly BinaryReader reader;
        private readonly Stack<long> ends = new Stack<long>();

        public DataReader(Stream stream)
        {
            reader = new BinaryReader(stream, Encoding.UTF8);
        }

        public bool ReadHeader()
        {
            if (reader.BaseStream.Length - reader.BaseStream.Position < 4) return false;
            return ReadString() == Magic && ReadInt32() == Version;
        }

        public int ReadTag()
        {
            long end = ends.Count > 0 ? ends.Peek() : reader.BaseStream.Length;
            return reader.BaseStream.Position >= end ? -1 : reader.ReadInt32();
        }

        public int ReadInt32() { return reader.ReadInt32(); }

        public long ReadInt64() { return reader.ReadInt64(); }

        public float ReadFloat() { return reader.ReadSingle(); }

        public bool ReadBool() { return reader.ReadByte() != 0; }

        public string ReadString()
        {
            return Encoding.UTF8.GetString(reader.ReadBytes(reader.ReadInt32()));
        }

        public T ReadEnum<T>()
        {
            return (T)Enum.ToObject(typeof(T), reader.ReadInt32());
        }

        public T ReadStruct<T>(DeserializeHandler<T> handler) where T : new()
        {
            int size = reader.ReadInt32();
            long end = reader.BaseStream.Position + size;
            ends.Push(end);
            T ins = new T();
            handler(ins, this);
            ends.Pop();
            reader.BaseStream.Position = end;
            return ins;
        }
    }
}
