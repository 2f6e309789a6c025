namespace com.rational.rose.dm.core.feature.services.transformation
{
	/// <summary> Lower bounds of the reference constraint (child) role of a relationship, as given to
	/// IRelationship.setReferenceConstraintRoleMultiplicity(lowerBound, upperBound).</summary>
	public struct ReferenceConstraintRole_Fields
	{
		public const int OPTIONAL = 0;
		public const int MANDATORY = 1;
		/// <summary> The exactly-one role: lower bound one.</summary>
		public const int FROM = 1;
	}
}
