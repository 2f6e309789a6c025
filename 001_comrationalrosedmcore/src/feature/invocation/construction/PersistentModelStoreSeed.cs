/*
 * Carries the inputs a persistent model store is seeded with: the application object, the focal
 * data modeler items, an optional removed object and its owner, and an interaction event
 * controller. The focal items are copied into an object array at construction and can later be
 * replaced or shrunk. FocalEntityTypes and FocalTypeToObjectTable are built lazily from that array
 * on first read and then cached. Changes made afterwards through removeFocalObject or
 * setFocalObjects therefore do not show in them.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction {
	
	using IDataModelerItem = com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem;
	
    public class PersistentModelStoreSeed : IPersistentModelStoreSeed, IApplicationObjectProvider, IFocalObjectsProvider
	{
		virtual public object ApplicationObject
		{
			get
			{
				return applicationObject;
			}
			
		}
		virtual public sbyte[] FocalEntityTypes
		{
			get
			{
				
				if (entityTypes == null)
					InitEntityTypes();
				return entityTypes;
			}
			
		}
		private sbyte[] entityTypes = null;
		private System.Collections.Hashtable focalTypeToObjectTable = null;
		virtual public System.Collections.Hashtable FocalTypeToObjectTable
		{
			get
			{
				// Keys are the entity type cast to byte and then written as a decimal string, so a
				// type of -1 is stored under "255". Each value lists the toRoseItem results of the
				// focal objects of that type, in array order.
				if (focalTypeToObjectTable == null)
				{
					if (entityTypes == null)
						InitEntityTypes();
					focalTypeToObjectTable = new System.Collections.Hashtable();
					for (int i = 0; i < entityTypes.Length; i++)
					{
						System.Collections.ArrayList objectsForType = new System.Collections.ArrayList(10);
						for (int j = 0; j < focalObjects.Length; j++)
							if (((IDataModelerItem) focalObjects[j]).Type == entityTypes[i])
								objectsForType.Add(((IDataModelerItem) focalObjects[j]).toRoseItem());
						SupportClass.PutElement(focalTypeToObjectTable, System.Convert.ToString((byte) entityTypes[i]), objectsForType);
					}
				}
				return focalTypeToObjectTable;
			}
			
		}
		virtual public IInteractionEventController InteractionEventController
		{
			get
			{
				return interactionEventController;
			}
		}
		virtual public object RemovedObject
		{
			get
			{
				return removedObject;
			}
			set
			{
				removedObject = value;
			}
			
		}
		virtual public object RemovedObjectOwner
		{
			get
			{
				return removedObjectOwner;
			}
			set
			{
				removedObjectOwner = value;
			}
			
		}
		private object applicationObject;
		private IInteractionEventController interactionEventController;
		
		private object[] focalObjects;
		
		private object removedObject;
		private object removedObjectOwner;
		
		public PersistentModelStoreSeed ( object applicationObject )
		{
			this.applicationObject = applicationObject;
			this.focalObjects = new object[0];
		}
		
		public PersistentModelStoreSeed ( object applicationObject , IDataModelerItem[] focalObjects , IInteractionEventController interactionEventController )
		{
			this.applicationObject = applicationObject;
			// A null array becomes an empty one, so the other members never meet a null focal
			// array from this constructor.
			if (focalObjects != null)
			{
				this.focalObjects = new object[focalObjects.Length];
				for (int i = 0, n = focalObjects.Length; i < n; i++)
					this.focalObjects[i] = focalObjects[i];
			}
			else
				this.focalObjects = new object[0];
			this.interactionEventController = interactionEventController;
		}
		
		public PersistentModelStoreSeed ( object applicationObject , IDataModelerItem[] focalObjects , object removedObject , object removedObjectOwner , IInteractionEventController interactionEventController ) : this(applicationObject, focalObjects, interactionEventController)
		{
			this.removedObject = removedObject;
			this.removedObjectOwner = removedObjectOwner;
		}
		
		public virtual object[] getFocalObjects ( )
		{
			return focalObjects;
		}
		
		public virtual bool hasFocalObjects ( )
		{
			return focalObjects.Length > 0;
		}
		
		/// <summary>
		/// The index must lie in 0..Length-1 on a non-empty array, because an out-of-range index
		/// skips nothing and the copy overruns the shorter array and throws. Example: removing
		/// index 1 from [a, b, c] gives [a, c].
		/// </summary>
		public virtual void  removeFocalObject ( int index )
		{
			int pos = 0;
			object[] newFocalObjects = new object[focalObjects.Length - 1];
			for (int i = 0; i < focalObjects.Length; i++)
			{
				if (i != index)
					newFocalObjects[pos++] = focalObjects[i];
			}
			focalObjects = newFocalObjects;
		}
		
		public virtual void  clearRemovedObjectAndOwner ( )
		{
			removedObject = null;
			removedObjectOwner = null;
		}
		
		/// <summary>
		/// Stores the caller's array itself, without copying, and leaves any cached type tables as
		/// they were.
		/// </summary>
		public virtual void  setFocalObjects ( object[] objects )
		{
			
			focalObjects = objects;
		}
		
		/// <summary>
		/// Collects each distinct Type in first-seen order; ArrayList.Contains compares the boxed
		/// values with Equals. Every focal object must be an IDataModelerItem whose Type unboxes as
		/// Int32, or the casts throw InvalidCastException. Each value is then narrowed to sbyte.
		/// </summary>
		private void  InitEntityTypes ( )
		{
			System.Collections.ArrayList entityTypes = new System.Collections.ArrayList(10);
			for (int i = 0; i < focalObjects.Length; i++)
				if (!entityTypes.Contains(((IDataModelerItem) focalObjects[i]).Type))
					entityTypes.Add(((IDataModelerItem) focalObjects[i]).Type);
			
			this.entityTypes = new sbyte[entityTypes.Count];
			for (int i = 0; i < entityTypes.Count; i++)
				this.entityTypes[i] = (sbyte) ((System.Int32) entityTypes[i]);
		}
	}
}
