/// <summary>
/// Command handler for the {@link
/// UserCommandService#EDIT_DOMAIN_CHECK_CONSTRAINT_COMMAND} command.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared edit handling to check constraints owned by domains, not by tables.
	/// </summary>
	internal class EditDomainCheckConstraintCommandHandler : AbstractEditCommandHandler
	{
		public EditDomainCheckConstraintCommandHandler()
			: base(DataModeler.DOMAIN_CHECK_CONSTRAINT) 
		{
		}
	}
}
