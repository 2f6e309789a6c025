/*
 * Return type codes, where VOID is 0 and ENUMERATION_LENGTH counts them as one.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
    public struct IReturnTypeEnumeration_Fields
    {
        public const sbyte VOID = 0;
        public const sbyte ENUMERATION_LENGTH = 1;
    }
}
