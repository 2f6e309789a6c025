/*
 * Update command with no logic of its own; it passes entity code 11, FeatureDescriptor's schema
 * entity.
 */
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class UpdateSchemaCommandHandler:AbstractUpdateCommandHandler
	{
		public UpdateSchemaCommandHandler():base(11)
		{
		}
	}
}
