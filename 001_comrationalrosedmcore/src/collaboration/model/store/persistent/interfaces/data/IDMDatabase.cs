
/*
 * Describes a persistent database. It has storage settings as string properties and the schemas it
 * holds. Its Controlled, Loaded, Locked and Modifiable states are read-only, and DMToolName is
 * write-only. It also has a table space and the dependencies on it. Table spaces are created by
 * name, while a dependency is created from a supplier table space, looked up by name, and removed
 * through the database.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public interface IDMDatabase : IDMItem
	{
		// -------------- methods derived from DMDatabaseI -------------
		string BufferPool {
			get;
			set;
		}
		string IndexBP {
			get;
			set;
		}
		string AsClause {
			get;
			set;
		}
		string StoGroup {
			get;
			set;
		}
		bool CreateSteExist {
			get;
			set;
		}

		com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLComponent IUMLComponent
		{	
			get;	
		}

		IDMPackage[] Schemas
		{	
			get;	
		}

		string DMToolName 
		{	
			set;	
		}

		bool Controlled
		{	
			get;	
		}

		bool Loaded
		{	
			get;	
		}

		bool Locked
		{	
			get;	
		}

		bool Modifiable
		{	
			get;	
		}

		IDMTableSpace TableSpace
		{	
			get;	
		}

		IDMTableSpaceDependency[] TableSpaceDependencies {
			get;	
		}

		// -------------- methods derived from DMDatabase -------------

		void setEncoding(string encoding);
		string getEncoding();

		bool isDatabase();
		bool setDatabase (bool flag);

		string getTargetDatabase();
		bool setTargetDatabase(string targetDatabase);

		string getLocation();
		bool setLocation(string location);

		void setBaseTagValues();

		/// <summary>
		/// Both add calls return the new element for the caller to keep. Removal returns a bool
		/// instead.
		/// </summary>
		IDMTableSpace addTableSpace(string tableSpaceName);
		IDMTableSpaceDependency addTableSpaceDependency (IDMTableSpace supplier);
		IDMTableSpaceDependency getTableSpaceDependency (string dependencyName);
		bool removeTableSpaceDependency(IDMTableSpaceDependency dependency);

				
	}
}
