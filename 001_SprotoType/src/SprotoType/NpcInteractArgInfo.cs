/*
 * Holds sixteen optional arguments, tags 0 through 15, that travel together as one nested struct:
 * thirteen longs, two booleans and petIndexList, a list of longs at tag 15. Each property setter
 * stores the value and marks its tag in has_field. A sender therefore fills only the arguments a
 * given interaction needs, and encode writes just those, in ascending tag order. Decoding runs in
 * the buffer constructor, reading tags until read_tag returns -1 and routing each one to its
 * property. Tags outside 0 to 15 are skipped.
 */
namespace SprotoType
{
    using Sproto;
    using System.Collections.Generic; 

    public class NpcInteractArgInfo : Sproto.SprotoTypeBase
    {
        /// <summary>
        /// Sixteen fields, tags 0 to 15. Each setter's has_field index equals its tag, which is
        /// what lets encode test presence by tag number.
        /// </summary>
        private static int max_field_count = 16;
		
        public NpcInteractArgInfo() : base(max_field_count)
        {
        }

        public NpcInteractArgInfo(byte[] buffer) : base(max_field_count, buffer)
        {
            // Decoding in the constructor populates every field present in the buffer before it
            // returns.
            this.decode();
        }

        protected override void decode()
        {
            int tag = -1;
            // Tags arrive one per iteration and are matched in the switch. The input need not
            // contain every tag; fields it omits keep their defaults, with their Has flags false.
            while (-1 != (tag = this.deserialize.read_tag()))
            {
                switch (tag)
                {
				case 0:
				{
					// scriptId is the first tag. If the input repeats tag 0, the later value
					// replaces the earlier one through the setter.
					scriptId = this.deserialize.read_integer();
					break;							
				}
				case 1:
				{
					itemShopIndex = this.deserialize.read_integer();
					break;							
				}
				case 2:
				{
					itemBuyCount = this.deserialize.read_integer();
					break;							
				}
				case 3:
				{
					taskId = this.deserialize.read_integer();
					break;							
				}
				case 4:
				{
					skillId = this.deserialize.read_integer();
					break;							
				}
				case 5:
				{
					petIndex = this.deserialize.read_integer();
					break;							
				}
				case 6:
				{
					// selectIndex is read like any other integer; no range is checked here, so any
					// 64-bit value is accepted.
					selectIndex = this.deserialize.read_integer();
					break;							
				}
				case 7:
				{
					// Booleans use read_boolean, while every other scalar in this struct is read
					// as a 64-bit integer.
					isPetNpc = this.deserialize.read_boolean();
					break;							
				}
				case 8:
				{
					itemIndex = this.deserialize.read_integer();
					break;							
				}
				case 9:
				{
					answerId = this.deserialize.read_integer();
					break;							
				}
				case 10:
				{
					result = this.deserialize.read_integer();
					break;							
				}
				case 11:
				{
					IsnotNpc = this.deserialize.read_boolean();
					break;							
				}
				case 12:
				{
					// npcExtraType and npcExtraId, at tags 12 and 13, are read independently, so
					// one can be present without the other.
					npcExtraType = this.deserialize.read_integer();
					break;							
				}
				case 13:
				{
					npcExtraId = this.deserialize.read_integer();
					break;							
				}
				case 14:
				{
					canSeeRid = this.deserialize.read_integer();
					break;							
				}
				case 15:
				{
					// The only list field: read_integer_list yields a List<long>, assigned through
					// petIndexList so tag 15 is marked present.
					petIndexList = this.deserialize.read_integer_list();
					break;							
				}
                    default:
                        // An unknown tag's data is consumed and discarded, so the next read_tag
                        // starts at the following field.
                        this.deserialize.read_unknow_data();
                        break;
                }
            }
        }
		
