/// <summary>
/// Command handler for the {@link
/// UserCommandService#EDIT_DOMAIN_PACKAGE_COMMAND} command.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared edit handling to domain packages.
	/// </summary>
	internal class EditDomainPackageCommandHandler : AbstractEditCommandHandler
	{
		public EditDomainPackageCommandHandler()
			: base(DataModeler.DOMAIN_PACKAGE) 
		{
		}
	}
}
