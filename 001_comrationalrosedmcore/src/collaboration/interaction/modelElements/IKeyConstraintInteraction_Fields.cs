namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// The values IKeyConstraintInteraction.Type and DeferType take: the key kinds are the
	/// ConstraintType codes the key dialogs write (an index is the alternate key), the deferral
	/// modes the DeferralType codes.
	/// </summary>
	public struct IKeyConstraintInteraction_Fields
	{
		public const int PRIMARY_KEY = ConstraintType_Fields.constraintType_primaryKey;

		public const int FOREIGN_KEY = ConstraintType_Fields.constraintType_foreignKey;

		public const int INDEX = ConstraintType_Fields.constraintType_alternateKey;

		public const int UNIQUE_KEY = ConstraintType_Fields.constraintType_unique;

		public const int INITIALLY_DEFERRED = DeferralType_Fields.initiallyDeferred;

		public const int INITIALLY_IMMEDIATE = DeferralType_Fields.initiallyImmediate;
	}
}