        public override int encode(Sproto.SprotoStream stream)
        {
            this.serialize.open(stream);
            // Example: setting only scriptId = 3 and selectIndex = 1 produces a message holding
            // tags 0 and 6; the other fourteen checks fail and write nothing.
            if (has_field.has_field(0))
            {
                this.serialize.write_integer(scriptId,0);
            }
            if (has_field.has_field(1))
            {
                this.serialize.write_integer(itemShopIndex,1);
            }
            if (has_field.has_field(2))
            {
                this.serialize.write_integer(itemBuyCount,2);
            }
            if (has_field.has_field(3))
            {
                this.serialize.write_integer(taskId,3);
            }
            if (has_field.has_field(4))
            {
                this.serialize.write_integer(skillId,4);
            }
            if (has_field.has_field(5))
            {
                this.serialize.write_integer(petIndex,5);
            }
            if (has_field.has_field(6))
            {
                this.serialize.write_integer(selectIndex,6);
            }
            // isPetNpc is a boolean, so it goes through write_boolean at tag 7, the same tag
            // decode reads with read_boolean.
            if (has_field.has_field(7))
            {
                this.serialize.write_boolean(isPetNpc,7);
            }
            if (has_field.has_field(8))
            {
                this.serialize.write_integer(itemIndex,8);
            }
            if (has_field.has_field(9))
            {
                this.serialize.write_integer(answerId,9);
            }
            if (has_field.has_field(10))
            {
                this.serialize.write_integer(result,10);
            }
            if (has_field.has_field(11))
            {
                this.serialize.write_boolean(IsnotNpc,11);
            }
            if (has_field.has_field(12))
            {
                this.serialize.write_integer(npcExtraType,12);
            }
            if (has_field.has_field(13))
            {
                this.serialize.write_integer(npcExtraId,13);
            }
            if (has_field.has_field(14))
            {
                this.serialize.write_integer(canSeeRid,14);
            }
            // Tag 15 hands the whole petIndexList to the serializer as one field, matching
            // read_integer_list in decode.
            if (has_field.has_field(15))
            {
                this.serialize.write_integer(petIndexList,15);
            }
            // Fields are written in the order of the checks above, which is ascending tag order
            // from 0 to 15.
            return this.serialize.close();
        }

