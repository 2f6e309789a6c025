using ConstraintType_Fields = com.rational.rose.dm.core.collaboration.interaction.modelElements.ConstraintType_Fields;

namespace com.rational.rose.dm.core.model.meta
{
	/// <summary>
	/// The kind of a key constraint, as the key constraint interactions report it in Type.
	/// </summary>
	public enum IKeyType
	{
		PRIMARY = ConstraintType_Fields.constraintType_primaryKey,
		FOREIGN = ConstraintType_Fields.constraintType_foreignKey,
		ALTERNATE = ConstraintType_Fields.constraintType_alternateKey,
		UNIQUE = ConstraintType_Fields.constraintType_unique
	}
}
