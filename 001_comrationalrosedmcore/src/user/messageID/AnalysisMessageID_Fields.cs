/*
 * Message codes 1 and 2, held as static readonly integers.
 */
namespace com.rational.rose.dm.core.user.messageID
{
	public struct AnalysisMessageID_Fields
	{
		public static readonly int ANALYSIS_MESSAGE_1 = 1;
		public static readonly int ANALYSIS_MESSAGE_2 = 2;
	}
}
