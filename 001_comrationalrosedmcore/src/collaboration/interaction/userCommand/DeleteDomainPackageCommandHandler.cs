/// <summary>
/// Command handler for the {@link UserCommandService#DELETE_DOMAIN_PACKAGE_COMMAND}
/// command.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared delete handling to domain packages, as distinct from single domains.
	/// </summary>
	internal class DeleteDomainPackageCommandHandler : AbstractDeleteCommandHandler
	{
		public DeleteDomainPackageCommandHandler()
			: base(DataModeler.DOMAIN_PACKAGE) 
		{
		}
	}
}
