/*
 * A storage container owned by a table space, with Device, MaxSize, InitSize and ExtentSize
 * settings. Expression is get-only, so an expression comes in through decomposeExpression.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IContainer:IAbstractDataModelElement
	{
		ITableSpace OwningTableSpace{get; }
		
		string Expression{get; }
		
		string Device{get; set; }
		
		int MaxSize{get; set; }
		
		int InitSize{get; set; }
		
		int ExtentSize{get; set; }
		
		void  decomposeExpression(string expression);
	}
}
