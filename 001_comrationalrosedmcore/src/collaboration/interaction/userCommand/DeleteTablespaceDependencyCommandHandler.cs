/// <summary>
/// Command handler for the {@link UserCommandService#DELETE_TABLESPACE_DEPENDENCY_COMMAND}
/// command.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared delete handling to tablespace dependencies, which are separate from general
	/// dependencies.
	/// </summary>
	internal class DeleteTablespaceDependencyCommandHandler : AbstractDeleteCommandHandler
	{
		public DeleteTablespaceDependencyCommandHandler()
			: base(DataModeler.TABLESPACE_DEPENDENCY) 
		{
		}
	}
}
