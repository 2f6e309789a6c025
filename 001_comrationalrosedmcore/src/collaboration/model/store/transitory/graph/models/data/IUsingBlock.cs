/*
 * Declares a using block attached to an IAbstractDataModelElement, with data set, quantity and
 * erase settings. Unlike the element interfaces around it, it extends no graph or visitor
 * interface.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Summary description for IUsingBlock.
	/// </summary>
	public interface IUsingBlock
	{
		IAbstractDataModelElement OwningAbstractElement
		{
			get;
		}
		string Expression
		{
			get;
		}
		sbyte DataSet
		{
			get;
			set;
		}
		string DataSetName
		{
			get;
			set;
		}
		int PrimaryQuantity
		{
			get;
			set;
		}
		int SecondaryQuantity
		{
			get;
			set;
		}
		sbyte Erase
		{
			get;
			set;
		}

		void decomposeExpression(string expression);
	}
}
