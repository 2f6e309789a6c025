/*
 * Context passed with each element to IElementIdentifier calls. It holds replaceable focal objects
 * that can shrink by index, their entity types as sbytes, and a slot for one removed object and
 * its owner.
 */
using System.Collections;
using com.rational.rose.dm.core.collaboration.model.store.persistent;
using com.rational.rose.dm.core.collaboration.model.core;
using com.rational.rose.dm.core.collaboration.model.store;
using com.rational.rose.dm.core.collaboration.model.store.transitory;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph;

namespace com.rational.rose.dm.core.feature.invocation.construction
{
	public interface IPersistentModelStoreSeed : IApplicationObjectProvider, IFocalObjectsProvider
	{
		IInteractionEventController InteractionEventController { get; }
		object RemovedObject 
		{ 
			get;
            set;
		}
		object RemovedObjectOwner 
		{ 
			get;
            set;
		}
		sbyte[] FocalEntityTypes { get; }
		/// <summary>
		/// This is a non-generic Hashtable, so keys and values come back as object and need casts.
		/// </summary>
		Hashtable FocalTypeToObjectTable { get; }

		void clearRemovedObjectAndOwner();
		void removeFocalObject(int index);
		void setFocalObjects( object[] objects );
		object[] getFocalObjects();
	}
}
