using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;

namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// This interface provides interface for querying a DomainPackage instance for state information or,
	/// furthermore, modifying the state of a DomainPackage instance.  A DomainPackage is the Rose modeling
	/// element that represents a DM GlobalTypesRoot (a DM data containment object).
	/// </summary>
	public interface IDomainPackageInteraction : IElementInteraction, IInteraction
	{
		string Comment { get; set; }
		/// <summary>
		/// Check queryIsDBMSChangeable before setting this. querySupportedDBMSs returns the
		/// available choices.
		/// </summary>
		IDBMSInteraction DBMS { get; set; }

		bool abort();
		bool commit();
		string getName();
		void setName(string Name);
		int queryMaxNameLength();
		int queryMaxCommentLength();
		bool queryIsDBMSChangeable();
		IDBMSIterator querySupportedDBMSs();
		/// <summary>
		/// querySupportsDeferrable also exists on IDatabaseInteraction; this one answers for the
		/// domain package.
		/// </summary>
		bool querySupportsDeferrable();
		bool querySupportsForBitData();
	}
}