        /// <summary>
        /// Backing fields start at their defaults: 0 for longs, false for bools and null for the
        /// list.
        /// </summary>
        private long _scriptId;
        public long scriptId
        {
            get{ return _scriptId; }
            set 
            { 
                _scriptId = value;
                // Presence is marked in the setter, not the getter, so reading a property never
                // changes what encode will write.
                this.has_field.set_field(0,true);
            }
        }
        public bool HasScriptId
        {
            get 
            { 
                // Each Has property reads the same presence bit its setter writes; here that is
                // bit 0, for scriptId.
                return this.has_field.has_field(0); 
            }
        }
        private long _itemShopIndex;
        public long itemShopIndex
        {
            get{ return _itemShopIndex; }
            set 
            { 
                _itemShopIndex = value;
                this.has_field.set_field(1,true);
            }
        }
        public bool HasItemShopIndex
        {
            get 
            { 
                return this.has_field.has_field(1); 
            }
        }
        private long _itemBuyCount;
        public long itemBuyCount
        {
            get{ return _itemBuyCount; }
            set 
            { 
                _itemBuyCount = value;
                this.has_field.set_field(2,true);
            }
        }
        public bool HasItemBuyCount
        {
            get 
            { 
                return this.has_field.has_field(2); 
            }
        }
        private long _taskId;
        public long taskId
        {
            get{ return _taskId; }
            set 
            { 
                _taskId = value;
                this.has_field.set_field(3,true);
            }
        }
        public bool HasTaskId
        {
            get 
            { 
                return this.has_field.has_field(3); 
            }
        }
        private long _skillId;
        public long skillId
        {
            get{ return _skillId; }
            set 
            { 
                _skillId = value;
                this.has_field.set_field(4,true);
            }
        }
        public bool HasSkillId
        {
            get 
            { 
                return this.has_field.has_field(4); 
            }
        }
        private long _petIndex;
        public long petIndex
        {
            get{ return _petIndex; }
            set 
            { 
                _petIndex = value;
                this.has_field.set_field(5,true);
            }
        }
        public bool HasPetIndex
        {
            get 
            { 
                return this.has_field.has_field(5); 
            }
        }
        private long _selectIndex;
        public long selectIndex
        {
            get{ return _selectIndex; }
            set 
            { 
                _selectIndex = value;
                this.has_field.set_field(6,true);
            }
        }
        public bool HasSelectIndex
        {
            get 
            { 
                return this.has_field.has_field(6); 
            }
        }
        /// <summary>
        /// Assigning false still marks tag 7 present, so an explicit false is sent rather than
        /// omitted.
        /// </summary>
        private bool _isPetNpc;
        public bool isPetNpc
        {
            get{ return _isPetNpc; }
            set 
            { 
                _isPetNpc = value;
                this.has_field.set_field(7,true);
            }
        }
        public bool HasIsPetNpc
        {
            get 
            { 
                return this.has_field.has_field(7); 
            }
        }
        private long _itemIndex;
        public long itemIndex
        {
            get{ return _itemIndex; }
            set 
            { 
                _itemIndex = value;
                this.has_field.set_field(8,true);
            }
        }
        public bool HasItemIndex
        {
            get 
            { 
                return this.has_field.has_field(8); 
            }
        }
        private long _answerId;
        public long answerId
        {
            get{ return _answerId; }
            set 
            { 
                _answerId = value;
                this.has_field.set_field(9,true);
            }
        }
        public bool HasAnswerId
        {
            get 
            { 
                return this.has_field.has_field(9); 
            }
        }
        private long _result;
        public long result
        {
            get{ return _result; }
            set 
            { 
                _result = value;
                this.has_field.set_field(10,true);
            }
        }
        public bool HasResult
        {
            get 
            { 
                return this.has_field.has_field(10); 
            }
        }
        /// <summary>
        /// IsnotNpc, at tag 11, is a separate flag from isPetNpc at tag 7; each has its own
        /// presence bit and can be sent without the other.
        /// </summary>
        private bool _IsnotNpc;
        public bool IsnotNpc
        {
            get{ return _IsnotNpc; }
            set 
            { 
                _IsnotNpc = value;
                this.has_field.set_field(11,true);
            }
        }
        public bool HasIsnotNpc
        {
            get 
            { 
                return this.has_field.has_field(11); 
            }
        }
        private long _npcExtraType;
        public long npcExtraType
        {
            get{ return _npcExtraType; }
            set 
            { 
                _npcExtraType = value;
                this.has_field.set_field(12,true);
            }
        }
        public bool HasNpcExtraType
        {
            get 
            { 
                return this.has_field.has_field(12); 
            }
        }
        private long _npcExtraId;
        public long npcExtraId
        {
            get{ return _npcExtraId; }
            set 
            { 
                _npcExtraId = value;
                this.has_field.set_field(13,true);
            }
        }
        public bool HasNpcExtraId
        {
            get 
            { 
                return this.has_field.has_field(13); 
            }
        }
        /// <summary>
        /// canSeeRid, at tag 14, follows the same pattern: it defaults to 0 and is present only
        /// once assigned or decoded.
        /// </summary>
        private long _canSeeRid;
        public long canSeeRid
        {
            get{ return _canSeeRid; }
            set 
            { 
                _canSeeRid = value;
                this.has_field.set_field(14,true);
            }
        }
        public bool HasCanSeeRid
        {
            get 
            { 
                return this.has_field.has_field(14); 
            }
        }
        /// <summary>
        /// Null until assigned or decoded. An assigned empty list still counts as present and is
        /// handed to the serializer.
        /// </summary>
        private System.Collections.Generic.List<long> _petIndexList;
        public System.Collections.Generic.List<long> petIndexList
        {
            get{ return _petIndexList; }
            set 
            { 
                _petIndexList = value;
                this.has_field.set_field(15,true);
            }
        }
        public bool HasPetIndexList
        {
            get 
            { 
                return this.has_field.has_field(15); 
            }
        }
    }
}
