/*
 * Edit command with no logic of its own; it passes entity code 17, FeatureDescriptor's view
 * entity.
 */
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class EditViewCommandHandler:AbstractEditCommandHandler
	{
		public EditViewCommandHandler():base(17)
		{
		}
	}
}
