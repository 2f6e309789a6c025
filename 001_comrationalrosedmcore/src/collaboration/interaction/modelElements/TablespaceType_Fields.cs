/*
 * Integer codes for tablespace kinds. They are distinct but not contiguous: 1 to 6 are used, and
 * then lobType takes 9.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	public struct TablespaceType_Fields
	{
		// Fields
		public const int regularType = 1;
		public const int lobType = 9;
		public const int systemTemporaryType = 2;
		public const int userTemporaryType = 3;
		public const int permanentType = 4;
		public const int temporaryType = 5;
		public const int longType = 6;
	}
}
