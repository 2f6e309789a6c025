/*
 * The common contract for constraints owned by a table. Deferrability is exposed both as the
 * Deferrable and InitiallyDeferred properties and as setAs/setAsNot method pairs, and
 * canBeDeferrable reports whether deferring is allowed.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IConstraint:IAbstractDataModelElement
	{
		ITable OwningTable{get; }
		
		bool Deferrable{get; set; }
		
		bool InitiallyDeferred{get; set; }
		
		bool canBeDeferrable();
		
		void  setAsDeferrable();
		
		void  setAsInitiallyDeferred();
		
		void  setAsNonDeferrable();
		
		void  setAsNotInitiallyDeferred();
	}
}
