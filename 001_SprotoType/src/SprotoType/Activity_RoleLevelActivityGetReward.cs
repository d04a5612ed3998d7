/*
 * Defines the messages for claiming a growth-fund reward. The request sends a reward id, and the
 * response returns a success flag together with the reward id. Both classes use the same scheme:
 * setters mark a presence bit, encode writes only the marked fields in tag order, and decode
 * restores fields through the setters and skips tags it does not know.
 */
namespace SprotoType
{
	//活动—成长基金：领取奖励
	public class Activity_RoleLevelActivityGetReward
	{
		//活动—成长基金：领取奖励
		public class request: Sproto.SprotoTypeBase
		{
			/// <summary>
			/// One slot, because the request has only tag 0.
			/// </summary>
			private static int max_field_count = 1;	

			//奖励id
			private long _rewardId;			
			public long rewardId {
				get{ return _rewardId; }
				set {
					// Setting rewardId, even to 0, is what makes encode send it; a request built
					// without setting it goes out empty.
					has_field.set_field(0,true);
					_rewardId = value;
				}
			}
			public bool HasRewardId {
				get{ return has_field.has_field (0); }
			}			
			public request() : base(max_field_count)
			{
			}
			/// <summary>
			/// Fills the request from the received bytes at once through decode.
			/// </summary>
			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				decode ();
			}
			protected override void decode ()
			{
				int tag = -1;
				// Any tag other than 0 is skipped, so the reward id is the only value taken from
				// the stream.
				while(-1 != (tag = deserialize.read_tag()))
				{
					switch(tag)
					{
					case 0:
						rewardId = deserialize.read_integer();
						break;
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}
			public override int encode (Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (this.rewardId, 0);
				}
				return this.serialize.close ();
			}
		}

		//活动—成长基金：领取奖励
		public class response: Sproto.SprotoTypeBase
		{
			private static int max_field_count = 2;	

			//是否领取
			private bool _isOK;			
			public bool isOK {
				get{ return _isOK; }
				set {
					// isOK sits at tag 0 here, while in the request tag 0 is the reward id; the
					// two classes number their fields independently.
					has_field.set_field(0,true);
					_isOK = value;
				}
			}
			public bool HasIsOK {
				get{ return has_field.has_field (0); }
			}			
			//奖励id
			private long _rewardId;			
			public long rewardId {
				get{ return _rewardId; }
				set {
					// rewardId is tag 1 in the response but tag 0 in the request, so the two index
					// values must not be swapped when editing either class.
					has_field.set_field(1,true);
					_rewardId = value;
				}
			}
			public bool HasRewardId {
				get{ return has_field.has_field (1); }
			}			
			public response() : base(max_field_count)
			{
			}
			public response(byte[] buffer) : base(max_field_count, buffer)
			{
				decode ();
			}
			protected override void decode ()
			{
				int tag = -1;
				while(-1 != (tag = deserialize.read_tag()))
				{
					switch(tag)
					{
					case 0:
						isOK = deserialize.read_boolean();
						break;
					case 1:
						rewardId = deserialize.read_integer();
						break;
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}
			/// <summary>
			/// A false isOK is still written if it was set, so the receiver sees HasIsOK true with
			/// value false rather than an absent field.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_boolean (this.isOK, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (this.rewardId, 1);
				}
				return this.serialize.close ();
			}
		}
	}
}
