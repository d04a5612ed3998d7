/*
 * A record holding an area name at tag 0 and a list of NewServerList entries at tag 1, so one
 * decoded area carries all its server entries inline. Presence, encoding order and unknown-tag
 * skipping follow the same pattern as the other Sproto types.
 */
using System.Collections.Generic;

namespace SprotoType
{
    public class NewAreaList : Sproto.SprotoTypeBase
    {
        private static int max_field_count = 2;

        private string _areaName;
        public string areaName
        {
            get { return _areaName; }
            set { base.has_field.set_field(0, true); _areaName = value; }
        }
        public bool HasAreaName
        {
            get { return base.has_field.has_field(0); }
        }

        private List<NewServerList> _serverList;
        public List<NewServerList> serverList
        {
            get { return _serverList; }
            // Setting the list marks tag 1 present even when the list is empty, so an empty server
            // list is still written.
            set { base.has_field.set_field(1, true); _serverList = value; }
        }
        public bool HasServerList
        {
            get { return base.has_field.has_field(1); }
        }

        public NewAreaList() : base(max_field_count)
        {
        }

        public NewAreaList(byte[] buffer) : base(max_field_count, buffer)
        {
            this.decode();
        }

        protected override void decode()
        {
            int tag = -1;
            while (-1 != (tag = base.deserialize.read_tag()))
            {
                switch (tag)
                {
                    case 0:
                        this.areaName = base.deserialize.read_string();
                        break;
                    case 1:
                        // Each element is decoded into a new NewServerList; the whole list
                        // replaces any earlier value.
                        this.serverList = base.deserialize.read_obj_list<NewServerList>();
                        break;
                    default:
                        base.deserialize.read_unknow_data();
                        break;
                }
            }
        }

        public override int encode(Sproto.SprotoStream stream)
        {
            base.serialize.open(stream);

            if (base.has_field.has_field(0))
                base.serialize.write_string(this.areaName, 0);

            // Written after the name because tag 1 follows tag 0; the list goes through the
            // generic write_obj overload.
            if (base.has_field.has_field(1))
                base.serialize.write_obj<NewServerList>(this.serverList, 1);

            return base.serialize.close();
        }
    }
}
