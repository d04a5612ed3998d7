// Stand-in for the sproto C# runtime (Sproto.SprotoTypeBase): the base of every generated message
// class in 001_SprotoType/src/SprotoType. Written from its callers.
namespace Sproto
{
    public abstract class SprotoTypeBase
    {
        public SprotoTypeFieldOP has_field;
        public SprotoTypeSerialize serialize = new SprotoTypeSerialize();
        public SprotoTypeDeserialize deserialize = new SprotoTypeDeserialize();

        public SprotoTypeBase(int max_field_count)
        {
            has_field = new SprotoTypeFieldOP(max_field_count);
        }

        // The generated constructor calls decode() itself after this one.
        public SprotoTypeBase(int max_field_count, byte[] data) : this(max_field_count)
        {
            deserialize.init(data, 0, data.Length);
        }

        // Decodes this object from data[offset..offset+size) and returns the bytes it took.
        internal int init(byte[] data, int offset, int size)
        {
            has_field.clear_field();
            deserialize.init(data, offset, size);
            decode();
            return deserialize.size;
        }

        public abstract int encode(SprotoStream stream);

        protected abstract void decode();

        internal byte[] encode()
        {
            SprotoStream stream = new SprotoStream();
            encode(stream);
            return stream.ToArray();
        }

        // Marks every field unset: nothing is encoded until fields are set again.
        public void clear()
        {
            has_field.clear_field();
        }
    }
}
