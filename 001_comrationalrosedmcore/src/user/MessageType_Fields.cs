/*
 * Message levels for MessageUI.display, which matches them exactly; any other value gets an
 * information box.
 */
namespace com.rational.rose.dm.core.user
{
	public struct MessageType_Fields
	{
		public static readonly int confirmationMessage = 1;
		public static readonly int errorMessage = 2;
		public static readonly int notificaitonMessage = 4;
		public static readonly int warningMessage = 8;
	}
}
