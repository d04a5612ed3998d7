// Stand-in for the sproto C# runtime's decoder (SprotoTypeBase.deserialize); reads the format
// that SprotoTypeSerialize writes. Fields the class does not know are skipped by
// read_unknow_data, and fields missing from the data are simply never returned by read_tag.
using System;
using System.Collections.Generic;
using System.Text;

namespace Sproto
{
    public class SprotoTypeDeserialize
    {
        public delegate K gen_key_func<K, V>(V v);

        private byte[] buf;
        private int fieldCount;
        private int fieldIndex;
        private int slotPos;
        private int dataPos;
        private int tag;
        private int value;
        private int partBegin;
        private int partSize;

        // Bytes the whole message takes: header plus every data part.
        internal int size;

        internal void init(byte[] data, int offset, int length)
        {
            buf = data;
            int end = offset + length;
            fieldCount = length < 2 ? 0 : ReadUInt16(offset);
            slotPos = offset + 2;
            dataPos = slotPos + fieldCount * 2;
            if (dataPos > end && fieldCount > 0) Fail("invalid header");
            fieldIndex = 0;
            tag = -1;
            int pos = dataPos;
            for (int i = 0; i < fieldCount; i++)
            {
                if (ReadUInt16(slotPos + i * 2) != 0) continue;
                if (pos + 4 > end) Fail("invalid data part");
                pos += 4 + (int)ReadUInt32(pos);
                if (pos > end) Fail("invalid data part");
            }
            size = fieldCount == 0 ? Math.Min(length, 2) : pos - offset;
        }

        // Returns the next field's tag, or -1 after the last one.
        public int read_tag()
        {
            while (fieldIndex < fieldCount)
            {
                int v = ReadUInt16(slotPos + fieldIndex * 2);
                fieldIndex++;
                if ((v & 1) != 0)
                {
                    tag += (v + 1) / 2;
                    continue;
                }
                tag++;
                value = v;
                if (v == 0)
                {
                    partSize = (int)ReadUInt32(dataPos);
                    partBegin = dataPos + 4;
                    dataPos = partBegin + partSize;
                }
                return tag;
            }
            return -1;
        }

        public long read_integer()
        {
            if (value != 0) return value / 2 - 1;
            if (partSize == 4) return (int)ReadUInt32(partBegin);
            if (partSize == 8) return ReadInt64(partBegin);
            Fail("invalid integer size " + partSize);
            return 0;
        }

        public List<long> read_integer_list()
        {
            List<long> list = new List<long>();
            if (value != 0) Fail("integer list expected");
            if (partSize == 0) return list;
            int width = buf[partBegin];
            if (width != 4 && width != 8) Fail("invalid integer list width " + width);
            for (int p = partBegin + 1; p + width <= partBegin + partSize; p += width)
                list.Add(width == 4 ? (int)ReadUInt32(p) : ReadInt64(p));
            return list;
        }

        public bool read_boolean()
        {
            if (value == 0) Fail("boolean expected");
            return value / 2 - 1 != 0;
        }

        public string read_string()
        {
            return Encoding.UTF8.GetString(buf, Part(), partSize);
        }

        public List<string> read_string_list()
        {
            List<string> list = new List<string>();
            ForEachItem((p, n) => list.Add(Encoding.UTF8.GetString(buf, p, n)));
            return list;
        }

        public byte[] read_binary()
        {
            byte[] result = new byte[partSize];
            Buffer.BlockCopy(buf, Part(), result, 0, partSize);
            return result;
        }

        public T read_obj<T>() where T : SprotoTypeBase, new()
        {
            T obj = new T();
            obj.init(buf, Part(), partSize);
            return obj;
        }

        public List<T> read_obj_list<T>() where T : SprotoTypeBase, new()
        {
            List<T> list = new List<T>();
            ForEachItem((p, n) =>
            {
                T obj = new T();
                obj.init(buf, p, n);
                list.Add(obj);
            });
            return list;
        }

        public Dictionary<K, V> read_map<K, V>(gen_key_func<K, V> func) where V : SprotoTypeBase, new()
        {
            Dictionary<K, V> map = new Dictionary<K, V>();
            foreach (V v in read_obj_list<V>()) map[func(v)] = v;
            return map;
        }

        // The data part of an unknown field was already stepped over by read_tag.
        public void read_unknow_data()
        {
        }

        internal static void Fail(string info)
        {
            throw new Exception("sproto: " + info);
        }

        private int Part()
        {
            if (value != 0) Fail("data part expected for tag " + tag);
            return partBegin;
        }

        private void ForEachItem(Action<int, int> item)
        {
            int end = Part() + partSize;
            for (int p = partBegin; p < end;)
            {
                int n = (int)ReadUInt32(p);
                if (p + 4 + n > end) Fail("invalid array");
                item(p + 4, n);
                p += 4 + n;
            }
        }

        private int ReadUInt16(int p)
        {
            return buf[p] | buf[p + 1] << 8;
        }

        private uint ReadUInt32(int p)
        {
            return (uint)(buf[p] | buf[p + 1] << 8 | buf[p + 2] << 16 | buf[p + 3] << 24);
        }

        private long ReadInt64(int p)
        {
            return (long)((ulong)ReadUInt32(p) | (ulong)ReadUInt32(p + 4) << 32);
        }
    }
}
