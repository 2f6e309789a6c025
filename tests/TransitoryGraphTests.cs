/*
 * These tests build a small relational model through the data model factory and check, through its
 * public calls, how the model reads back, how its visitors order a walk, how elements are found by
 * identity, how edits move element states, where names clash, how view dependencies and
 * relationships change form, and how a schema moves between databases. Each test starts from
 * Build, which returns a fresh model, so tests share no state. Recorder and StatusRecorder capture
 * what the model hands them so that the assertions can inspect it afterwards.
 */
using System.Collections.Generic;
using com.rational.rose.dm.core.collaboration.model.core.identifier;
using com.rational.rose.dm.core.collaboration.model.store;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
using Xunit;

namespace DataModeler.Tests
{
    public class TransitoryGraphTests
    {
        /// <summary>Records the names handed to it, in order.</summary>
        class Recorder : DataModelVisitor, IDataModelGuardianFirstVisitor, IDataModelDependentFirstVisitor
        {
            /// <summary>
            /// Each entry is a kind prefix followed by the element name, so the ordering checks
            /// below can look up an element with IndexOf on a string such as "column ID".
            /// </summary>
            public readonly List<string> Names = new List<string>();
            public override void visit(IDatabase database) { Names.Add("database " + database.getName()); }
            public override void visit(ISchema schema) { Names.Add("schema " + schema.getName()); }
            public override void visit(ITable table) { Names.Add("table " + table.getName()); }
            public override void visit(IColumn column) { Names.Add("column " + column.getName()); }
            public override void visit(IUniqueConstraint uniqueConstraint) { Names.Add("key " + uniqueConstraint.getName()); }
            public override void visit(IReferenceConstraint referenceConstraint) { Names.Add("fk " + referenceConstraint.getName()); }
            /// <summary>
            /// Relationships are recorded without a name, so the uniqueness check in the visitor
            /// test only holds while the model has exactly one relationship, as Build gives it.
            /// </summary>
            public override void visit(IRelationship relationship) { Names.Add("relationship"); }
        }

        class StatusRecorder : IStatus
        {
            /// <summary>
            /// The caller owns this list; putMessage keeps only the message ID and drops the
            /// parameters.
            /// </summary>
            readonly List<int> messages;
            public StatusRecorder(List<int> messages) { this.messages = messages; }
            public void putMessage(int messageID, string[] logMessageParameters) { messages.Add(messageID); }
        }

        class Model
        {
            /// <summary>
            /// Handles to the elements Build creates, kept so the tests can check object identity
            /// with Assert.Same rather than comparing names.
            /// </summary>
            public IDataModel DataModel;
            public ISchema Schema;
            public ITable Parent, Child;
            public IColumn ParentId, ChildParentId;
            public IPrimaryKeyConstraint PrimaryKey;
            public IForeignKeyConstraint ForeignKey;
        }

        /// <summary>PARENT(ID) with a primary key, CHILD(PARENT_ID) with a foreign key to it.</summary>
        static Model Build()
        {
            var m = new Model();
            m.DataModel = new DataModelFactory().createDataModel();
            // Assigned straight after the model is created and before the first addDatabase, so
            // every element Build adds is created with this counter already in place.
            m.DataModel.IdentifierDefinitionState = new IdentifierCounter();
            IDatabase database = m.DataModel.addDatabase("DB");
            m.Schema = database.addSchema("S");
            m.Parent = m.Schema.addTable("PARENT");
            m.ParentId = m.Parent.addColumn("ID");
            m.PrimaryKey = m.Parent.addPrimaryKeyConstraint("PK_PARENT", m.ParentId);
            m.Child = m.Schema.addTable("CHILD");
            m.ChildParentId = m.Child.addColumn("PARENT_ID");
            // The foreign key takes the parent's primary key and the child's column, and it is
            // this call that gives the model the relationship the tests read back.
            m.ForeignKey = m.Child.addForeignKeyConstraint("FK_CHILD", m.PrimaryKey, m.ChildParentId);
            return m;
        }

