/*
 * Hands elements met during a walk of the data model to an ISchemaMigrationMediator, with one
 * migrate call per element, for tables and their columns, constraints, relationships and triggers,
 * and for stored procedure packages, procedures and parameters. The mediator is fixed at
 * construction and shared by every visit. Any other element kind, such as a view, schema or
 * database, falls back to the empty DataModelVisitor method and is not migrated.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.migration.schema
{
	public class DataModelGuardianFirstSchemaMigrationVisitor:DataModelVisitor, IDataModelGuardianFirstVisitor
	{
		private ISchemaMigrationMediator schemaMigrationMediator = null;
        public DataModelGuardianFirstSchemaMigrationVisitor(ISchemaMigrationMediator schemaMigrationMediator)
        {
            this.schemaMigrationMediator = schemaMigrationMediator;
        }

	    /// <summary>
	    /// Only columns whose owning entity is a table are migrated, and columns owned by any other
	    /// kind of entity are skipped.
	    /// </summary>
	    public override void visit(IColumn column)
        {
            if (column.getOwningEntity().isTable())
                schemaMigrationMediator.migrate(column);
        }
        public override void  visit(IIndexConstraint indexConstraint)
        {
            schemaMigrationMediator.migrate(indexConstraint);
        }
        public override void  visit(IStoredProcedurePackage storedProcedurePackage)
        {
            schemaMigrationMediator.migrate(storedProcedurePackage);
        }
        public override void  visit(IStoredProcedure storedProcedure)
        {
            schemaMigrationMediator.migrate(storedProcedure);
        }
        public override void  visit(IStoredProcedureParameter storedProcedureParameter)
        {
            schemaMigrationMediator.migrate(storedProcedureParameter);
        }
        public override void  visit(IReferenceConstraint referenceConstraint)
        {
            schemaMigrationMediator.migrate(referenceConstraint);
        }
        public override void  visit(IRelationship relationship)
        {
            schemaMigrationMediator.migrate(relationship);
        }
        public override void  visit(ITable table)
        {
            schemaMigrationMediator.migrate(table);
        }
        public override void  visit(ITrigger trigger)
        {
            schemaMigrationMediator.migrate(trigger);
        }
        public override void  visit(IUniqueConstraint uniqueConstraint)
        {
            schemaMigrationMediator.migrate(uniqueConstraint);
        }
        public override void  visit(IValueConstraint valueConstraint)
        {
            schemaMigrationMediator.migrate(valueConstraint);
        }
	}
}
