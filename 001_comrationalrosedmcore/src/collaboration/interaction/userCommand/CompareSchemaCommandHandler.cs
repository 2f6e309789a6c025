using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.engine;

/// <summary>
/// Command handler for the {@link UserCommandService#COMPARE_SCHEMA_COMMAND}
/// command.
/// This command handler just invokes {@link CommandHandler#invokeFeature}.
/// It uses the item selected by model explorer.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Compares one schema. Only the first operand is used, even when several schemas are given or
	/// selected.
	/// </summary>
	internal class CompareSchemaCommandHandler : CommandHandler
	{
		/// <summary>
		/// invokes the Command on the first given or selected schema
		/// </summary>
		public override void invoke(IDataModelerApplication roseApp, IDataModelerItem[] roseItems, IAdditionalInvocationInfo additionalInfo)
		{
			// A null array, an empty array or a null first entry makes the handler fall back to
			// the selected schemas.
			if (roseItems == null || roseItems.Length == 0 || roseItems[0] == null)
			{
				// If no schema is selected and the result is empty, the indexing below throws
				// IndexOutOfRangeException.
				roseItems = roseApp.queryActiveModel().querySelectedSchemas();
			}
			// This numeric pair identifies the schema compare. It shares its first value with the
			// data-model compare but uses a different second value.
			FeatureDescriptor descr = new FeatureDescriptor(roseApp,
					11,
					4);
			// Only the first schema is handed to the feature.
			descr.setOperands(roseItems[0]);
			invokeFeature(descr);
		}
	} 
}
