/*
 * Three entry points: accept for guardian-first visitors, accept for dependent-first visitors, and
 * acceptForSelfOnly, which exists only for the guardian-first kind. Which accept runs is fixed at
 * compile time by the declared type of the visitor argument.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors
{
	public interface IDataModelVisitorAcceptor
	{
		void accept(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelGuardianFirstVisitor dataModelGuardianFirstVisitor);
		void acceptForSelfOnly(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelGuardianFirstVisitor dataModelGuardianFirstVisitor);
		void accept(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelDependentFirstVisitor);
	}
}
