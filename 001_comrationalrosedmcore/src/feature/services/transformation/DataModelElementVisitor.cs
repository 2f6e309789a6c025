using System;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;

namespace com.rational.rose.dm.core.feature.services.transformation
{

    /// <summary> The {@link com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitor} that gathers meaningful
    /// data model elements for use in Data Model Transformation and synchronization.
    /// </summary>
    public class DataModelElementVisitor : DataModelVisitor, IDataModelGuardianFirstVisitor, IDataModelVisitor
    {
        internal DataModelElementMap m_preTransformationMap = null;
        internal bool isDeleteExtraElements = false;

        /// <summary> Constructor</summary>
        /// <param name="preTransformationMap">
        /// The map that will store the preTransformation state.
        /// </param>
        internal DataModelElementVisitor(DataModelElementMap preTransformationMap)
        {
            m_preTransformationMap = preTransformationMap;
        }

        /// <summary>
        /// With deleteExtra set, primary key columns are recorded too, not only plain columns.
        /// </summary>
        internal DataModelElementVisitor(DataModelElementMap preTransformationMap, bool deleteExtra)
        {
            m_preTransformationMap = preTransformationMap;
            isDeleteExtraElements = deleteExtra;
        }

        // Begin DataModelVisitor Visitation Methods

        /// <summary> Visits an {@link ITable}.</summary>
        /// <param name="table">    The {@link ITable} to visit</param>
        /// <seealso cref="com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable">com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable</seealso>
        public override void visit(ITable table)
        {
            System.String uniqueId = table.getUniqueIdentity().Identifier;
            // Tables are recorded with type 1 and no parent id.
            IDataModelElement element = new DataModelElement(1, "");
            m_preTransformationMap.addElement(uniqueId, element);
        }

        /// <summary> Visits an {@link IColumn}.</summary>
        /// <param name="column">    The {@link IColumn} to visit
        /// </param>
        /// <seealso cref="com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn">com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn</seealso>
        public override void visit(IColumn column)
        {
            //This method was changed to exclude all foreign keys from the DataModel,
            // because they are completely useless and because they were causing empty SQL statements
            // to be generated.
            if ((!isDeleteExtraElements && !column.PartOfForeignKey && !column.PartOfPrimaryKey) || (isDeleteExtraElements && !column.PartOfForeignKey))
            {
                // If the column is not part of a primary key or foreign key
                System.String uniqueId = column.getUniqueIdentity().Identifier;

                IEntity parentEntity = column.getOwningEntity();
                // Columns whose owner is not a table are not recorded.
                if (parentEntity.isTable())
                {
                    ITable parentTable = (ITable)parentEntity;
                    System.String tableUniqueId = parentTable.getUniqueIdentity().Identifier;
                    // Columns are recorded with type 2 and their table's id as parent.
                    IDataModelElement element = new DataModelElement(2, tableUniqueId);
                    m_preTransformationMap.addElement(uniqueId, element);
                }
            }
        }

        /// <summary> Visits an {@link IRelationship}.</summary>
        /// <param name="relationship">    The {@link IRelationship} to visit
        /// </param>
        /// <seealso cref="com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IRelationship">com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IRelationship</seealso>
        public override void visit(IRelationship relationship)
        {
            System.String uniqueId = relationship.getUniqueIdentity().Identifier;
            // Relationships are recorded with type 4 and no parent id.
            IDataModelElement element = new DataModelElement(4, "");
            m_preTransformationMap.addElement(uniqueId, element);
        }
        // End DataModelVisitor Visitation Methods
    }
}
