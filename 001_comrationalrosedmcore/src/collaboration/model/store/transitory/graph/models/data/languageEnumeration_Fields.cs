
/*
 * Language kinds as sbyte codes 0 to 6; ENUMERATION_LENGTH (7) is their count, so a code c is
 * valid when 0 <= c < 7.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public struct languageEnumeration_Fields
	{
		public const sbyte SQL = 0;
		public const sbyte JAVA = 1;
		public const sbyte C = 2;
		public const sbyte OLE = 3;
		public const sbyte ASSEMBLE = 4;
		public const sbyte COBOL = 5;
		public const sbyte PLI = 6;
		public const sbyte ENUMERATION_LENGTH = 7;
	}
}
