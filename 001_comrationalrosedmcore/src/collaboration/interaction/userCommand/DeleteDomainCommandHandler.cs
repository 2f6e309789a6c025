/// <summary>
/// Command handler for the {@link UserCommandService#DELETE_DOMAIN_COMMAND}
/// command.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared delete handling to domain elements.
	/// </summary>
	internal class DeleteDomainCommandHandler : AbstractDeleteCommandHandler
	{
		public DeleteDomainCommandHandler() : base(DataModeler.DOMAIN) 
		{
		}
	}
}
