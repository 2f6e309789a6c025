using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;

namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// This interface provides service access for querying a DataType instance for state information or,
	/// furthermore, modifying the state of a DataType instance.
	/// </summary>
	public interface IDataTypeInteraction : IElementInteraction, IInteraction
	{
		string Comment { get; set; }

		bool abort();
		bool commit();
		string getName();
		void setName(string Name);
		int queryMaxNameLength();
		int queryMaxCommentLength();
		/// <summary>
		/// The queryCanBe methods report what this type permits for a column that uses it.
		/// </summary>
		bool queryCanBeInPrimaryKey();
		bool queryIsPrecisionConfigurable();
		bool queryIsScaleConfigurable();
		bool queryIsLengthConfigurable();
		bool queryCanBeBitData();
		bool queryCanBeNullable();
		bool queryCanBeInIdentityConstraint();
		bool queryCanBeInUniqueConstraint();
		bool queryCanBeDefaulted();
		/// <summary>
		/// These are the limits for a column's Length, Scale and Precision on this type. Each pairs
		/// with a queryIs...Configurable check above.
		/// </summary>
		int queryMaxLength();
		int queryMaxScale();
		int queryMaxPrecision();
		IDefaultConstraintIterator queryDefaultConstraints();
		IDefaultValueTypeIterator queryDefaultValueTypes();
	}
}