        [Fact]
        public void TableWithColumnsKeysAndRelationshipReadsBack()
        {
            Model m = Build();
            // Looking up "parent" in lower case returns the PARENT table, so table lookup in a
            // schema ignores letter case.
            Assert.Same(m.Parent, m.Schema.getTable("parent"));
            Assert.True(m.Schema.containsTable("CHILD"));
            Assert.Same(m.ParentId, m.Parent.getColumn("ID"));
            Assert.Same(m.PrimaryKey, m.Parent.PrimaryKeyConstraint);
            Assert.Equal(new[] { m.ParentId }, m.PrimaryKey.Columns);
            Assert.True(m.PrimaryKey.isPrimaryKeyConstraint());
            Assert.Same(m.ForeignKey, m.Child.getForeignKeyConstraint("FK_CHILD"));
            IRelationship relationship = m.ForeignKey.getRelationship();
            Assert.Same(m.PrimaryKey, relationship.getUniqueConstraint());
            Assert.Same(m.Parent, relationship.getUniqueConstraintOwningTable());
            Assert.Same(m.Child, relationship.getReferenceConstraintOwningTable());
            Assert.True(relationship.isExplicitRelationship());
            // PARENT and CHILD are distinct tables, and the child's key column is not part of its
            // own primary key, which is the case these three flags describe.
            Assert.True(relationship.NonReflexive);
            Assert.True(relationship.NonIdentifyingRelationship);
            Assert.False(relationship.IsFromOtherSchema);

            // A second schema in the same database; a foreign key from a table there to PK_PARENT
            // is the case that sets IsFromOtherSchema.
            ITable elsewhere = m.Schema.OwningDatabase.addSchema("S2").addTable("ELSEWHERE");
            IColumn elsewhereParentId = elsewhere.addColumn("PARENT_ID");
            Assert.True(elsewhere.addForeignKeyConstraint("FK_ELSEWHERE", m.PrimaryKey, elsewhereParentId).getRelationship().IsFromOtherSchema);
        }

        [Fact]
        public void DependentFirstVisitsDependentsBeforeGuardiansAndGuardianFirstGuardiansFirstSiblingsInOrder()
        {
            Model m = Build();
            m.Parent.addColumn("NAME");
            var dependentFirst = new Recorder();
            // Recorder implements both visitor interfaces, so the cast chooses which accept
            // overload runs and with it the traversal order.
            m.DataModel.accept((IDataModelDependentFirstVisitor) dependentFirst);
            var guardianFirst = new Recorder();
            m.DataModel.accept((IDataModelGuardianFirstVisitor) guardianFirst);
            // each element once, and the walk can be repeated (visitation memory is cleared)
            Assert.Equal(11, dependentFirst.Names.Count);   // with the model's void database
            // A set built from the list has as many entries as the list, so no element was
            // recorded twice.
            Assert.Equal(new HashSet<string>(dependentFirst.Names).Count, dependentFirst.Names.Count);
            // Both walks reach the same elements; only their order may differ.
            Assert.Equal(new HashSet<string>(dependentFirst.Names), new HashSet<string>(guardianFirst.Names));
            Assert.Equal(dependentFirst.Names.Count, guardianFirst.Names.Count);
            // siblings in their own order: tables as the schema hands them on, columns by ordinal position
            foreach (string kind in new[] { "table ", "column " })
                Assert.Equal(dependentFirst.Names.FindAll(n => n.StartsWith(kind)), guardianFirst.Names.FindAll(n => n.StartsWith(kind)));
            // NAME was added after ID, so ordinal order puts ID first.
            Assert.True(guardianFirst.Names.IndexOf("column ID") < guardianFirst.Names.IndexOf("column NAME"));
            // Each pair is written as dependent then guardian; the relationship appears twice
            // because it depends on both the key and the foreign key.
            string[][] dependsOn =
            {
                new[] { "column ID", "table PARENT" }, new[] { "key PK_PARENT", "column ID" },
                new[] { "relationship", "key PK_PARENT" }, new[] { "relationship", "fk FK_CHILD" },
                new[] { "fk FK_CHILD", "column PARENT_ID" }, new[] { "table CHILD", "schema S" },
                new[] { "schema S", "database DB" },
            };
            foreach (string[] pair in dependsOn)
            {
                // The dependent-first walk must record the dependent before its guardian.
                Assert.True(dependentFirst.Names.IndexOf(pair[0]) < dependentFirst.Names.IndexOf(pair[1]), pair[0] + " before " + pair[1]);
                // The guardian-first walk must record the reverse order of the same pair.
                Assert.True(guardianFirst.Names.IndexOf(pair[1]) < guardianFirst.Names.IndexOf(pair[0]), pair[1] + " before " + pair[0]);
            }
        }

