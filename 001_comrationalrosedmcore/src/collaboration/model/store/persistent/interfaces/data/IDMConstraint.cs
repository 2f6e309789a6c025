/*
 * Describes a persistent constraint that can be tied to a table, a domain or a relationship.
 * Read-only flags tell primary key, foreign key, unique and check kinds apart. The key list can be
 * read as names or as unique identities. It is edited through addKey overloads, removeKey by name,
 * and clearKeyList.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public interface IDMConstraint : IDMItem
	{
		// ------ methods derived from DMConstraintI ------
		IDMTable Table
		{	
			get;	
		}
		
		IDMDomain Domain
		{	
			get;	
		}

		IDMRelationship Relationship
		{	
			get;	
		}

		IDMTable[] RelatedTables
		{	
			get;	
		}

		IDMRelationship[] ConstraintRelationships
		{	
			get;	
		}


		IDMConstraint ReferencedUniqueConstraint
		{	
			get;	
		}

		bool Constraint
		{	
			get;	
		}

		bool PrimaryKeyConstraint
		{	
			get;	
		}

		bool ForeignKeyConstraint
		{	
			get;	
		}

		bool UnqiueConstraint
		{	
			get;	
		}

		bool CheckConstraint
		{	
			get;	
		}

		string[] KeyList
		{	
			get;	
		}

		IUniqueIdentity[] KeyListUniqueIdentities
		{	
			get;	
		}

		bool isClustered();
		bool setClustered(bool flag);
		string getTableSpace();
		bool setTableSpace(string TableSpace);
		int getFillFactor();
		bool setFillFactor(int fillFactor);
		bool addKey(IUniqueIdentity uniqueIdentity);
		bool addKey(IUniqueIdentity uniqueIdentity, int pos);
		bool addKey(string newKey);
		bool addKey(string newKey, int pos);
		/// <summary>
		/// Keys can be added by name or by unique identity, with or without a position. They can be
		/// removed only by name.
		/// </summary>
		bool removeKey(string remKey);
		void clearKeyList();
		string getCheckPredicate();
		bool setCheckPredicate(string checkPredicate);
		string getDeferalMode();
		bool setDeferalMode(string deferalMode);
		string getInitialCheckTime();
		bool setInitialCheckTime(string initialCheckTime);

		//for consistency in interface
		void removeFromClass();

	}
}
