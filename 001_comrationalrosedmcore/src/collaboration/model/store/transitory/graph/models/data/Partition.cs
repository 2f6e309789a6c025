/*
 * Defines a partition element that an index constraint owns, registered in the data graph with a
 * shared data shape. Its Integer, Constant and Expression values are fixed: the getters return 0
 * or an empty string, and the setters and decomposeExpression do nothing. The naming and name-map
 * hooks all report success without checking anything, and the visitor hooks have empty bodies.
 */
using System;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	public class Partition:AbstractDataModelElement, IPartition
	{
		virtual public IIndexConstraint OwningIndexConstraint
		{
			get
			{
				return null;
			}
			
		}
		virtual public System.String Expression
		{
			get
			{
				return "";
			}
			
		}
		virtual public int Integer
		{
			get
			{
				return 0;
			}
			
			set
			{
			}
			
		}
		virtual public System.String Constant
		{
			get
			{
				return "";
			}
			
			set
			{
			}
			
		}
		
		internal IndexConstraint owningIndexConstraint;
		private static com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShape partitionShape;
		
		/// <summary>
		/// The owning index constraint supplies both the data model and the parent graph vertex;
		/// the cast to DataGraphVertex fails at run time if that constraint is not one.
		/// </summary>
		internal Partition(System.String partitionName, IUniqueIdentity uniqueIdentity, IndexConstraint owningIndexConstraint):base(partitionName, uniqueIdentity, owningIndexConstraint.getDataModel(), (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.DataGraphVertex) owningIndexConstraint, partitionShape)
		{
		}
		
		/// <summary>
		/// Runs before the first Partition is built, so partitionShape is filled in before the
		/// constructor hands it to the base class; the shape holds two named entries, integer and
		/// constant, with the type codes given here.
		/// </summary>
		static Partition()
		{
			partitionShape = com.rational.rose.dm.core.collaboration.model.core.data.storage.OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(2);
			((com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShapeDesigner) partitionShape).defineShape("integer", 3);
			((com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShapeDesigner) partitionShape).defineShape("constant", 0);
		}
		
		public virtual void  decomposeExpression(System.String expression)
		{
		}
		
		/// <summary>
		/// Every proposed name is accepted and nameChange does nothing, so partition names are not
		/// checked against one another here.
		/// </summary>
		public override bool canChangeNameTo(System.String newName)
		{
			return true;
		}
		
		public override void  nameChange(System.String originalName, System.String newName)
		{
		}
		
		public override void  acceptForSelfOnly(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelGuardianFirstVisitor dataModelVisitor)
		{
		}
		
		public override void  accept(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelVisitor)
		{
		}
		
		internal override bool queryThisNameLengthValid(System.String name)
		{
			return true;
		}
		
		internal override bool canChangeShortennameTo(System.String shortname)
		{
			return true;
		}
		
		internal override bool removeSQLNameFromNameMap()
		{
			return true;
		}
		
		internal override bool addSQLNameToNameMap(System.String shortenName, System.String name)
		{
			return true;
		}
	}
}
