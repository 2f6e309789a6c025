/*
 * Visitor with one visit overload per data-model element kind, 22 in all. The overload is picked
 * at compile time from the argument's declared type, so an element must call visit with a
 * reference typed as its own interface. Adding an element kind means adding an overload here, and
 * every class implementing this interface must then add it too or stop compiling.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors
{
	public interface IDataModelVisitor
	{
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDataModel dataModel);
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database);
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomainPackage domainPackage);
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema schema);
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain domain);
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable table);
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IAUXTable auxtable);
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITableSpace tableSpace);
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITableSpaceDependency tableSpaceDependency);
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView view);
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewConstraint viewConstraint);
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependency dependency);
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger trigger);
		/// <summary>
		/// IViewColumn derives from IColumn and has no overload of its own, so view columns arrive
		/// here and can only be told apart by a runtime type check.
		/// </summary>
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn column);
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IUniqueConstraint uniqueConstraint);
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IReferenceConstraint referenceConstraint);
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IRelationship relationship);
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IValueConstraint valueConstraint);
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IIndexConstraint indexConstraint);
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedurePackage storedProcedurePackage);
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure storedProcedure);
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedureParameter storedProcedureParameter);
	}
}
