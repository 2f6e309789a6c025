/**
 * Command handler for the {@link UserCommandService#DELETE_DEPENDENCY_COMMAND}
 * command.
 */

namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared delete handling to dependency elements.
	/// </summary>
	internal class DeleteDependencyCommandHandler : AbstractDeleteCommandHandler
	{
		public DeleteDependencyCommandHandler()
			: base(DataModeler.DEPENDENCY) 
		{
		}
	}
}
