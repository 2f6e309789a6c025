using System.Collections;
using ITable = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable;
using ITrigger = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger;
using IColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	/// <summary>
	/// A triggering statement of a CREATE TRIGGER (INSERT, DELETE, UPDATE [OF columns]); it sets
	/// its event on the model's trigger.
	/// </summary>
	internal abstract class TriggerStatement
	{
		internal abstract void postTriggerEventToModel(ITrigger iTrigger);

		internal class Insert : TriggerStatement
		{
			internal override void postTriggerEventToModel(ITrigger iTrigger)
			{
				iTrigger.setAsInsertEvent();
			}

			public override string ToString()
			{
				return "INSERT";
			}
		}

		internal class Delete : TriggerStatement
		{
			internal override void postTriggerEventToModel(ITrigger iTrigger)
			{
				iTrigger.setAsDeleteEvent();
			}

			public override string ToString()
			{
				return "DELETE";
			}
		}

		/// <summary>
		/// UPDATE [OF a column list]; the named columns of the table become the trigger's update
		/// key list.
		/// </summary>
		internal class UpdateColumn : TriggerStatement
		{
			private ArrayList columnIdentifiers;

			internal UpdateColumn(ArrayList columnIdentifiers)
			{
				this.columnIdentifiers = columnIdentifiers;
			}

			internal override void postTriggerEventToModel(ITrigger iTrigger)
			{
				iTrigger.setAsUpdateEvent();
			}

			internal virtual void postTriggerEventToModel(ITable iTable, ITrigger iTrigger)
			{
				iTrigger.setAsUpdateEvent();
				for (int i = 0; i < columnIdentifiers.Count; i++)
				{
					IColumn iColumn = iTable.getColumn(((Identifier) columnIdentifiers[i]).IdentifierKeyForModel);
					if (iColumn != null)
						iTrigger.addToUpdateKeylist(iColumn);
				}
			}

			public override string ToString()
			{
				string str = columnIdentifiers.Count > 0 ? "UPDATE OF " : "UPDATE";
				for (int i = 0; i < columnIdentifiers.Count; i++)
					str += (i > 0 ? ", " : "") + columnIdentifiers[i].ToString();
				return str;
			}
		}
	}
}
