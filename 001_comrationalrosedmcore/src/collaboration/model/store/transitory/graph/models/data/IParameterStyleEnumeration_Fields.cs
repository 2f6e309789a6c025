/*
 * Sbyte codes for parameter styles, numbered from zero without gaps.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
    public struct IParameterStyleEnumeration_Fields
    {
        public const sbyte DB2SQL = 0;
        public const sbyte GENERAL = 1;
        public const sbyte GENERAL_WITH_NULLS = 2;
        public const sbyte DB2GENRL = 3;
        public const sbyte DB2DARI = 4;
        public const sbyte JAVA = 5;
        /// <summary>
        /// Equals the count of the codes above, 0 through 5, which is six.
        /// </summary>
        public const sbyte ENUMERATION_LENGTH = 6;
    }
}
