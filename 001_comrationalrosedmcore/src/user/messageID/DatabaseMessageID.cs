namespace com.rational.rose.dm.core.user.messageID
{
	/// <summary>
	/// Marker that classes reporting database messages list in their base lists; the message
	/// identifiers themselves are read through DatabaseMessageID_Fields.
	/// </summary>
	public interface DatabaseMessageID
	{
	}
}
