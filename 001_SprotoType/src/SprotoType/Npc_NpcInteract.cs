/*
 * Defines an RPC request that carries an integer npcId (tag 0) and a nested NpcInteractArgInfo
 * struct, npcArg (tag 1), plus a response with no fields. The request decodes npcArg with
 * read_obj<NpcInteractArgInfo>, producing a struct that carries its own presence flags. Encode
 * hands npcArg to write_obj. The setters track the presence of both fields in has_field.
 */
namespace SprotoType
{
    using Sproto;

    public class Npc_NpcInteract
    {
        public class request : Sproto.SprotoTypeBase
        {
            private static int max_field_count = 2;
			
            public request() : base(max_field_count)
            {
            }

            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
					case 0:
					{
						npcId = this.deserialize.read_integer();
						break;							
					}
					case 1:
					{
						// The nested struct arrives with its own has_field state, so a handler
						// must check npcArg's Has properties, not just HasNpcArg, to know which
						// arguments were sent.
						npcArg = this.deserialize.read_obj<NpcInteractArgInfo>();
						break;							
					}
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
			
            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                if (has_field.has_field(0))
                {
                    this.serialize.write_integer(npcId,0);
                }
                if (has_field.has_field(1))
                {
                    // npcArg is written as a single nested field under tag 1; inside it, only the
                    // arguments set on that NpcInteractArgInfo appear, per its own encode.
                    this.serialize.write_obj(npcArg,1);
                }
                return this.serialize.close();
            }

            private long _npcId;
            public long npcId
            {
                get{ return _npcId; }
                set 
                { 
                    _npcId = value;
                    this.has_field.set_field(0,true);
                }
            }
            public bool HasNpcId
            {
                get 
                { 
                    return this.has_field.has_field(0); 
                }
            }
            /// <summary>
            /// Null until assigned; assigning a struct with no arguments set still marks tag 1
            /// present.
            /// </summary>
            private NpcInteractArgInfo _npcArg;
            public NpcInteractArgInfo npcArg
            {
                get{ return _npcArg; }
                set 
                { 
                    _npcArg = value;
                    this.has_field.set_field(1,true);
                }
            }
            public bool HasNpcArg
            {
                get 
                { 
                    return this.has_field.has_field(1); 
                }
            }
        }


        public class response : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// The response has no fields, so it carries no result data; its encode writes an empty
            /// message and its decode skips every tag.
            /// </summary>
            private static int max_field_count = 0;
			
            public response() : base(max_field_count)
            {
            }

            public response(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
			
            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                return this.serialize.close();
            }
        }
    }
}
