namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// Summary description for IPackageInteraction.
	/// </summary>
	public interface IPackageInteraction : IElementInteraction, IInteraction
	{
		/// <summary>Comment associated with this element.</summary>
		string Comment
		{
			get;
			set;
		}
		/// <summary>
		/// Read-only; the schema that owns the package.
		/// </summary>
		ISchemaInteraction Schema
		{
			get;
		}
    bool abort();
    bool commit();
    string getName();
    void setName(string Name);
    int queryMaxNameLength();
    int queryMaxCommentLength();
	}
}
