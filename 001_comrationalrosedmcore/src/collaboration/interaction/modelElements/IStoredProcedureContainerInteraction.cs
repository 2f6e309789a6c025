namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// Summary description for IStoredProcedureContainerInteraction.
	/// </summary>
	public interface IStoredProcedureContainerInteraction : IElementInteraction, IInteraction
	{
		/// <summary>Comment associated with this element.</summary>
		string Comment
		{
			get;
			set;
		}
		ISchemaInteraction Schema
		{
			get;
		}
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IStoredProcedureIterator StoredProcedures
		{
			get;
		}
		/// <summary>
		/// Flag with no documented meaning; it is stored together with the container's other
		/// properties.
		/// </summary>
		bool PackageGenerated
		{
			get;
			set;
		}
		// Override methods from IElementInteraction
		bool abort();
		bool commit();
		string getName();
    void setName(string Name);
	  int queryMaxNameLength();
    int queryMaxCommentLength();
	}
}
