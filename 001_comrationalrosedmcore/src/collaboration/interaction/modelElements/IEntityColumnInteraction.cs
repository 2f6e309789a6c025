namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// Summary description for IEntityColumnInteraction.
	/// </summary>
	public interface IEntityColumnInteraction : ITypeInformationInteraction, IElementInteraction, IInteraction
	{
		/// <summary>
		/// Read-only, and separate from the entity's CorrelationName, which is settable.
		/// </summary>
		string CorrelatedName
		{
			get;
		}
		/// <summary>Correlated DDLEntity.</summary>
		IEntityInteraction Entity
		{
			// Links the column to the entity it correlates with; the setter allows the link to be
			// re-pointed.
			get;
			set;
		}
	}
}
