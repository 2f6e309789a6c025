/*
 * Exposes a stored trigger element through the ITriggerInteraction interface, forwarding most
 * properties to the ITrigger held by the base adapter. Event flags, action body, row flag,
 * reference names and when clause pass straight through, while the trigger type is translated
 * between two numbering schemes. The owning table or view is wrapped in a new adapter that shares
 * this adapter's advisor and user connection. Update-key operations find columns by name on the
 * owning entity, and the query methods report fixed limits and enablement.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	public class TriggerInteractionTransitoryAdapter : ElementInteractionTransitoryAdapter, ITriggerInteraction
	{
		/// <summary>
		/// Always reads false; assignments are discarded.
		/// </summary>
		virtual public bool SystemTrigger
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
		virtual public bool UpdateEvent
		{
			get
			{
				return Trigger.UpdateEvent;
			}
			set
			{
				Trigger.UpdateEvent = value;
			}
		}
		virtual public bool InsertEvent
		{
			get
			{
				return Trigger.InsertEvent;
			}
			set
			{
				Trigger.InsertEvent = value;
			}
		}
		virtual public bool DeleteEvent
		{
			get
			{
				return Trigger.DeleteEvent;
			}
			set
			{
				Trigger.DeleteEvent = value;
			}
		}
		/// <summary>
		/// Always reads an empty string and ignores assignments; queryMaxReferencePartLength still
		/// reports a limit for it.
		/// </summary>
		virtual public System.String ReferencePart
		{
			get
			{
				return "";
			}
			set
			{
			}
		}
		virtual public System.String ActionBody
		{
			get
			{
				return Trigger.ActionBody;
			}
			set
			{
				Trigger.ActionBody = value;
			}
		}
		/// <summary>
		/// The getter maps stored 0 to 2, stored 2 to 4 and any other stored value to 1. The setter
		/// reverses this for 2, 1 and 4 and leaves the stored value unchanged for any other input,
		/// so stored 1 reads back as 1 and round-trips, while stored 3 reads as 1 and is rewritten
		/// as 1 if that value is set back.
		/// </summary>
		virtual public int TriggerType
		{
			get
			{
				switch (Trigger.TriggerType)
				{
					case 0: 
						return 2;
					
					case 2: 
						return 4;
					
					default: 
						return 1;
					
				}
			}
			set
			{
				switch (value)
				{
					case 2: 
						Trigger.TriggerType = 0;
						break;
					
					case 1: 
						Trigger.TriggerType = 1;
						break;
					
					case 4: 
						Trigger.TriggerType = 2;
						break;
					}
			}
		}
		/// <summary>
		/// The reference names and when clause are write-only here; they are read back through the
		/// matching Get methods further down.
		/// </summary>
		virtual public System.String RefOldTable
		{
			set
			{
				Trigger.ReferenceOldTable = value;
			}
		}
		virtual public System.String RefNewTable
		{
			set
			{
				Trigger.ReferenceNewTable = value;
			}
		}
		virtual public System.String RefOldRow
		{
			set
			{
				Trigger.ReferenceOldRow = value;
			}
		}
		virtual public System.String RefNewRow
		{
			set
			{
				Trigger.ReferenceNewRow = value;
			}
		}
		virtual public System.String WhenClause
		{
			set
			{
				Trigger.WhenClause = value;
			}
		}
		
		/// <summary>
		/// Builds a new adapter on every read, so callers get distinct instances; returns null when
		/// the owning entity is absent or not an ITable.
		/// </summary>
		virtual public ITableInteraction Table
		{
			get
			{

                        if (Trigger.getOwningEntity() != null 
                            && Trigger.getOwningEntity() is ITable)
                            return createTableInteractionTransitoryAdapter((ITable)Trigger.getOwningEntity());
                            
                        return null;
            }
		}
		/// <summary>
		/// Chooses by the entity's own isTable() answer rather than by a type test, then defers to
		/// Table or View, either of which can return null.
		/// </summary>
		virtual public IEntityInteraction Entity
		{
			get
			{
				if (Trigger.getOwningEntity().isTable())
					return Table;
				else
					return View;
			}
		}
		virtual public IViewInteraction View
		{
			get
			{
				if (Trigger.getOwningEntity() != null 
                && Trigger.getOwningEntity() is IView)
				    return createViewInteractionTransitoryAdapter((IView) Trigger.getOwningEntity());
				    
                return null;
			}
		}
		/// <summary>
		/// Casts the element stored by the base class; the constructor passes the ITrigger to the
		/// base, so the cast holds for adapters built here.
		/// </summary>
		private ITrigger Trigger
		{
			get
			{
				return (ITrigger) abstractDataModelElement;
			}
		}
		
		public TriggerInteractionTransitoryAdapter(ITrigger trigger, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection) : base(trigger, advisor, userInteractionConnection)
		{
		}
		
		public virtual bool IsRow()
		{
			return Trigger.Row;
		}
		
		public virtual void  setIsRow(bool isRow)
		{
			Trigger.IsRow = isRow;
		}
		
		public virtual System.String GetRefOldTable()
		{
			return Trigger.ReferenceOldTable;
		}
		
		public virtual System.String GetRefNewTable()
		{
			return Trigger.ReferenceNewTable;
		}
		
		public virtual System.String GetRefOldRow()
		{
			return Trigger.ReferenceOldRow;
		}
		
		public virtual System.String GetRefNewRow()
		{
			return Trigger.ReferenceNewRow;
		}
		
		public virtual System.String GetWhenClause()
		{
			return Trigger.WhenClause;
		}
		
		/// <summary>
		/// Resolves the column by the interaction's name on the owning entity and always reports
		/// success, whatever the lookup or the list change does.
		/// </summary>
		public virtual bool addToUpdateKeyList(IEntityColumnInteraction columnInteraction)
		{
			IColumn c = Trigger.getOwningEntity().getColumn(columnInteraction.Name);
			Trigger.addToUpdateKeylist(c);
			return true;
		}
		
		public virtual bool removeFromUpdateKeyList(IEntityColumnInteraction columnInteraction)
		{
			IColumn c = Trigger.getOwningEntity().getColumn(columnInteraction.Name);
			Trigger.removeFromUpdateKeylist(c);
			return true;
		}
		
		/// <summary>
		/// Gives false whenever the update event is off, even if the column is on the update key
		/// list.
		/// </summary>
		public virtual bool isUpdateColumn(IEntityColumnInteraction columnInteraction)
		{
			IColumn c = Trigger.getOwningEntity().getColumn(columnInteraction.Name);
			return Trigger.UpdateEvent && Trigger.isUpdateColumn(c);
		}
		
		public virtual int queryMaxActionBodyLength()
		{
			return 32768;
		}
		
		public virtual int queryMaxReferencePartLength()
		{
			return 32768;
		}
		
		private TableInteractionTransitoryAdapter createTableInteractionTransitoryAdapter(ITable table)
		{
			return new TableInteractionTransitoryAdapter(table, abstractModelStoreInteractionAdvisor, userInteractionConnection);
		}
		
		private ViewInteractionTransitoryAdapter createViewInteractionTransitoryAdapter(IView view)
		{
			return new ViewInteractionTransitoryAdapter(view, abstractModelStoreInteractionAdvisor, userInteractionConnection);
		}
		
		public virtual bool queryEnableActionBody()
		{
			return true;
		}

		public virtual bool queryEnableDelete()
		{
			return true;
		}
		public virtual bool queryEnableRename()
		{
			return true;
		}
		public virtual bool queryEnableTriggerEvent()
		{
			return true;
		}
		/// <summary>
		/// Walks from the owning entity to its schema and database, and disables trigger type
		/// selection when the database type code is 7, 6 or 12.
		/// </summary>
		public virtual bool queryEnableTriggerTypes()
		{
			sbyte databaseType = Trigger.getOwningEntity().getOwningSchema().OwningDatabase.DatabaseType;
			if (databaseType == 7 ||
				databaseType == 6 ||
				databaseType == 12)
				return false;
			else
				return true;
		}
	}
}
