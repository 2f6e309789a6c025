namespace com.rational.rose.dm.core.user.messageID
{
	/// <summary>
	/// Marker that classes reporting language (DDL) messages list in their base lists; the message
	/// identifiers themselves are read through LanguageMessageID_Fields.
	/// </summary>
	public interface LanguageMessageID
	{
	}
}
