// Stand-in for the sproto C# runtime's encoder (SprotoTypeBase.serialize). Wire format of one
// message: u16 field count, one u16 slot per field, then the data parts in slot order, each a u32
// length and its bytes, all little-endian. A slot holds (v + 1) * 2 for a small integer or a
// boolean, 0 when the value is in a data part, and an odd number 2k - 1 to skip k tags.
using System.Collections.Generic;
using System.Text;

namespace Sproto
{
    public class SprotoTypeSerialize
    {
        private readonly List<int> slots = new List<int>();
        private SprotoStream data;
        private SprotoStream target;
        private int lastTag;

        public void open(SprotoStream stream)
        {
            target = stream;
            data = new SprotoStream();
            slots.Clear();
            lastTag = -1;
        }

        // Writes the header and the data parts to the stream given to open; returns the size.
        public int close()
        {
            int begin = target.Position;
            target.WriteUInt16(slots.Count);
            foreach (int slot in slots) target.WriteUInt16(slot);
            target.Write(data.Buffer, 0, data.Position);
            return target.Position - begin;
        }

        public void write_integer(long value, int tag)
        {
            if (value >= 0 && value < 0x7fff)
            {
                Slot(tag, (int)(value + 1) * 2);
                return;
            }
            Slot(tag, 0);
            if (value == (int)value)
            {
                data.WriteUInt32(4);
                data.WriteUInt32((uint)value);
            }
            else
            {
                data.WriteUInt32(8);
                data.WriteInt64(value);
            }
        }

        // An integer array: one byte giving the width (4 or 8), then every value; empty is length 0.
        public void write_integer(List<long> values, int tag)
        {
            Slot(tag, 0);
            if (values == null || values.Count == 0)
            {
                data.WriteUInt32(0);
                return;
            }
            bool wide = values.Exists(v => v != (int)v);
            data.WriteUInt32((uint)(1 + values.Count * (wide ? 8 : 4)));
            data.WriteByte((byte)(wide ? 8 : 4));
            foreach (long v in values)
            {
                if (wide) data.WriteInt64(v);
                else data.WriteUInt32((uint)v);
            }
        }

        public void write_boolean(bool value, int tag)
        {
            Slot(tag, value ? 4 : 2);
        }

        public void write_string(string value, int tag)
        {
            write_binary(Encoding.UTF8.GetBytes(value ?? ""), tag);
        }

        public void write_string(List<string> values, int tag)
        {
            List<byte[]> items = new List<byte[]>();
            if (values != null) foreach (string s in values) items.Add(Encoding.UTF8.GetBytes(s ?? ""));
            Parts(tag, items);
        }

        public void write_binary(byte[] value, int tag)
        {
            Slot(tag, 0);
            Part(value ?? new byte[0]);
        }

        public void write_obj(SprotoTypeBase obj, int tag)
        {
            Slot(tag, 0);
            Part(obj.encode());
        }

        public void write_obj<T>(List<T> objs, int tag) where T : SprotoTypeBase
        {
            List<byte[]> items = new List<byte[]>();
            if (objs != null) foreach (T obj in objs) items.Add(obj.encode());
            Parts(tag, items);
        }

        // A map goes on the wire as the array of its values; the reader rebuilds the keys.
        public void write_obj<K, V>(Dictionary<K, V> objs, int tag) where V : SprotoTypeBase
        {
            write_obj(objs == null ? null : new List<V>(objs.Values), tag);
        }

        private void Slot(int tag, int value)
        {
            int skip = tag - lastTag - 1;
            if (skip < 0) SprotoTypeDeserialize.Fail("tags out of order: " + tag);
            if (skip > 0) slots.Add(skip * 2 - 1);
            slots.Add(value);
            lastTag = tag;
        }

        private void Part(byte[] bytes)
        {
            data.WriteUInt32((uint)bytes.Length);
            data.Write(bytes, 0, bytes.Length);
        }

        // An array of strings or structs: each element is a u32 length and its bytes.
        private void Parts(int tag, List<byte[]> items)
        {
            Slot(tag, 0);
            int size = 0;
            foreach (byte[] item in items) size += 4 + item.Length;
            data.WriteUInt32((uint)size);
            foreach (byte[] item in items) Part(item);
        }
    }
}
