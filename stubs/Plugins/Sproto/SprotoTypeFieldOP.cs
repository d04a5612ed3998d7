// Stand-in for the sproto C# runtime's field-presence flags (SprotoTypeBase.has_field).
namespace Sproto
{
    public class SprotoTypeFieldOP
    {
        private readonly bool[] fields;

        public SprotoTypeFieldOP(int max_field_count)
        {
            fields = new bool[max_field_count];
        }

        public bool has_field(int field_idx)
        {
            return fields[field_idx];
        }

        public void set_field(int field_idx, bool is_has = true)
        {
            fields[field_idx] = is_has;
        }

        public void clear_field()
        {
            System.Array.Clear(fields, 0, fields.Length);
        }
    }
}
