/*
 * Update command with no logic of its own; it only passes entity code 32 to
 * AbstractUpdateCommandHandler.
 */
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class UpdateTablespaceCommandHandler:AbstractUpdateCommandHandler
	{
		public UpdateTablespaceCommandHandler():base(32)
		{
		}
	}
}
