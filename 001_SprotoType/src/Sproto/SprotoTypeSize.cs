using System;
namespace Sproto
{
	/// <summary>
	/// 在文档里面的前两项即为协议类型和协议包大小的空间分配。
	/// </summary>
    public class SprotoTypeSize
	{
		/// <summary>
		/// Every call throws, so callers can treat it as never returning; the message text is the
		/// only detail it carries.
		/// </summary>
		public static void error(string info)
		{
            throw new Exception(info);
		}
		/// <summary>
		/// 存储协议类型的长度
		/// </summary>
        public static readonly int sizeof_header = 2;
		/// <summary>
		/// 存储协议长度的结构
		/// </summary>
        public static readonly int sizeof_length = 4;
		/// <summary>
		/// 存储field的字段
		/// </summary>
        public static readonly int sizeof_field = 2;
		/// <summary>
		/// 当前规定最大包为0x1000000的大小。如果大于，就应该忽略本包，而不是进行处理。
		/// </summary>
        public static readonly int encode_max_size = 0x1000000;
    }
}
