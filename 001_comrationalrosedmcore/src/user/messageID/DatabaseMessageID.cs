namespace com.rational.rose.dm.core.user.messageID
{
	/// <summary>
	/// Marks the classes that report with the database feature's messages; the message numbers are in
	/// DatabaseMessageID_Fields.
	/// </summary>
	public interface DatabaseMessageID
	{
	}
}
