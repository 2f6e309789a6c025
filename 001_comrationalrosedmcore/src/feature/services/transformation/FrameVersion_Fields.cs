namespace com.rational.rose.dm.core.feature.services.transformation
{
	/// <summary> The generalization transformation rules of the object model to data model
	/// transformation (ObjectModelToDataModelTransformationOptions.GeneralizationTransformationRule).</summary>
	public struct FrameVersion_Fields
	{
		/// <summary> The child table gets the parent's primary key as its own key and a foreign key
		/// to the parent; this is the options' default rule.</summary>
		public const int GENERALIZATION_1 = 1;
	}
}
