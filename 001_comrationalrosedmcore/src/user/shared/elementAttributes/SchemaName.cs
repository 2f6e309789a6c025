/*
 * Shows, read-only under the schema label, the name of the schema that an entity interactor
 * belongs to.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Drawing;
using System.Windows.Forms;
using IEntityInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IEntityInteraction;
using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;

namespace com.rational.rose.dm.core.user.shared.elementAttributes
{
	/// <summary>
	/// Read-only name of the schema a table or view belongs to.
	/// </summary>
	public class SchemaName : ReadOnlyNameElement
	{
		public SchemaName(Control theControl, Point elementPosition) : base(theControl, elementPosition, LocalizedResourcesConsts_Fields.SCHEMA_LABEL_TEXT)
		{
		}
		
		protected internal override string queryName(IInteraction interactor)
		{
			// The interactor given to load must implement IEntityInteraction, or this cast throws
			// InvalidCastException.
			return ((IEntityInteraction) interactor).Schema.Name;
		}
	}
}
