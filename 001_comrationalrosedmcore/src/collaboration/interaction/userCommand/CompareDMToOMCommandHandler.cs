using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.engine;

/// <summary>
/// Command handler for the {@link UserCommandService#COMPARE_DM_TO_OM_COMMAND} command.
/// This command handler just invokes {@link CommandHandler#invokeFeature}.
/// It uses the item selected by model explorer.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// invokes the command
	/// </summary>
	internal class CompareDMToOMCommandHandler : CommandHandler
	{
		/// <summary>
		/// invokes the command on all given or selected items
		/// </summary>
		public override void invoke(IDataModelerApplication roseApp, IDataModelerItem[] roseItems, IAdditionalInvocationInfo additionalInfo)
		{
			// The same fallback rule as the other compare handlers applies. A non-empty array
			// whose first entry is set is used as given, even if later entries are null.
			if (roseItems == null || roseItems.Length == 0 || roseItems[0] == null)
			{
				// Takes every selected item, not just databases or schemas. This lets a mixed
				// selection reach the compare.
				roseItems = roseApp.queryActiveModel().queryAllSelected();
			}

			// This pair of numeric arguments selects the data-model-to-object-model compare in the
			// feature engine. The pair differs from the schema and database compares.
			FeatureDescriptor descr = new FeatureDescriptor(roseApp,
				11,
				8192);
			// Unlike the schema and database compares, the whole array is passed as operands. An
			// empty selection therefore reaches the feature rather than failing here.
			descr.setOperands(roseItems);
			invokeFeature(descr);
		}
	}
}
