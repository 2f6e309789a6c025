/*
 * Message codes 1 and 2, stored as static readonly integers.
 */
namespace com.rational.rose.dm.core.user.messageID
{
	public struct GenericMessageID_Fields
	{
		public static readonly int GENERIC_MESSAGE_1 = 1;
		public static readonly int GENERIC_MESSAGE_2 = 2;
	}
}