        [Fact]
        public void FindLocatesAnElementByItsUniqueIdentity()
        {
            Model m = Build();
            // This overload takes an explicit unique identity instead of letting the model assign
            // one.
            ITable audit = m.Schema.addTable("AUDIT", UniqueIdentityFactory.createUniqueIdentity("{AUDIT-ID}"));
            Assert.Same(audit, m.DataModel.find(UniqueIdentityFactory.createUniqueIdentity("{AUDIT-ID}")));
            // An identity that matches no element raises an exception rather than returning null.
            Assert.Throws<DataModelElementDoesNotExistException>(() => m.DataModel.find(UniqueIdentityFactory.createUniqueIdentity("{NONE}")));

            // a schema finds the element traced to an object model element, as the transformation does
            m.Child.TraceabilityLink = TraceabilityLinkFactory.createTraceabilityLink(UniqueIdentityFactory.createUniqueIdentity("{CLASS-ID}"), TableSourceTypes_Fields.CLASS);
            // Cleared before each findLinked call here, so every search starts with no element
            // marked as already visited.
            m.DataModel.clearVisitationMemory();
            Assert.Same(m.Child, m.Schema.findLinked(UniqueIdentityFactory.createUniqueIdentity("{CLASS-ID}")));
            m.DataModel.clearVisitationMemory();
            // AUDIT carries "{AUDIT-ID}" as its own identity, not as a traceability link, so
            // findLinked does not match it and throws.
            Assert.Throws<DataModelElementDoesNotExistException>(() => m.Schema.findLinked(UniqueIdentityFactory.createUniqueIdentity("{AUDIT-ID}")));
        }

        [Fact]
        public void EditsMoveElementStatesAndReAddingRestoresTheCommittedState()
        {
            Model m = Build();
            // After this call every element that Build created reports the Initial state.
            m.DataModel.commitInitialState();
            Assert.True(m.Parent.Initial);

            ITable added = m.Schema.addTable("NEW_TABLE");
            Assert.True(added.Added);
            // The table is removed by name, not by handle.
            m.Schema.removeTable("NEW_TABLE");
            Assert.True(added.Void);          // added then removed cancels out
            Assert.False(m.Schema.containsTable("NEW_TABLE"));

            // Renaming a column marks it Modified, and its table then finds it under the new name.
            m.ParentId.setName("PARENT_ID_RENAMED");
            Assert.True(m.ParentId.Modified);
            Assert.Same(m.ParentId, m.Parent.getColumn("PARENT_ID_RENAMED"));

            // Removing CHILD marks both the table and its column as Removed.
            m.Schema.removeTable("CHILD");
            Assert.True(m.Child.Removed);
            Assert.True(m.ChildParentId.Removed);   // removal reaches the table's columns
            // Adding a table under the name of a removed one returns the same object instead of a
            // new one.
            Assert.Same(m.Child, m.Schema.addTable("CHILD"));
            Assert.True(m.Child.Initial);           // re-adding restores the committed state

            // Resetting returns the renamed column to Initial, while the table that was added and
            // then removed stays Void.
            m.DataModel.resetInitialState();
            Assert.True(m.ParentId.Initial);
            Assert.True(added.Void);
        }

