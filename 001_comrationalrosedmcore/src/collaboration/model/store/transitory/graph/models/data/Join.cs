/*
 * Represents a join between two named elements of a view, storing its join type code, both element
 * names and a condition in a four-slot data shape. Properties read and write those slots through
 * private get/update/set helpers. JoinExpression joins element A, the keyword looked up from the
 * type code, and element B into one string. A join belongs to the View passed to its constructor
 * and is removed through that view. The rename, name-map and visitor hooks accept everything and
 * do nothing.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using models = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models;
	using DataGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.DataGraphVertex;
	using IDataGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex;
	using IDataGraphVertex_Fields = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields;
	using IDataGraphVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitorAcceptor;
	using IDataModelDependentFirstVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor;
	using IDataModelGuardianFirstVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelGuardianFirstVisitor;
	using IDataModelVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor;
	using IGraphVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor;
	using IOrderedNamedDataCollectionShape = com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShape;
	using IOrderedNamedDataCollectionShapeDesigner = com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShapeDesigner;
	using OrderedNamedDataCollectionShapeFactory = com.rational.rose.dm.core.collaboration.model.core.data.storage.OrderedNamedDataCollectionShapeFactory;
	using StateGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex;

	using System.Text;

	public class Join : AbstractDataModelElement, IJoin
	{
		public virtual sbyte JoinType
		{
			get
			{
				return getJoinTypeData();
			}
			set
			{
				updateJoinTypeData(value);
			}
		}
		public virtual string ElementA
		{
			get
			{
				return getElementAData();
			}
			set
			{
				updateElementAData(value);
			}
		}
		public virtual string ElementB
		{
			get
			{
				return getElementBData();
			}
			set
			{
				updateElementBData(value);
			}
		}
		public virtual string Condition
		{
			get
			{
				return getConditionData();
			}
			set
			{
				updateConditionData(value);
			}
		}
		/// <summary>
		/// Example: ElementA "orders", JoinType 1 and ElementB "customers" give "orders LEFT OUTER
		/// JOIN customers". Condition is not included. A type code outside 0 to 2 makes
		/// queryJoinTypeName throw IndexOutOfRangeException.
		/// </summary>
		public virtual string JoinExpression
		{
			get
			{
				StringBuilder joinExpression = new StringBuilder(ElementA).Append(" ").Append(queryJoinTypeName(JoinType)).Append(" ").Append(ElementB);
				return joinExpression.ToString();
			}

		}
		public virtual IView OwningView
		{
			get
			{
				return owningView;
			}

		}
		/// <summary>
		/// Set by both constructors; removeFromJoin uses it to reach the view that holds this join.
		/// </summary>
		internal View owningView;
		/// <summary>
		/// Indexed directly by the join type code and filled by the static constructor.
		/// </summary>
		private static readonly string[] joinTypeNames = new string[3];
		/// <summary>
		/// Shared by all joins and built once, before the first instance is constructed.
		/// </summary>
		private static IOrderedNamedDataCollectionShape joinShape;

		/// <summary>
		/// owningView.getDataModel() is evaluated in the base arguments, so a null view throws
		/// before the body runs. This overload takes the data model's VoidUniqueIdentity.
		/// </summary>
		internal Join(string joinName, View owningView): base(joinName, owningView.getDataModel().VoidUniqueIdentity, owningView.getDataModel(), owningView, joinShape)
		{
			this.owningView = owningView;
		}
		internal Join(string joinName, IUniqueIdentity uniqueIdentity, View owningView): base(joinName, uniqueIdentity, owningView.getDataModel(), owningView, joinShape)
		{
			this.owningView = owningView;
		}
		/// <summary>
		/// Any new name is accepted, and nameChange has nothing to update.
		/// </summary>
		public override bool canChangeNameTo(string newName)
		{
			return true;
		}
		public override void nameChange(string originalName, string newName)
		{
		}
		/// <summary>
		/// Asks the owning view to remove this join under its current name.
		/// </summary>
		public virtual void removeFromJoin()
		{
			owningView.removeJoin(getName());
		}
		/// <summary>
		/// The slot keys must match the names defined in the static constructor exactly.
		/// </summary>
		private sbyte getJoinTypeData()
		{
			return getByteData("joinType");
		}
		private void updateJoinTypeData(sbyte joinType)
		{
			setByteData("joinType", joinType, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		private void setJoinTypeData(sbyte joinType, sbyte updateState)
		{
			setByteData("joinType", joinType, updateState);
		}

		private string getElementAData()
		{
			return getStringData("elementA");
		}
		private void updateElementAData(string elementA)
		{
			setStringData("elementA", elementA, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		private void setElementAData(string elementA, sbyte updateState)
		{
			setStringData("elementA", elementA, updateState);
		}

		private string getElementBData()
		{
			return getStringData("elementB");
		}
		private void updateElementBData(string elementB)
		{
			setStringData("elementB", elementB, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		private void setElementBData(string elementB, sbyte updateState)
		{
			setStringData("elementB", elementB, updateState);
		}

		private string getConditionData()
		{
			return getStringData("condition");
		}
		private void updateConditionData(string condition)
		{
			setStringData("condition", condition, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		private void setConditionData(string condition, sbyte updateState)
		{
			setStringData("condition", condition, updateState);
		}

		/// <summary>
		/// Casts the signed byte to int and indexes the table directly, so negative codes and codes
		/// above 2 are out of range.
		/// </summary>
		private string queryJoinTypeName(sbyte joinType)
		{
			return joinTypeNames[(int) joinType];
		}
		/// <summary>
		/// Both visitor hooks are empty and do nothing when called.
		/// </summary>
		public override void acceptForSelfOnly(IDataModelGuardianFirstVisitor dataModelVisitor)
		{
		}
		public override void accept(IDataModelDependentFirstVisitor dataModelVisitor)
		{
		}
		/// <summary>
		/// These name-length and name-map hooks all report success without doing any work.
		/// </summary>
		internal override bool queryThisNameLengthValid(string name)
		{
			return true;
		}
		internal override bool canChangeShortennameTo(string shortname)
		{
			return true;
		}
		internal override bool removeSQLNameFromNameMap()
		{
			return true;
		}
		internal override bool addSQLNameToNameMap(string shortenName, string name)
		{
			return true;
		}
		/// <summary>
		/// Defines four slots, matching the count passed to the factory, then fills the keyword
		/// table: 0 inner, 1 left outer, 2 right outer.
		/// </summary>
		static Join()
		{
			joinShape = OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(4);
			((IOrderedNamedDataCollectionShapeDesigner) joinShape).defineShape("joinType", 1);
			((IOrderedNamedDataCollectionShapeDesigner) joinShape).defineShape("elementA", 0);
			((IOrderedNamedDataCollectionShapeDesigner) joinShape).defineShape("elementB", 0);
			((IOrderedNamedDataCollectionShapeDesigner) joinShape).defineShape("condition", 0);
			joinTypeNames[0] = "INNER JOIN";
			joinTypeNames[1] = "LEFT OUTER JOIN";
			joinTypeNames[2] = "RIGHT OUTER JOIN";
		} // End of Static Initializer
	}
}
