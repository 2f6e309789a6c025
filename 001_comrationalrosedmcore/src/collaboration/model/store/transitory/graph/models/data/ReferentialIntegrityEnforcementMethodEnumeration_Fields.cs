
/*
 * Two sbyte codes, THROUGH_DRI = 0 and THROUGH_TRIGGER = 1, with no length constant.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public struct ReferentialIntegrityEnforcementMethodEnumeration_Fields
	{
		public const sbyte THROUGH_DRI = 0;
		public const sbyte THROUGH_TRIGGER = 1;
	}
}