        [Fact]
        public void TablesAndViewsShareOneNamespaceInTheirSchema()
        {
            Model m = Build();
            // Renaming CHILD to the name of another table in the schema is rejected.
            Assert.Throws<ElementNamespaceConflictException>(() => m.Child.setName("PARENT"));
            m.Child.setName("child");               // a change of letter case alone is allowed
            Assert.Equal("child", m.Child.getName());
            // A blank name raises the same namespace exception as a clash does.
            Assert.Throws<ElementNamespaceConflictException>(() => m.Child.setName(" "));

            m.Child.setName("ORDERS");              // the schema finds a renamed table by its new name
            Assert.Same(m.Child, m.Schema.getTable("ORDERS"));
            // After the rename the old name is no longer present in the schema.
            Assert.False(m.Schema.containsTable("CHILD"));
            Assert.NotNull(m.Schema.addView("V"));
            // A view's name blocks a table rename, so tables and views are checked against each
            // other.
            Assert.Throws<ElementNamespaceConflictException>(() => m.Child.setName("V"));
        }

        [Fact]
        public void ConstraintNamesAreCheckedAcrossAllTablesOfTheSchema()
        {
            Model m = Build();
            // The foreign key sits on CHILD and the primary key on PARENT, yet the name clash is
            // still caught.
            Assert.Throws<ElementNamespaceConflictException>(() => m.ForeignKey.setName("PK_PARENT"));
            // This overload takes no name, so the model generates one, and the generated name
            // avoids PK_PARENT.
            IPrimaryKeyConstraint childKey = m.Child.addPrimaryKeyConstraint(m.ChildParentId);
            Assert.NotEqual("PK_PARENT", childKey.getName());
            Assert.Same(childKey, m.Child.PrimaryKeyConstraint);
        }

        [Fact]
        public void AViewColumnDerivedFromATableColumnTurnsItsImplicitDependencyExplicit()
        {
            Model m = Build();
            IView view = m.Schema.addView("V_PARENT");
            // A view cannot take the name of an existing table in the schema.
            Assert.Throws<ElementNamespaceConflictException>(() => view.setName("PARENT"));
            // The dependency is registered under the alias "P", which the later calls use to refer
            // to it.
            IImplicitViewDependency dependency = view.addImplicitViewDependencyTo("P", m.Parent);
            Assert.Same(view, dependency.Client);
            Assert.Same(m.Parent, dependency.getSupplier());
            Assert.True(view.containsImplicitViewDependency("P"));

            // addColumn returns the general column type; on a view the result is cast to
            // IViewColumn.
            IViewColumn viewColumn = (IViewColumn) view.addColumn("ID");
            // Naming the alias "P" here ties the new column to PARENT.ID, which removes the
            // implicit dependency and creates an explicit one.
            viewColumn.addDependingColumn("P", m.ParentId);

            Assert.False(view.containsImplicitViewDependency("P"));
            // Looking up "p" in lower case finds the dependency, so alias lookup ignores letter
            // case.
            IExplicitViewDependency explicitDependency = view.getExplicitViewDependency("p");
            Assert.NotNull(explicitDependency);
            Assert.Same(m.Parent, explicitDependency.getSupplier());
            // The explicit dependency keeps a link back to the implicit one it replaced.
            Assert.Same(dependency, explicitDependency.AssociatedImplicitViewDependency);
            // The column's view constraint lists PARENT.ID as its owning column.
            Assert.Equal(new[] { m.ParentId }, viewColumn.ViewConstraint.OwningColumns);
            Assert.Equal(new IViewColumn[] { viewColumn }, view.ViewColumns);
        }

