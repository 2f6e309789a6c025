/*
 * Edit command with no logic of its own; it passes entity code 15, FeatureDescriptor's trigger
 * entity, to its base.
 */
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class EditTriggerCommandHandler:AbstractEditCommandHandler
	{
		public EditTriggerCommandHandler():base(15)
		{
		}
	}
}
