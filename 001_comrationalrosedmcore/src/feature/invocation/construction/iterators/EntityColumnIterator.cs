/*
 * Builds a fixed list of entity-column interactions when constructed, then hands them out one at a
 * time through hasMore and next. Two constructors take columns that are already interactions, from
 * a table or a view, and stamp each with its owner. The third walks a transitory view's explicit
 * dependencies and their constraints through two nested consumer callbacks, collecting columns and
 * their dependencies in two parallel lists. addToVector then wraps each column and its owning
 * table or view in transitory adapters, passing on the advisor and user-interaction connection
 * given to the constructor.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
    public class EntityColumnIterator : com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IEntityColumnIterator, com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IElementIterator
    {
        /// <summary>
        /// Enumerator over the list built in the constructor. It is the only state hasMore and next
        /// share, so each call to hasMore moves it forward one step.
        /// </summary>
        private System.Collections.IEnumerator m_entityColumnEnumeration = null;
        private com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor m_advisor = null;
        private com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection m_userInteractionConnection = null;
        public EntityColumnIterator(com.rational.rose.dm.core.collaboration.interaction.modelElements.ITableInteraction table, com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor advisor, com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection userInteractionConnection)
        {
            m_advisor = advisor;
            m_userInteractionConnection = userInteractionConnection;
            // The columns are copied out of the table's iterator, so the result no longer depends
            // on that iterator's position; 10 is only a starting capacity.
            System.Collections.ArrayList vectorOfColumns = new System.Collections.ArrayList(10);
            com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IColumnIterator columnIterator = table.Columns;
            while (columnIterator.hasMore())
            {
                // The cast assumes every column the table yields also implements
                // IEntityColumnInteraction; any other type throws InvalidCastException and the
                // constructor fails.
                com.rational.rose.dm.core.collaboration.interaction.modelElements.IEntityColumnInteraction entityColumn = (com.rational.rose.dm.core.collaboration.interaction.modelElements.IEntityColumnInteraction)columnIterator.next();
                // Setting Entity to the table being iterated lets anyone calling next reach the
                // owning table from each column.
                entityColumn.Entity = table;
                vectorOfColumns.Add(entityColumn);
            }
            m_entityColumnEnumeration = vectorOfColumns.GetEnumerator();
        }

        public EntityColumnIterator(com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewInteraction view, com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor advisor, com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection userInteractionConnection)
        {
            m_advisor = advisor;
            m_userInteractionConnection = userInteractionConnection;
            System.Collections.ArrayList vectorOfColumns = new System.Collections.ArrayList(10);
            com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IViewColumnIterator columnIterator = view.ViewColumns;
            while (columnIterator.hasMore())
            {
                // Same rule as the table constructor: every view column must also be an
                // IEntityColumnInteraction, or the cast throws.
                com.rational.rose.dm.core.collaboration.interaction.modelElements.IEntityColumnInteraction entityColumn = (com.rational.rose.dm.core.collaboration.interaction.modelElements.IEntityColumnInteraction)columnIterator.next();
                // Each column is stamped with this view as its owning entity.
                entityColumn.Entity = view;
                vectorOfColumns.Add(entityColumn);
            }
            m_entityColumnEnumeration = vectorOfColumns.GetEnumerator();
        }

        public EntityColumnIterator(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView view, com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor advisor, com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection userInteractionConnection)
        {
            m_advisor = advisor;
            m_userInteractionConnection = userInteractionConnection;
            System.Collections.ArrayList columnVector = new System.Collections.ArrayList(10);   //All columns for each view.
            System.Collections.ArrayList dependencyVector = new System.Collections.ArrayList(10);//Corresponding dependencies...

            // The consumer fills both lists in step. For each column added to columnVector, the
            // dependency it was reached through is added to dependencyVector at the same index,
            // and addToVector relies on this.
            com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependencyConsumer viewColumnConsumer =
                new AnonymousClassIViewDependencyConsumer(columnVector, dependencyVector, this);

            // The consumer callbacks run during this call, so both lists are complete before
            // addToVector reads them.
            view.enumerateExplicitViewDependencies(viewColumnConsumer);
            m_entityColumnEnumeration = addToVector(columnVector, dependencyVector).GetEnumerator();
        }

        /// <summary>
        /// Advances the enumerator and reports whether an element is there. Callers must call it
        /// exactly once before each next, because calling it twice in a row skips an element.
        /// </summary>
        public virtual bool hasMore()
        {
            return (m_entityColumnEnumeration.MoveNext());
        }

        /// <summary>
        /// Returns the element hasMore moved to, without advancing. Reading Current before the
        /// first hasMore, or after hasMore returned false, makes the enumerator throw
        /// InvalidOperationException.
        /// </summary>
        public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IEntityColumnInteraction next()
        {
            return (com.rational.rose.dm.core.collaboration.interaction.modelElements.IEntityColumnInteraction)m_entityColumnEnumeration.Current;
        }

        /// <summary>
        /// Turns the parallel column and dependency lists into interaction columns, one per entry,
        /// reading dependencyVector at the same index. Example: dependency D1 owning columns c1 and
        /// c2, and dependency D2 owning c3, arrive as [c1, c2, c3] and [D1, D1, D2]. c3's entity
        /// adapter therefore gets D2's name as its correlation name.
        /// </summary>
        private System.Collections.ArrayList addToVector(System.Collections.ArrayList columnVector, System.Collections.ArrayList dependencyVector)
        {
            System.Collections.ArrayList vectorOfColumns = new System.Collections.ArrayList(10);   //All columns for each view.
            for (int columnIndex = 0; columnIndex < columnVector.Count; columnIndex++)
            {
                com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn column = (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn) columnVector[columnIndex];

                com.rational.rose.dm.core.collaboration.interaction.modelElements.IEntityInteraction entity = null;
                com.rational.rose.dm.core.collaboration.interaction.modelElements.IEntityColumnInteraction entityColumn = null;
                // The owning entity decides which adapter pair is made. A table gets table and
                // column adapters; anything else is cast to IView and gets view and view-column
                // adapters.
                if (column.getOwningEntity().isTable() == true)
                {
                    // A new entity adapter is made for every column, so two columns of the same
                    // table each carry their own adapter and correlation name.
                    entity = new com.rational.rose.dm.core.feature.invocation.construction.adapters.TableInteractionTransitoryAdapter
                                       (((com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable)
                                            column.getOwningEntity()), m_advisor, m_userInteractionConnection);
                    entityColumn = new com.rational.rose.dm.core.feature.invocation.construction.adapters.ColumnInteractionTransitoryAdapter(column, m_advisor, m_userInteractionConnection);
                }
                else
                {
                    entity = new com.rational.rose.dm.core.feature.invocation.construction.adapters.ViewInteractionTransitoryAdapter (((com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView)
                                   column.getOwningEntity()), m_advisor, m_userInteractionConnection);
                    entityColumn = new com.rational.rose.dm.core.feature.invocation.construction.adapters.ViewColumnInteractionTransitoryAdapter(column, m_advisor, m_userInteractionConnection);
                }
                // The correlation name comes from the dependency through which this column was
                // reached. The same table reached through two dependencies therefore yields
                // columns with different correlation names.
                entity.CorrelationName = ((com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependency)dependencyVector[columnIndex]).getName();
                entityColumn.Entity = (entity);
                vectorOfColumns.Add(entityColumn);
            }
            return vectorOfColumns;
        }

        /// <summary>
        /// Callback for enumerateExplicitViewDependencies. It holds the two lists shared with the
        /// constructor and, for each dependency, starts a nested enumeration of that dependency's
        /// view constraints.
        /// </summary>
        private class AnonymousClassIViewDependencyConsumer : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependencyConsumer
        {
            public AnonymousClassIViewDependencyConsumer(System.Collections.ArrayList columnVector, System.Collections.ArrayList dependencyVector, EntityColumnIterator enclosingInstance)
            {
                InitBlock(columnVector, dependencyVector, enclosingInstance);
            }
            private void InitBlock(System.Collections.ArrayList columnVector, System.Collections.ArrayList dependencyVector, EntityColumnIterator enclosingInstance)
            {
                this.columnVector = columnVector;
                this.dependencyVector = dependencyVector;
                this.enclosingInstance = enclosingInstance;
            }
            public EntityColumnIterator Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }
            System.Collections.ArrayList columnVector;
            System.Collections.ArrayList dependencyVector;
            EntityColumnIterator enclosingInstance;
            public virtual void consumeViewDependency(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependency dependency)
            {
                // Every dependency delivered here is cast to IExplicitViewDependency; a dependency
                // of another kind throws InvalidCastException out of the enumeration.
                com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IExplicitViewDependency explicitDependency = (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IExplicitViewDependency)dependency;
                com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewConstraintConsumer viewColumnConsumer = new AnonymousClassIViewConstraintConsumer(columnVector, dependencyVector, explicitDependency, this);
                explicitDependency.enumerateViewConstraints(viewColumnConsumer);
            }

            /// <summary>
            /// Inner callback for one dependency's view constraints. It captures that dependency so
            /// each column it adds can be paired with it.
            /// </summary>
            private class AnonymousClassIViewConstraintConsumer : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewConstraintConsumer
            {
                public AnonymousClassIViewConstraintConsumer(System.Collections.ArrayList columnVector, System.Collections.ArrayList dependencyVector, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IExplicitViewDependency explicitDependency, AnonymousClassIViewDependencyConsumer enclosingInstance)
                {
                    InitBlock(columnVector, dependencyVector, explicitDependency, enclosingInstance);
                }
                private void InitBlock(System.Collections.ArrayList columnVector, System.Collections.ArrayList dependencyVector, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IExplicitViewDependency explicitDependency, AnonymousClassIViewDependencyConsumer enclosingInstance)
                {
                    this.columnVector = columnVector;
                    this.dependencyVector = dependencyVector;
                    this.explicitDependency = explicitDependency;
                    this.enclosingInstance = enclosingInstance;
                }
                public AnonymousClassIViewDependencyConsumer Enclosing_Instance
                {
                    get
                    {
                        return enclosingInstance;
                    }

                }
                System.Collections.ArrayList columnVector;
                System.Collections.ArrayList dependencyVector;
                com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IExplicitViewDependency explicitDependency;
                AnonymousClassIViewDependencyConsumer enclosingInstance;
                public virtual void consumeViewConstraint(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewConstraint viewConstraint)
                {
                    com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn[] viewColumns = viewConstraint.OwningColumns;
                    // Adds a column and its dependency together, so the two lists always have the
                    // same length. A constraint with an empty OwningColumns array adds nothing.
                    for (int viewColumnIndex = 0; viewColumnIndex < viewColumns.Length; viewColumnIndex++)
                    {
                        columnVector.Add(viewColumns[viewColumnIndex]);
                        dependencyVector.Add(explicitDependency);
                    }
                }
            }
        }
    }
}
