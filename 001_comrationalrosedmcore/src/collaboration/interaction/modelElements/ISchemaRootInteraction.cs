namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// Summary description for ISchemaRootInteraction.
	/// </summary>
	public interface ISchemaRootInteraction : IElementInteraction, IInteraction
	{
		/// <summary>Comment associated with this element.</summary>
		string Comment
		{
			get;
			set;
		}
		/// <summary>Schemas in the entire schema root.</summary>
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ISchemaIterator Schemas
		{
			get;
		}
    bool abort();
    bool commit();
    string getName();
    void setName(string Name);
    int queryMaxNameLength();
    int queryMaxCommentLength();
    /// <summary>
    /// Names of the database types that this schema root supports.
    /// </summary>
    com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDatabaseNameIterator querySupportedDatabases();
	}
}
