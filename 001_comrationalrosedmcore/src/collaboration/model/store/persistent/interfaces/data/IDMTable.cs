/*
 * Declares a table: an IDMItem backed by an IUMLClass that sits in a schema, reports its database
 * id and accepts a database through a write-only property. It owns columns, constraints, indexes
 * and triggers, each added, fetched and removed by name, and it lists its roles and implicit
 * relationships. Relationships are created from this table with a child table and removed by
 * instance. Further members handle synonyms, a tablespace identity, a source identity and type,
 * audit, data capture, encoding and the settings of a LIKE clause.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml ;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	/// <summary>
	/// Summary description for DMTable.
	/// </summary>
	public interface IDMTable : IDMItem
	{
        IUMLClass IUMLClass
        {
            get ;
        }

        string DatabaseId
        {
            get ;
        }

        IDMDatabase Database
        {
            set ;
        }
        
        IDMPackage Schema
        {
            get ;
        }

        IDMRole[] Roles
        {
            get ;
        }

        IDMColumn[] Columns
        {
            get ;
        }

        IDMConstraint[] Constraints
        {
            get ;
        }

        /// <summary>
        /// Each of these four arrays matches one of the typed add methods below, from
        /// addPKConstraint to addCheckConstraint.
        /// </summary>
        IDMConstraint[] PrimaryKeyConstraints
        {
            get ;
        }

        IDMConstraint[] UniqueConstraints
        {
            get ;
        }

        IDMConstraint[] ForeignKeyConstraints
        {
            get ;
        }

        IDMConstraint[] CheckConstraints
        {
            get ;
        }

        IDMIndex[] Indexes
        {
            get ;
        }

        IDMTrigger[] Triggers
        {
            get ;
        }

        IDMRelationship[] ImplicitRelationships
        {
            get ;
        }
        
        bool Table
        {
            get;
        }

        string[] Synonymns
        {
            get ;
        }
        
        string SourceName
        {
            get ;
        }

        IDMColumn getColumn (string columnName);

        IDMColumn addColumn (string columnName) ;

        bool removeColumn (string columnName) ;
        
        IDMConstraint getConstraint (string ConstraintName) ;
        
        /// <summary>
        /// This generic form takes the constraint type as a string; the four typed methods that
        /// follow take only a name.
        /// </summary>
        IDMConstraint addConstraint (string ConstraintName, string ConstraintType) ;

        IDMConstraint addPKConstraint (string ConstraintName) ;

        IDMConstraint addFKConstraint (string ConstraintName) ;

        IDMConstraint addUniqueConstraint (string ConstraintName) ;

        IDMConstraint addCheckConstraint (string ConstraintName) ;
        
        bool removeConstraint (string ConstraintName) ;
        
        IDMIndex getIndex (string IndexName) ;

        IDMIndex addIndex (string IndexName) ;

        bool removeIndex (string IndexName) ;
        
        IDMTrigger getTrigger (string TriggerName) ;

        IDMTrigger addTrigger (string TriggerName) ;

        bool removeTrigger (string TriggerName) ;
        
        IDMRelationship addRelationship (IDMTable childTable) ;

        bool removeRelationship (IDMRelationship relationship) ;

        void setBaseTagValues () ;
        
        bool addSynonymn (string synonymn) ;

        bool removeSynonymn (string synonymn) ;

        /// <summary>
        /// The tablespace is linked by unique identity, not by an IDMTableSpace reference, and the
        /// link can be tested with hasTableSpaceId and cleared with clearTableSpaceID.
        /// </summary>
        IUniqueIdentity getTableSpaceID () ;

        bool setTableSpaceID (IUniqueIdentity uniqueIdentity) ;

        bool hasTableSpaceId () ;

        void clearTableSpaceID () ;
    
        IUniqueIdentity getSourceId () ;

        bool setSourceId (IUniqueIdentity uniqueIdentity) ;

        bool hasSourceId () ;
        
        string getSourceType () ;

        bool setSourceType (string sourceType) ;

        void setAudit (string audit) ;

        string getAudit () ;

        void setDataCapture (string dataCapture) ;

        string getDataCapture () ;

        void setEncoding (string encoding) ;

        string getEncoding () ;

        /// <summary>
        /// The LIKE settings are stored as separate values: whether a LIKE statement is present,
        /// which table it names, and whether identity and column attributes are included.
        /// </summary>
        bool setHasLikeStatement ( bool flag);

        bool hasLikeStatement ( );

        bool setLikeTableName ( string name);

        string getLikeTableName ( );

        bool setLikeIncludeIdentity ( bool flag );

        bool getLikeIncludeIdentity ( );

        bool setLikeColumnAttr ( bool flag);

        bool getLikeColumnAttr ( );        
        
	}
}
