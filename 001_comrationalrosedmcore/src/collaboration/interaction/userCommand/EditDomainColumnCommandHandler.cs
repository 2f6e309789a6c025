/// <summary>
/// Command handler for the {@link
/// UserCommandService#EDIT_DOMAIN_COLUMN_COMMAND} command.
/// </summary>

namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared edit handling to domain columns rather than table columns.
	/// </summary>
	internal class EditDomainColumnCommandHandler : AbstractEditCommandHandler
	{
		public EditDomainColumnCommandHandler()
			: base(DataModeler.DOMAIN_COLUMN) 
		{
		}
	}
}
