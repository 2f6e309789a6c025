/*
 * Message codes 1 and 2, as static readonly integer fields.
 */
namespace com.rational.rose.dm.core.user.messageID
{
	public struct TraceabilityMessageID_Fields
	{
		public static readonly int TRACEABILITY_MESSAGE_1 = 1;
		public static readonly int TRACEABILITY_MESSAGE_2 = 2;
	}
}
