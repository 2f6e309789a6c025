/*
 * Declares a view column as both a column and an entity column, adding an expression string and
 * read-only links to its schema and owning view.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// Summary description for IViewColumnInteraction.
	/// </summary>
	public interface IViewColumnInteraction :  IColumnInteraction, IEntityColumnInteraction, ITypeInformationInteraction, IElementInteraction, IInteraction
	{
    string Expression
    {
      get;
      set;
    }
    com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema Schema
    {
      get;
    }
    IViewInteraction View
    {
      get;
    }
	}
}
