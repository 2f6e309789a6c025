/*
 * Two string constants for trigger referencing names; because they are const, their values are
 * compiled into every assembly that uses them.
 */
using System;


namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public struct TriggerReferencingEnumeration_Fields
	{
		public const System.String REFERENCE_OLD_TABLE = "";
		public const System.String REFERENCE_NEW_TABLE = "";
	}
}
