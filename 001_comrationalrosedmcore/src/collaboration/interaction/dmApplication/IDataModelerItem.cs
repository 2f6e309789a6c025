using com.rational.rose.dm.core.engine;

namespace com.rational.rose.dm.core.collaboration.interaction.dmApplication
{
	/// <summary>
	/// This interface provides access to common properties that the host application modeling tool exposes for all IRoseItem-based
	/// instances.  These Rose items are related to the UML model, which include Model, Package, Class, Attribute, etc., and is referred
	/// to as a modeling item n the context of the Data Modeler AddIn application.
	/// </summary>
	public interface IDataModelerItem
	{
		string ID { get; }

		/// <summary>
		/// Kind tests are separate bools rather than one enum, and nothing here stops more than one
		/// from being true. Type gives the int form.
		/// </summary>
		bool CheckConstraint { get; }
		bool Column { get; }
		bool ObjectIdentityAttribute { get; }
		bool ComponentViewPackage { get; }
		bool ComponentViewRoot { get; }
		bool Database { get; }
		bool DataModelerItem { get; }
		bool ForeignKey { get; }
		bool IdentifyingRelationship { get; }
		bool Locked { get; }
		bool LogicalViewRoot { get; }
		bool NonIdentifyingRelationship { get; }
		bool OMAttribute { get; }
		bool OMClass { get; }
		bool OMComponent { get; }
		bool OMPackage { get; }
		bool Package { get; }
		bool ReadOnly { get; }
		bool Relationship { get; }
		bool RelationshipRole { get; }
		bool Schema { get; }
		bool SchemaRoot { get; }
		bool GlobalTypesRoot { get; }
		bool DomainPackage { get; }
		bool StoredProcedurePackage { get; }
		bool Table { get; }
		bool Trigger { get; }
		bool UniqueConstraint { get; }
		bool View { get; }
		bool Dependency { get; }
		bool ViewDependency { get; }
		bool ViewColumn { get; }
		bool Tablespace { get; }
		bool ShortenNameEngine { get; }

		IDataModelerItem Parent { get; }
		int Type { get; }

		bool hasDataModelerAssignedName();
		void add();
		void cleanUp();
		/// <summary>
		/// delete takes the parent explicitly rather than reading Parent.
		/// </summary>
		void delete(IDataModelerItem parent);
		void edit();
		/// <summary>
		/// Named lock_Renamed because lock is a C# keyword. It pairs with unlock.
		/// </summary>
		void lock_Renamed();
		object toRoseItem();
		void unlock();
		void update(IAdditionalInvocationInfo updateReason);
	}
}
