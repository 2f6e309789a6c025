/// <summary>
/// Command handler for the {@link UserCommandService#DELETE_VIEW_DEPENDENCY_COMMAND}
/// command.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared delete handling to view dependencies, which are separate from general
	/// dependencies.
	/// </summary>
	internal class DeleteViewDependencyCommandHandler : AbstractDeleteCommandHandler
	{
		public DeleteViewDependencyCommandHandler()
			: base(DataModeler.VIEW_DEPENDENCY) 
		{
		}
	}
}
