namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// The values IRelationshipInteraction.RIMethod (RIMethod codes) and ParentUpdateRule and
	/// ParentDeleteRule (ParentRule codes) take.
	/// </summary>
	public struct IRelationshipInteraction_Fields
	{
		public const int RI_METHOD_EXTERNAL = RIMethod_Fields.declaritiveRI;

		public const int RI_METHOD_TRIGGER = RIMethod_Fields.triggerRI;

		public const int RI_NO_ACTION = ParentRule_Fields.noActionRule;

		public const int RI_CASCADE = ParentRule_Fields.cascadeRule;

		public const int RI_RESTRICT = ParentRule_Fields.restrictRule;

		public const int RI_SET_NULL = ParentRule_Fields.setNullRule;

		public const int RI_SET_DEFAULT = ParentRule_Fields.setDefault;
	}
}
