namespace com.rational.rose.dm.core.user.messageID
{
	/// <summary>
	/// Marks the classes that report with the language feature's messages; the message numbers are in
	/// LanguageMessageID_Fields.
	/// </summary>
	public interface LanguageMessageID
	{
	}
}
