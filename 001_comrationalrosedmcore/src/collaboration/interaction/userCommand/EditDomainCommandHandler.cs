/// <summary>
/// Command handler for the {@link
/// UserCommandService#EDIT_DOMAIN_COMMAND} command.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared edit handling to domain elements.
	/// </summary>
	internal class EditDomainCommandHandler : AbstractEditCommandHandler
	{
		public EditDomainCommandHandler()
			: base(DataModeler.DOMAIN) 
		{
		}
	}
}
