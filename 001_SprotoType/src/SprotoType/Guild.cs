/*
 * Defines guild protocol messages on top of Sproto. Each outer class groups a nested request and,
 * for some operations, a response, and all of them derive from Sproto.SprotoTypeBase. Each message
 * keeps its values in private fields behind properties, and every setter also flags that field's
 * tag in the inherited has_field record. The byte-array constructor passes the buffer to the base
 * and then runs decode. decode pulls tags from the inherited deserializer, sends each known tag to
 * its property setter and skips unknown ones. encode opens the inherited serializer on the
 * caller's stream, writes only the flagged fields in ascending tag order, and returns what close
 * yields.
 */
using System.Collections.Generic;

namespace SprotoType
{
	/*协议定义*/
	public class Guild_GetGuildInfo
	{
		public Guild_GetGuildInfo()
        {
        }

		/// <summary>
		/// Request with no fields. decode can only skip incoming tags, and encode emits a message
		/// with nothing between open and close.
		/// </summary>
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Passed to the base constructor in both constructors; it equals the number of field
			/// tags this type defines, which is zero here.
			/// </summary>
			static int max_field_count = 0;
            public request() : base(max_field_count) {
			}

			/// <summary>
			/// Decoding constructor. The base receives the buffer before decode runs, and decode
			/// reads through the inherited deserializer, so the object is populated by the time
			/// construction returns.
			/// </summary>
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			protected override void decode() {
				int tag = -1;
				// read_tag returns -1 once no fields remain, which ends the loop. With no known
				// tags, every field read here goes to the default branch.
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						default:
							// Consumes and discards the data of any tag this type does not know,
							// so a sender with extra fields still decodes. The skipped data is not
							// kept, so re-encoding this object drops it.
							deserialize.read_unknow_data ();
							break;
					}
				}
			}

			/// <summary>
			/// Opens the serializer on the caller's stream and closes it at once, so the encoded
			/// body carries no fields; the int from close is the result.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream) {
				serialize.open (stream);
                return serialize.close ();
			}
        }
    }
	/// <summary>
	/// Same shape as Guild_GetGuildInfo: one request type with no fields and no response type.
	/// </summary>
	public class Guild_GuildExit
	{
		public Guild_GuildExit()
        {
        }

		/// <summary>
		/// Fieldless request; decode only drains unknown tags and encode writes an empty body.
		/// </summary>
		public class request : Sproto.SprotoTypeBase {
			static int max_field_count = 0;
            public request() : base(max_field_count) {
			}

			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						default:
							deserialize.read_unknow_data ();
							break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream) {
				serialize.open (stream);
                return serialize.close ();
			}
        }
    }
	/// <summary>
	/// Guild snapshot carried as a single request type with 18 tagged fields. The fields mix
	/// integers, strings, a bool, nested object lists, an integer list and a map of apply entries.
	/// </summary>
	public class Guild_GuildInfo
	{
		public Guild_GuildInfo()
        {
        }

		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// 18 matches tags 0 through 17. Adding a field means raising this count and using one
			/// new tag number consistently in the setter, the Has property, the decode case and the
			/// encode branch.
			/// </summary>
			static int max_field_count = 18;
            public request() : base(max_field_count) {
			}

			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			/// <summary>
			/// Backing fields keep C# defaults (0, null, false) until assigned. Presence is tracked
			/// separately in has_field, so a zero here means nothing without the matching Has
			/// property.
			/// </summary>
			private long _guildId;
			private string _guildName;
			private string _guildLeader;
			private long _guildLevel;
			private long _guildCreateTime;
			private long _guildSprite;
			private long _guildSchedule;
			private long _guildIcon;
			private long _guildMemberCount;
			private string _guildDeclar;
			private List<GuildEventInfo> _guildEventInfos;
			private Dictionary<long,GuildApplyInfo> _guildApplyList;
			private bool _guildAutoRecive;
			private long _guildMonor;
			private long _guildMaxMember;
			private long _guildActivePoint;
			private List<GuildBuildInfo> _guildBuildInfos;
			private List<long> _guildMonorList;
			/// <summary>
			/// Each setter flags its tag before storing the value. Assigning a default such as 0,
			/// false or null therefore still marks the field as present, and encode will write it.
			/// </summary>
			public long guildId {
				get { return _guildId; }
				set {
					has_field.set_field(0 , true);
					_guildId = value; }
			}
			/// <summary>
			/// True once tag 0 has been set by a caller or by decode, regardless of whether guildId
			/// is nonzero.
			/// </summary>
			public bool HasGuildId {
				get { return has_field.has_field(0); }
			}
			/// <summary>
			/// String field at tag 1, written with write_string and read with read_string. Tags 2
			/// and 9 follow the same pattern.
			/// </summary>
			public string guildName {
				get { return _guildName; }
				set {
					has_field.set_field(1 , true);
					_guildName = value; }
			}
			public bool HasGuildName {
				get { return has_field.has_field(1); }
			}
			public string guildLeader {
				get { return _guildLeader; }
				set {
					has_field.set_field(2 , true);
					_guildLeader = value; }
			}
			public bool HasGuildLeader {
				get { return has_field.has_field(2); }
			}
			public long guildLevel {
				get { return _guildLevel; }
				set {
					has_field.set_field(3 , true);
					_guildLevel = value; }
			}
			public bool HasGuildLevel {
				get { return has_field.has_field(3); }
			}
			public long guildCreateTime {
				get { return _guildCreateTime; }
				set {
					has_field.set_field(4 , true);
					_guildCreateTime = value; }
			}
			public bool HasGuildCreateTime {
				get { return has_field.has_field(4); }
			}
			public long guildSprite {
				get { return _guildSprite; }
				set {
					has_field.set_field(5 , true);
					_guildSprite = value; }
			}
			public bool HasGuildSprite {
				get { return has_field.has_field(5); }
			}
			public long guildSchedule {
				get { return _guildSchedule; }
				set {
					has_field.set_field(6 , true);
					_guildSchedule = value; }
			}
			public bool HasGuildSchedule {
				get { return has_field.has_field(6); }
			}
			public long guildIcon {
				get { return _guildIcon; }
				set {
					has_field.set_field(7 , true);
					_guildIcon = value; }
			}
			public bool HasGuildIcon {
				get { return has_field.has_field(7); }
			}
			public long guildMemberCount {
				get { return _guildMemberCount; }
				set {
					has_field.set_field(8 , true);
					_guildMemberCount = value; }
			}
			public bool HasGuildMemberCount {
				get { return has_field.has_field(8); }
			}
			public string guildDeclar {
				get { return _guildDeclar; }
				set {
					has_field.set_field(9 , true);
					_guildDeclar = value; }
			}
			public bool HasGuildDeclar {
				get { return has_field.has_field(9); }
			}
			/// <summary>
			/// The setter stores the list reference as given, so later changes to that same list
			/// are what encode sees.
			/// </summary>
			public List<GuildEventInfo> guildEventInfos {
				get { return _guildEventInfos; }
				set {
					has_field.set_field(10 , true);
					_guildEventInfos = value; }
			}
			public bool HasGuildEventInfos {
				get { return has_field.has_field(10); }
			}
			/// <summary>
			/// Apply entries keyed by long; on decode the key of each entry is taken from its
			/// applyRid.
			/// </summary>
			public Dictionary<long,GuildApplyInfo> guildApplyList {
				get { return _guildApplyList; }
				set {
					has_field.set_field(11 , true);
					_guildApplyList = value; }
			}
			public bool HasGuildApplyList {
				get { return has_field.has_field(11); }
			}
			/// <summary>
			/// Bool at tag 12; assigning false still counts as present once set.
			/// </summary>
			public bool guildAutoRecive {
				get { return _guildAutoRecive; }
				set {
					has_field.set_field(12 , true);
					_guildAutoRecive = value; }
			}
			public bool HasGuildAutoRecive {
				get { return has_field.has_field(12); }
			}
			public long guildMonor {
				get { return _guildMonor; }
				set {
					has_field.set_field(13 , true);
					_guildMonor = value; }
			}
			public bool HasGuildMonor {
				get { return has_field.has_field(13); }
			}
			public long guildMaxMember {
				get { return _guildMaxMember; }
				set {
					has_field.set_field(14 , true);
					_guildMaxMember = value; }
			}
			public bool HasGuildMaxMember {
				get { return has_field.has_field(14); }
			}
			public long guildActivePoint {
				get { return _guildActivePoint; }
				set {
					has_field.set_field(15 , true);
					_guildActivePoint = value; }
			}
			public bool HasGuildActivePoint {
				get { return has_field.has_field(15); }
			}
			public List<GuildBuildInfo> guildBuildInfos {
				get { return _guildBuildInfos; }
				set {
					has_field.set_field(16 , true);
					_guildBuildInfos = value; }
			}
			public bool HasGuildBuildInfos {
				get { return has_field.has_field(16); }
			}
			/// <summary>
			/// Integer list at tag 17, read with read_integer_list and written through the list
			/// overload of write_integer.
			/// </summary>
			public List<long> guildMonorList {
				get { return _guildMonorList; }
				set {
					has_field.set_field(17 , true);
					_guildMonorList = value; }
			}
			public bool HasGuildMonorList {
				get { return has_field.has_field(17); }
			}
			/// <summary>
			/// Every case assigns through its property, so decode sets the same has_field flags a
			/// caller would. A decoded message therefore re-encodes exactly the known tags it
			/// received.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				// Example: a buffer holding only tags 0 and 1 runs case 0, then case 1, then
				// read_tag returns -1. HasGuildLevel stays false and guildLevel stays 0.
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						case 0:
							guildId = deserialize.read_integer ();
						break;
						case 1:
							guildName = deserialize.read_string ();
						break;
						case 2:
							guildLeader = deserialize.read_string ();
						break;
						case 3:
							guildLevel = deserialize.read_integer ();
						break;
						case 4:
							guildCreateTime = deserialize.read_integer ();
						break;
						case 5:
							guildSprite = deserialize.read_integer ();
						break;
						case 6:
							guildSchedule = deserialize.read_integer ();
						break;
						case 7:
							guildIcon = deserialize.read_integer ();
						break;
						case 8:
							guildMemberCount = deserialize.read_integer ();
						break;
						case 9:
							guildDeclar = deserialize.read_string ();
						break;
						case 10:
							// If tag 10 never arrives, guildEventInfos stays null and
							// HasGuildEventInfos stays false, so callers must check before
							// iterating.
							guildEventInfos = deserialize.read_obj_list<GuildEventInfo>();
						break;
						case 11:
							// The lambda gives each decoded GuildApplyInfo its applyRid as the
							// dictionary key, so keys on the receiving side always come from the
							// entries themselves.
							guildApplyList = deserialize.read_map<long,GuildApplyInfo>((GuildApplyInfo v) => { return v.applyRid; });
						break;
						case 12:
							guildAutoRecive = deserialize.read_boolean ();
						break;
						case 13:
							guildMonor = deserialize.read_integer ();
						break;
						case 14:
							guildMaxMember = deserialize.read_integer ();
						break;
						case 15:
							guildActivePoint = deserialize.read_integer ();
						break;
						case 16:
							guildBuildInfos = deserialize.read_obj_list<GuildBuildInfo>();
						break;
						case 17:
							// Integer list; like the other reference-typed fields, it stays null
							// when tag 17 is absent.
							guildMonorList = deserialize.read_integer_list ();
						break;
						default:
							deserialize.read_unknow_data ();
							break;
					}
				}
			}

			/// <summary>
			/// Writes only flagged fields, in ascending tag order 0 to 17, using the same numbers
			/// decode switches on. For example, with only guildId and guildName set, just tags 0
			/// and 1 are written.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream) {
				serialize.open (stream);
                if (has_field.has_field (0)) {
                    serialize.write_integer(guildId , 0);
                }
                if (has_field.has_field (1)) {
                    serialize.write_string(guildName, 1);
                }
                if (has_field.has_field (2)) {
                    serialize.write_string(guildLeader, 2);
                }
                if (has_field.has_field (3)) {
                    serialize.write_integer(guildLevel , 3);
                }
                if (has_field.has_field (4)) {
                    serialize.write_integer(guildCreateTime , 4);
                }
                if (has_field.has_field (5)) {
                    serialize.write_integer(guildSprite , 5);
                }
                if (has_field.has_field (6)) {
                    serialize.write_integer(guildSchedule , 6);
                }
                if (has_field.has_field (7)) {
                    serialize.write_integer(guildIcon , 7);
                }
                if (has_field.has_field (8)) {
                    serialize.write_integer(guildMemberCount , 8);
                }
                if (has_field.has_field (9)) {
                    serialize.write_string(guildDeclar, 9);
                }
                if (has_field.has_field(10)) {
                    // Writes the list of nested event objects under tag 10; decode reads them back
                    // with read_obj_list.
                    serialize.write_obj<GuildEventInfo>(guildEventInfos , 10);
                }
                if (has_field.has_field(11)) {
                    // The dictionary overload of write_obj writes the apply entries under tag 11.
                    // Because the shown decode keys entries by applyRid, the keys a sender uses
                    // should agree with each entry's applyRid.
                    serialize.write_obj<long,GuildApplyInfo>(guildApplyList , 11);
                }
                if (has_field.has_field (12)) {
                    serialize.write_boolean(guildAutoRecive , 12);
                }
                if (has_field.has_field (13)) {
                    serialize.write_integer(guildMonor , 13);
                }
                if (has_field.has_field (14)) {
                    serialize.write_integer(guildMaxMember , 14);
                }
                if (has_field.has_field (15)) {
                    serialize.write_integer(guildActivePoint , 15);
                }
                if(has_field.has_field(16)) {
                    serialize.write_obj<GuildBuildInfo>(guildBuildInfos , 16);
                }
                if(has_field.has_field(17)) {
                    // The list overload of write_integer writes the whole guildMonorList under tag
                    // 17.
                    serialize.write_integer(guildMonorList , 17);
                }
                // The int from close is what encode hands back to the caller.
                return serialize.close ();
			}
        }
    }
	/// <summary>
	/// One request type naming a guild member by rid in tag 0, with no response type.
	/// </summary>
	public class Guild_GuildKick
	{
		public Guild_GuildKick()
        {
        }

		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// One field, tag 0.
			/// </summary>
			static int max_field_count = 1;
            public request() : base(max_field_count) {
			}

			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			private long _guildMemberRid;
			public long guildMemberRid {
				get { return _guildMemberRid; }
				set {
					has_field.set_field(0 , true);
					_guildMemberRid = value; }
			}
			public bool HasGuildMemberRid {
				get { return has_field.has_field(0); }
			}
			/// <summary>
			/// Tag 0 is read as an integer into guildMemberRid; any other tag is skipped.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						case 0:
							guildMemberRid = deserialize.read_integer ();
						break;
						default:
							deserialize.read_unknow_data ();
							break;
					}
				}
			}

			/// <summary>
			/// If guildMemberRid was never assigned, nothing is written, and the receiver sees
			/// HasGuildMemberRid false and a value of 0.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream) {
				serialize.open (stream);
                if (has_field.has_field (0)) {
                    serialize.write_integer(guildMemberRid , 0);
                }
                return serialize.close ();
			}
        }
    }
	/// <summary>
	/// Paged guild listing: the request carries the wanted page, and the response returns entries
	/// together with curPage and allPage.
	/// </summary>
	public class Guild_GuildList
	{
		public Guild_GuildList()
        {
        }

		public class request : Sproto.SprotoTypeBase {
			static int max_field_count = 1;
            public request() : base(max_field_count) {
			}

			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			/// <summary>
			/// Page number at tag 0. Its meaning, such as the starting index, is set by whoever
			/// handles the request, not by this type.
			/// </summary>
			private long _page;
			public long page {
				get { return _page; }
				set {
					has_field.set_field(0 , true);
					_page = value; }
			}
			public bool HasPage {
				get { return has_field.has_field(0); }
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						case 0:
							page = deserialize.read_integer ();
						break;
						default:
							deserialize.read_unknow_data ();
							break;
					}
				}
			}

			/// <summary>
			/// Example: after page = 2, only tag 0 is written; an untouched request encodes with no
			/// fields.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream) {
				serialize.open (stream);
                if (has_field.has_field (0)) {
                    serialize.write_integer(page , 0);
                }
                return serialize.close ();
			}
        }
		/// <summary>
		/// Response with three fields: the guild entries at tag 0 and two page counters at tags 1
		/// and 2.
		/// </summary>
		public class response : Sproto.SprotoTypeBase {
			static int max_field_count = 3;
            public response() : base(max_field_count) {
			}

			public response(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			/// <summary>
			/// Entries for the current page; it stays null when tag 0 is absent on decode.
			/// </summary>
			private List<GuildSimpleInfo> _guildLists;
			private long _curPage;
			private long _allPage;
			public List<GuildSimpleInfo> guildLists {
				get { return _guildLists; }
				set {
					has_field.set_field(0 , true);
					_guildLists = value; }
			}
			public bool HasGuildLists {
				get { return has_field.has_field(0); }
			}
			public long curPage {
				get { return _curPage; }
				set {
					has_field.set_field(1 , true);
					_curPage = value; }
			}
			public bool HasCurPage {
				get { return has_field.has_field(1); }
			}
			public long allPage {
				get { return _allPage; }
				set {
					has_field.set_field(2 , true);
					_allPage = value; }
			}
			public bool HasAllPage {
				get { return has_field.has_field(2); }
			}
			/// <summary>
			/// Tags 0, 1 and 2 map to guildLists, curPage and allPage; anything else is consumed
			/// and dropped.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						case 0:
							// read_obj_list builds the nested GuildSimpleInfo entries into a list
							// that the setter stores and flags.
							guildLists = deserialize.read_obj_list<GuildSimpleInfo>();
						break;
						case 1:
							curPage = deserialize.read_integer ();
						break;
						case 2:
							allPage = deserialize.read_integer ();
						break;
						default:
							deserialize.read_unknow_data ();
							break;
					}
				}
			}

			/// <summary>
			/// Tag order 0, 1, 2 matches the property indices used in the setters and in decode.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream) {
				serialize.open (stream);
                if(has_field.has_field(0)) {
                    serialize.write_obj<GuildSimpleInfo>(guildLists , 0);
                }
                if (has_field.has_field (1)) {
                    serialize.write_integer(curPage , 1);
                }
                if (has_field.has_field (2)) {
                    serialize.write_integer(allPage , 2);
                }
                return serialize.close ();
			}
        }
    }
	/// <summary>
	/// Member listing for a guild: the request names guildId, page and maxPage, and the response
	/// returns members plus page and maxPage.
	/// </summary>
	public class Guild_GuildMemberInfo
	{
		public Guild_GuildMemberInfo()
        {
        }

		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Three fields, tags 0 through 2.
			/// </summary>
			static int max_field_count = 3;
            public request() : base(max_field_count) {
			}

			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			private long _guildId;
			private long _page;
			private long _maxPage;
			public long guildId {
				get { return _guildId; }
				set {
					has_field.set_field(0 , true);
					_guildId = value; }
			}
			public bool HasGuildId {
				get { return has_field.has_field(0); }
			}
			public long page {
				get { return _page; }
				set {
					has_field.set_field(1 , true);
					_page = value; }
			}
			public bool HasPage {
				get { return has_field.has_field(1); }
			}
			public long maxPage {
				get { return _maxPage; }
				set {
					has_field.set_field(2 , true);
					_maxPage = value; }
			}
			public bool HasMaxPage {
				get { return has_field.has_field(2); }
			}
			/// <summary>
			/// Each integer tag is routed to its setter, so decoded values are flagged exactly like
			/// caller-set ones.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						case 0:
							guildId = deserialize.read_integer ();
						break;
						case 1:
							page = deserialize.read_integer ();
						break;
						case 2:
							maxPage = deserialize.read_integer ();
						break;
						default:
							deserialize.read_unknow_data ();
							break;
					}
				}
			}

			/// <summary>
			/// Any of the three fields left unset is omitted from the output rather than sent as 0.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream) {
				serialize.open (stream);
                if (has_field.has_field (0)) {
                    serialize.write_integer(guildId , 0);
                }
                if (has_field.has_field (1)) {
                    serialize.write_integer(page , 1);
                }
                if (has_field.has_field (2)) {
                    serialize.write_integer(maxPage , 2);
                }
                return serialize.close ();
			}
        }
		/// <summary>
		/// Response mirrors the request's page and maxPage tags (1 and 2) and adds the member list
		/// at tag 0.
		/// </summary>
		public class response : Sproto.SprotoTypeBase {
			static int max_field_count = 3;
            public response() : base(max_field_count) {
			}

			public response(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			/// <summary>
			/// Members for the returned page; null until tag 0 is decoded or assigned.
			/// </summary>
			private List<GuildMemberInfo> _guildMemberInfos;
			private long _page;
			private long _maxPage;
			public List<GuildMemberInfo> guildMemberInfos {
				get { return _guildMemberInfos; }
				set {
					has_field.set_field(0 , true);
					_guildMemberInfos = value; }
			}
			public bool HasGuildMemberInfos {
				get { return has_field.has_field(0); }
			}
			public long page {
				get { return _page; }
				set {
					has_field.set_field(1 , true);
					_page = value; }
			}
			public bool HasPage {
				get { return has_field.has_field(1); }
			}
			public long maxPage {
				get { return _maxPage; }
				set {
					has_field.set_field(2 , true);
					_maxPage = value; }
			}
			public bool HasMaxPage {
				get { return has_field.has_field(2); }
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						case 0:
							// The nested GuildMemberInfo objects are read as a list and stored
							// through the flagging setter.
							guildMemberInfos = deserialize.read_obj_list<GuildMemberInfo>();
						break;
						case 1:
							page = deserialize.read_integer ();
						break;
						case 2:
							maxPage = deserialize.read_integer ();
						break;
						default:
							deserialize.read_unknow_data ();
							break;
					}
				}
			}

			/// <summary>
			/// Writes the member list first, then the two page counters, in ascending tag order.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream) {
				serialize.open (stream);
                if(has_field.has_field(0)) {
                    serialize.write_obj<GuildMemberInfo>(guildMemberInfos , 0);
                }
                if (has_field.has_field (1)) {
                    serialize.write_integer(page , 1);
                }
                if (has_field.has_field (2)) {
                    serialize.write_integer(maxPage , 2);
                }
                return serialize.close ();
			}
        }
    }
	/// <summary>
	/// Notification request carrying an operation code at tag 0 and a list of string arguments at
	/// tag 1, with no response type.
	/// </summary>
	public class Guild_GuildNotify
	{
		public Guild_GuildNotify()
        {
        }

		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Two fields, tags 0 and 1.
			/// </summary>
			static int max_field_count = 2;
            public request() : base(max_field_count) {
			}

			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			private long _operate;
			private List<string> _args;
			public long operate {
				get { return _operate; }
				set {
					has_field.set_field(0 , true);
					_operate = value; }
			}
			public bool HasOperate {
				get { return has_field.has_field(0); }
			}
			/// <summary>
			/// Argument list stored by reference. Its count and meaning depend on the operate value
			/// and are not checked here.
			/// </summary>
			public List<string> args {
				get { return _args; }
				set {
					has_field.set_field(1 , true);
					_args = value; }
			}
			public bool HasArgs {
				get { return has_field.has_field(1); }
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						case 0:
							operate = deserialize.read_integer ();
						break;
						case 1:
							// read_string_list reads the whole argument list for tag 1 in one
							// call.
							args = deserialize.read_string_list();
						break;
						default:
							deserialize.read_unknow_data ();
							break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream) {
				serialize.open (stream);
                if (has_field.has_field (0)) {
                    serialize.write_integer(operate , 0);
                }
                if (has_field.has_field (1)) {
                    // The List<string> overload of write_string writes all args under tag 1; the
                    // receiver reads them back with read_string_list.
                    serialize.write_string(args, 1);
                }
                return serialize.close ();
			}
        }
    }
	/// <summary>
	/// Promotion request naming a member by rid plus two flags, paired with an empty response.
	/// </summary>
	public class Guild_GuildPromotion
	{
		public Guild_GuildPromotion()
        {
        }

		public class request : Sproto.SprotoTypeBase {
			static int max_field_count = 3;
            public request() : base(max_field_count) {
			}

			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			private long _guildMemberRid;
			/// <summary>
			/// Both bool fields read false until set, so HasIsPromotion and HasIsChangeZz tell a
			/// real false from an absent field.
			/// </summary>
			private bool _isPromotion;
			private bool _isChangeZz;
			public long guildMemberRid {
				get { return _guildMemberRid; }
				set {
					has_field.set_field(0 , true);
					_guildMemberRid = value; }
			}
			public bool HasGuildMemberRid {
				get { return has_field.has_field(0); }
			}
			public bool isPromotion {
				get { return _isPromotion; }
				set {
					has_field.set_field(1 , true);
					_isPromotion = value; }
			}
			public bool HasIsPromotion {
				get { return has_field.has_field(1); }
			}
			public bool isChangeZz {
				get { return _isChangeZz; }
				set {
					has_field.set_field(2 , true);
					_isChangeZz = value; }
			}
			public bool HasIsChangeZz {
				get { return has_field.has_field(2); }
			}
			/// <summary>
			/// Tag 0 is read as an integer, and tags 1 and 2 as booleans.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						case 0:
							guildMemberRid = deserialize.read_integer ();
						break;
						case 1:
							isPromotion = deserialize.read_boolean ();
						break;
						case 2:
							isChangeZz = deserialize.read_boolean ();
						break;
						default:
							deserialize.read_unknow_data ();
							break;
					}
				}
			}

			/// <summary>
			/// Each bool is written only when flagged, so an untouched request sends just the
			/// fields a caller assigned.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream) {
				serialize.open (stream);
                if (has_field.has_field (0)) {
                    serialize.write_integer(guildMemberRid , 0);
                }
                if (has_field.has_field (1)) {
                    serialize.write_boolean(isPromotion , 1);
                }
                if (has_field.has_field (2)) {
                    serialize.write_boolean(isChangeZz , 2);
                }
                return serialize.close ();
			}
        }
		/// <summary>
		/// Empty response: decoding drains and ignores any tags, and encoding writes no fields.
		/// </summary>
		public class response : Sproto.SprotoTypeBase {
			static int max_field_count = 0;
            public response() : base(max_field_count) {
			}

			public response(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						default:
							deserialize.read_unknow_data ();
							break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream) {
				serialize.open (stream);
                return serialize.close ();
			}
        }
    }
	/// <summary>
	/// Invite request carrying the invited rid at tag 0, with no response type.
	/// </summary>
	public class Guild_InviteGuild
	{
		public Guild_InviteGuild()
        {
        }

		public class request : Sproto.SprotoTypeBase {
			static int max_field_count = 1;
            public request() : base(max_field_count) {
			}

			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			private long _inviteRid;
			public long inviteRid {
				get { return _inviteRid; }
				set {
					has_field.set_field(0 , true);
					_inviteRid = value; }
			}
			public bool HasInviteRid {
				get { return has_field.has_field(0); }
			}
			/// <summary>
			/// Only tag 0 is recognised; other tags are skipped.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						case 0:
							inviteRid = deserialize.read_integer ();
						break;
						default:
							deserialize.read_unknow_data ();
							break;
					}
				}
			}

			/// <summary>
			/// Writes inviteRid only if it was assigned or decoded.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream) {
				serialize.open (stream);
                if (has_field.has_field (0)) {
                    serialize.write_integer(inviteRid , 0);
                }
                return serialize.close ();
			}
        }
    }
	/// <summary>
	/// Answer to an invite: the inviter's rid at tag 0 and a bool result at tag 1.
	/// </summary>
	public class Guild_InviteGuildResponse
	{
		public Guild_InviteGuildResponse()
        {
        }

		public class request : Sproto.SprotoTypeBase {
			static int max_field_count = 2;
            public request() : base(max_field_count) {
			}

			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			private long _inviteRid;
			/// <summary>
			/// False by default, so HasResult is needed to tell a refusal from a missing field.
			/// </summary>
			private bool _result;
			public long inviteRid {
				get { return _inviteRid; }
				set {
					has_field.set_field(0 , true);
					_inviteRid = value; }
			}
			public bool HasInviteRid {
				get { return has_field.has_field(0); }
			}
			public bool result {
				get { return _result; }
				set {
					has_field.set_field(1 , true);
					_result = value; }
			}
			public bool HasResult {
				get { return has_field.has_field(1); }
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						case 0:
							inviteRid = deserialize.read_integer ();
						break;
						case 1:
							result = deserialize.read_boolean ();
						break;
						default:
							deserialize.read_unknow_data ();
							break;
					}
				}
			}

			/// <summary>
			/// Writes tag 0 and then tag 1, each only when flagged.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream) {
				serialize.open (stream);
                if (has_field.has_field (0)) {
                    serialize.write_integer(inviteRid , 0);
                }
                if (has_field.has_field (1)) {
                    serialize.write_boolean(result , 1);
                }
                return serialize.close ();
			}
        }
    }
	/// <summary>
	/// Build upgrade request with a single build type integer at tag 0, paired with an empty
	/// response.
	/// </summary>
	public class Guild_LevelUpBuild
	{
		public Guild_LevelUpBuild()
        {
        }

		public class request : Sproto.SprotoTypeBase {
			static int max_field_count = 1;
            public request() : base(max_field_count) {
			}

			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			private long _buildType;
			public long buildType {
				get { return _buildType; }
				set {
					has_field.set_field(0 , true);
					_buildType = value; }
			}
			public bool HasBuildType {
				get { return has_field.has_field(0); }
			}
			/// <summary>
			/// Reads buildType from tag 0; any other tag is discarded.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						case 0:
							buildType = deserialize.read_integer ();
						break;
						default:
							deserialize.read_unknow_data ();
							break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream) {
				serialize.open (stream);
                if (has_field.has_field (0)) {
                    serialize.write_integer(buildType , 0);
                }
                return serialize.close ();
			}
        }
		/// <summary>
		/// Fieldless response; its max_field_count of 0 leaves nothing to flag or write.
		/// </summary>
		public class response : Sproto.SprotoTypeBase {
			static int max_field_count = 0;
            public response() : base(max_field_count) {
			}

			public response(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						default:
							deserialize.read_unknow_data ();
							break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream) {
				serialize.open (stream);
                return serialize.close ();
			}
        }
    }
	/// <summary>
	/// Request with one integer type at tag 0, paired with an empty response.
	/// </summary>
	public class Guild_MakeRideInvite
	{
		public Guild_MakeRideInvite()
        {
        }

		public class request : Sproto.SprotoTypeBase {
			static int max_field_count = 1;
            public request() : base(max_field_count) {
			}

			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			private long _type;
			public long type {
				get { return _type; }
				set {
					has_field.set_field(0 , true);
					_type = value; }
			}
			public bool HasType {
				get { return has_field.has_field(0); }
			}
			/// <summary>
			/// Reads type from tag 0 and skips any other tag.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						case 0:
							type = deserialize.read_integer ();
						break;
						default:
							deserialize.read_unknow_data ();
							break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream) {
				serialize.open (stream);
                if (has_field.has_field (0)) {
                    serialize.write_integer(type , 0);
                }
                return serialize.close ();
			}
        }
		/// <summary>
		/// Empty response with the same structure as the other fieldless responses in this file.
		/// </summary>
		public class response : Sproto.SprotoTypeBase {
			static int max_field_count = 0;
            public response() : base(max_field_count) {
			}

			public response(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						default:
							deserialize.read_unknow_data ();
							break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream) {
				serialize.open (stream);
                return serialize.close ();
			}
        }
    }
	/// <summary>
	/// Request carrying a manorId at tag 0, paired with an empty response.
	/// </summary>
	public class Guild_ManorCallResponse
	{
		public Guild_ManorCallResponse()
        {
        }

		public class request : Sproto.SprotoTypeBase {
			static int max_field_count = 1;
            public request() : base(max_field_count) {
			}

			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			private long _manorId;
			public long manorId {
				get { return _manorId; }
				set {
					has_field.set_field(0 , true);
					_manorId = value; }
			}
			public bool HasManorId {
				get { return has_field.has_field(0); }
			}
			/// <summary>
			/// manorId is taken from tag 0; other tags are consumed without being stored.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						case 0:
							manorId = deserialize.read_integer ();
						break;
						default:
							deserialize.read_unknow_data ();
							break;
					}
				}
			}

			/// <summary>
			/// Omits manorId when it was never set, so the receiver sees HasManorId false.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream) {
				serialize.open (stream);
                if (has_field.has_field (0)) {
                    serialize.write_integer(manorId , 0);
                }
                return serialize.close ();
			}
        }
		/// <summary>
		/// Fieldless response: decode only skips tags, and encode returns the result of an
		/// immediate close.
		/// </summary>
		public class response : Sproto.SprotoTypeBase {
			static int max_field_count = 0;
            public response() : base(max_field_count) {
			}

			public response(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						default:
							deserialize.read_unknow_data ();
							break;
					}
				}
			}

			/// <summary>
			/// Open followed directly by close yields a body with no fields.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream) {
				serialize.open (stream);
                return serialize.close ();
			}
        }
    }
}
