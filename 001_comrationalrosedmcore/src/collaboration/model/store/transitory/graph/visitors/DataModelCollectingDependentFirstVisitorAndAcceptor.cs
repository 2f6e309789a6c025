using System.Collections.Generic;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors
{
	/// <summary>
	/// Records every element a dependent-first walk hands it, in that order, and hands them on
	/// again as an acceptor: in the recorded order for a dependent-first visitor, and for a
	/// guardian-first visitor kind by kind, guardian kinds first (model, domain packages, domains,
	/// databases, tablespaces, schemata, stored procedure packages, procedures, parameters, tables,
	/// aux tables, tablespace dependencies, views, columns, triggers (whose update keys are columns),
	/// unique keys, indexes, reference keys, relationships, check constraints, view constraints,
	/// view dependencies), each kind in the recorded order, so siblings keep their own order
	/// (columns by ordinal position). Replaying the walk reversed would put guardians first too,
	/// but siblings last to first.
	/// Each element is handed on through the visit overload it was recorded with.
	/// </summary>
	public class DataModelCollectingDependentFirstVisitorAndAcceptor : DataModelVisitor, IDataModelCollectingDependentFirstVisitorAndAcceptor
	{
		private delegate void CollectedVisit(IDataModelVisitor dataModelVisitor);

		private List<CollectedVisit> collectedVisits = new List<CollectedVisit>();

		private List<int> guardianRanks = new List<int>();

		private const int GUARDIAN_RANKS = 22;

		public DataModelCollectingDependentFirstVisitorAndAcceptor()
		{
		}

		public override void  visit(IDataModel dataModel)
		{
			collect(0, delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(dataModel); });
		}

		public override void  visit(IDatabase database)
		{
			collect(3, delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(database); });
		}

		public override void  visit(IDomainPackage domainPackage)
		{
			collect(1, delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(domainPackage); });
		}

		public override void  visit(ISchema schema)
		{
			collect(5, delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(schema); });
		}

		public override void  visit(IDomain domain)
		{
			collect(2, delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(domain); });
		}

		public override void  visit(ITable table)
		{
			collect(9, delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(table); });
		}

		public override void  visit(IAUXTable auxtable)
		{
			collect(10, delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(auxtable); });
		}

		public override void  visit(ITableSpace tableSpace)
		{
			collect(4, delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(tableSpace); });
		}

		public override void  visit(ITableSpaceDependency tableSpaceDependency)
		{
			collect(11, delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(tableSpaceDependency); });
		}

		public override void  visit(IView view)
		{
			collect(12, delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(view); });
		}

		public override void  visit(IViewConstraint viewConstraint)
		{
			collect(20, delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(viewConstraint); });
		}

		public override void  visit(IViewDependency dependency)
		{
			collect(21, delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(dependency); });
		}

		public override void  visit(IColumn column)
		{
			collect(13, delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(column); });
		}

		public override void  visit(IUniqueConstraint uniqueConstraint)
		{
			collect(15, delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(uniqueConstraint); });
		}

		public override void  visit(IReferenceConstraint referenceConstraint)
		{
			collect(17, delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(referenceConstraint); });
		}

		public override void  visit(IRelationship relationship)
		{
			collect(18, delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(relationship); });
		}

		public override void  visit(IValueConstraint valueConstraint)
		{
			collect(19, delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(valueConstraint); });
		}

		public override void  visit(IIndexConstraint indexConstraint)
		{
			collect(16, delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(indexConstraint); });
		}

		public override void  visit(ITrigger trigger)
		{
			collect(14, delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(trigger); });
		}

		public override void  visit(IStoredProcedurePackage storedProcedurePackage)
		{
			collect(6, delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(storedProcedurePackage); });
		}

		public override void  visit(IStoredProcedure storedProcedure)
		{
			collect(7, delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(storedProcedure); });
		}

		public override void  visit(IStoredProcedureParameter storedProcedureParameter)
		{
			collect(8, delegate(IDataModelVisitor dataModelVisitor) { dataModelVisitor.visit(storedProcedureParameter); });
		}

		private void  collect(int guardianRank, CollectedVisit collectedVisit)
		{
			collectedVisits.Add(collectedVisit);
			guardianRanks.Add(guardianRank);
		}

		public virtual void  accept(IDataModelGuardianFirstVisitor dataModelGuardianFirstVisitor)
		{
			for (int rank = 0; rank < GUARDIAN_RANKS; rank++)
				for (int i = 0; i < collectedVisits.Count; i++)
					if (guardianRanks[i] == rank)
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