        [Fact]
        public void PromotingAViewDependencyDerivesOneColumnPerSourceColumnAndWritesTheStatement()
        {
            Model m = Build();
            m.Parent.addColumn("NAME");
            IView view = m.Schema.addView("V");
            IImplicitViewDependency dependency = view.addImplicitViewDependencyTo("P", m.Parent);

            // Promotion derives one view column for each column of PARENT, here ID and NAME, in
            // ordinal order.
            IViewDependency promoted = view.attemptImplicitViewDepdendencyPromotion(dependency);

            Assert.True(promoted.isExplicitViewDependency());
            Assert.Equal(2, view.ViewColumns.Length);
            // Index 1 is NAME, derived through the alias as "P.NAME".
            Assert.Equal("P.NAME", view.ViewColumns[1].DerivationExpression);
            Assert.StartsWith("CREATE VIEW V", view.SQLStatement);
            // The statement selects each derived column through the alias from the supplier table.
            Assert.Contains("SELECT P.ID, P.NAME FROM PARENT", view.SQLStatement);
        }

        [Fact]
        public void ASchemaRelocatesToAnotherDatabaseOfTheModel()
        {
            Model m = Build();
            IDatabase first = m.Schema.OwningDatabase;
            // With only DB in the model the schema has no other database to move to.
            Assert.False(m.Schema.hasCandidateDatabasesToRelocateTo());
            IDatabase second = m.DataModel.addDatabase("DB2");
            Assert.True(m.Schema.hasCandidateDatabasesToRelocateTo());
            var messages = new List<int>();
            // The messages the recorder collects are not checked here.
            m.Schema.relocateTo(second, new StatusRecorder(messages));
            Assert.Same(second, m.Schema.OwningDatabase);
            Assert.False(first.containsSchema("S"));
            Assert.Same(m.Schema, second.getSchema("S"));
            // The schema's tables move with it and keep their identity.
            Assert.Same(m.Parent, m.Schema.getTable("PARENT"));
        }

        [Fact]
        public void RelationshipStateMovesBetweenImplicitAndExplicitForms()
        {
            Model m = Build();
            ITable other = m.Schema.addTable("OTHER");
            // PARENT holds the unique side of the relationship and OTHER the referencing side, as
            // the assertion after promotion confirms.
            IImplicitRelationship implicitRelationship = m.Parent.addImplicitRelationshipTo(other);
            // The delete rule, role name and both multiplicities set here are what the explicit
            // form must carry over.
            implicitRelationship.ReferentialIntegrityDeleteRuleType = ReferentialIntegrityRuleTypeEnumeration_Fields.SET_NULL;
            implicitRelationship.setUniqueConstraintRoleName("owner");
            implicitRelationship.setReferenceConstraintRoleMultiplicity(0, 5);
            implicitRelationship.setUniqueConstraintMultiplicityToZeroToOne();
            // A unique key added beside the primary key leaves the relationship to the primary key.
            m.Parent.addUniqueKeyConstraint("UK_PARENT", m.Parent.addColumn("CODE"));
            Assert.True(implicitRelationship.Existent, "still implicit");

            // Promotion is given PK_PARENT as the unique constraint for the new explicit
            // relationship.
            IExplicitRelationship explicitRelationship = m.DataModel.promoteRelationship(implicitRelationship, m.PrimaryKey);
            Assert.Same(other, explicitRelationship.getReferenceConstraintOwningTable());
            Assert.Equal(ReferentialIntegrityRuleTypeEnumeration_Fields.SET_NULL, explicitRelationship.ReferentialIntegrityDeleteRuleType);
            Assert.Equal("owner", explicitRelationship.getUniqueConstraintRoleName());
            // setReferenceConstraintRoleMultiplicity(0, 5) set the lower bound to 0 and the upper
            // bound to 5, and the explicit form keeps the upper bound of 5.
            Assert.Equal(5, explicitRelationship.getReferenceConstraintRoleMultiplicityUpperBound());
            Assert.True(explicitRelationship.isReferenceConstraintRoleMultiplicityUpperBound(), "upper");
            Assert.True(explicitRelationship.UniqueConstraintRoleMultiplicityZeroToOne, "zero-to-one");
            // Promotion copies PARENT's key column ID into OTHER.
            Assert.True(other.getColumn("ID").Nullable, "nullable");  // zero-to-one made the copied key column nullable
            Assert.False(implicitRelationship.Existent);   // the implicit form is gone
        }
    }
}
