using System.Collections.Generic;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors
{
	/// <summary>
	/// Records every element a dependent-first walk hands it, in that order, and hands them on
	/// again as an acceptor: reversed for a guardian-first visitor, so each guardian comes before
	/// the elements that depend on it, and in the recorded order for a dependent-first visitor.
	/// Each element is handed on through the visit overload it was recorded with.
	/// </summary>
	public class DataModelCollectingDependentFirstVisitorAndAcceptor : DataModelVisitor, IDataModelCollectingDependentFirstVisitorAndAcceptor
	{
		private delegate void CollectedVisit(IDataModelVisitor dataModelVisitor);

		private List<CollectedVisit> collectedVisits = new List<CollectedVisit>();

		public DataModelCollectingDependentFirstVisitorAndAcceptor()
		{
		}

		public override void  visit(IDataModel dataModel)
		{
			collectedVisits.Add(delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(dataModel); });
		}

		public override void  visit(IDatabase database)
		{
			collectedVisits.Add(delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(database); });
		}

		public override void  visit(IDomainPackage domainPackage)
		{
			collectedVisits.Add(delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(domainPackage); });
		}

		public override void  visit(ISchema schema)
		{
			collectedVisits.Add(delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(schema); });
		}

		public override void  visit(IDomain domain)
		{
			collectedVisits.Add(delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(domain); });
		}

		public override void  visit(ITable table)
		{
			collectedVisits.Add(delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(table); });
		}

		public override void  visit(IAUXTable auxtable)
		{
			collectedVisits.Add(delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(auxtable); });
		}

		public override void  visit(ITableSpace tableSpace)
		{
			collectedVisits.Add(delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(tableSpace); });
		}

		public override void  visit(ITableSpaceDependency tableSpaceDependency)
		{
			collectedVisits.Add(delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(tableSpaceDependency); });
		}

		public override void  visit(IView view)
		{
			collectedVisits.Add(delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(view); });
		}

		public override void  visit(IViewConstraint viewConstraint)
		{
			collectedVisits.Add(delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(viewConstraint); });
		}

		public override void  visit(IViewDependency dependency)
		{
			collectedVisits.Add(delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(dependency); });
		}

		public override void  visit(IColumn column)
		{
			collectedVisits.Add(delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(column); });
		}

		public override void  visit(IUniqueConstraint uniqueConstraint)
		{
			collectedVisits.Add(delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(uniqueConstraint); });
		}

		public override void  visit(IReferenceConstraint referenceConstraint)
		{
			collectedVisits.Add(delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(referenceConstraint); });
		}

		public override void  visit(IRelationship relationship)
		{
			collectedVisits.Add(delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(relationship); });
		}

		public override void  visit(IValueConstraint valueConstraint)
		{
			collectedVisits.Add(delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(valueConstraint); });
		}

		public override void  visit(IIndexConstraint indexConstraint)
		{
			collectedVisits.Add(delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(indexConstraint); });
		}

		public override void  visit(ITrigger trigger)
		{
			collectedVisits.Add(delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(trigger); });
		}

		public override void  visit(IStoredProcedurePackage storedProcedurePackage)
		{
			collectedVisits.Add(delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(storedProcedurePackage); });
		}

		public override void  visit(IStoredProcedure storedProcedure)
		{
			collectedVisits.Add(delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(storedProcedure); });
		}

		public override void  visit(IStoredProcedureParameter storedProcedureParameter)
		{
			collectedVisits.Add(delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(storedProcedureParameter); });
		}

		public virtual void  accept(IDataModelGuardianFirstVisitor dataModelGuardianFirstVisitor)
		{
			for (int i = collectedVisits.Count - 1; i >= 0; i--)
				collectedVisits[i](dataModelGuardianFirstVisitor);
		}

		/// <summary>
		/// The collector has no element of its own, so this hands on what it collected, as accept
		/// does.
		/// </summary>
		public virtual void  acceptForSelfOnly(IDataModelGuardianFirstVisitor dataModelGuardianFirstVisitor)
		{
			accept(dataModelGuardianFirstVisitor);
		}

		public virtual void  accept(IDataModelDependentFirstVisitor dataModelDependentFirstVisitor)
		{
			for (int i = 0; i < collectedVisits.Count; i++)
				collectedVisits[i](dataModelDependentFirstVisitor);
		}
	}
}
