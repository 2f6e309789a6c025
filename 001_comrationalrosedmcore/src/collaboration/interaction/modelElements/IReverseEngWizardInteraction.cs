namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// Summary description for IReverseEngWizardInteraction.
	/// </summary>
	public interface IReverseEngWizardInteraction : IDMEngineerWizardInteraction, IWizardInteraction, IInteraction
	{
		/// <summary>
		/// Whether to perform database based reverse engineering or
		/// file based reverse engineering
		/// (values maintained by the ReverseEngineerType enumeration)
		/// </summary>
		int ReverseEngineerType
		{
			// Holds one of the ReverseEngineerType_Fields values.
			get;
			set;
		}
		/// <summary>true to reverse engineer comments</summary>
		bool ReverseEngineerComments
		{
			get;
			set;
		}
		/// <summary>true to reverse engineer indices</summary>
		bool ReverseEngineerIndices
		{
			get;
			set;
		}
		bool ReverseEngineerTriggers
		{
			get;
			set;
		}
		/// <summary>true to reverse engineer stored procedures</summary>
		bool ReverseEngineerStoredProcedures
		{
			get;
			set;
		}
		/// <summary>true to reverse engineer views</summary>
		bool ReverseEngineerViews
		{
			get;
			set;
		}
		/// <summary>true to reverse engineer tablespaces</summary>
		bool ReverseEngineerTablespaces
		{
			get;
			set;
		}
		// Override IWizardInteraction methods
		bool abort();
		bool commit();
		bool commit(IStatusCallback statusCallback);
		// Target methods
		ITargetInteraction getTarget();
		void setTarget(ITargetInteraction Target);
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ITargetIterator querySupportedTargets();
		/// <summary>specify the list of schemas to reverseEngineering</summary>
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ISchemaIterator Schemas
		{
			// Write-only: the schemas to reverse engineer must be given before commit.
			set;
		}
	}

	/// <summary>
	/// Numbering starts at 1, so 0 is not a valid type.
	/// </summary>
	public struct ReverseEngineerType_Fields
	{
		public const int reverseEngineerScript = 1;
		public const int reverseEngineerDatabase = 2;
	}
}
