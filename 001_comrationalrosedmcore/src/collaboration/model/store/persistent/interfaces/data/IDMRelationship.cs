/*
 * Declares a relationship between tables: an IDMItem backed by an IUMLAssociation, with a parent
 * and a child IDMRole and an identifying flag. Referential settings are getter and setter pairs:
 * an RI method, parent update and delete rules each with a name, and child insert restriction and
 * child multiplicity, each a bool flag with a name. A source identity and type can be attached as
 * on tables and views.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml ;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	/// <summary>
	/// Summary description for DMRelationship.
	/// </summary>
	public interface IDMRelationship : IDMItem
	{ 
        IUMLAssociation IUMLAssociation
        {
            get ;
        }

        IDMRole ParentRole
        {
            get ;
        }

        IDMRole ChildRole
        {
            get ;
        }

        bool Identifying
        {
            get ;
            set ;
        }

        void setBaseTagValues () ;

        IUniqueIdentity getSourceId () ;

        bool setSourceId (IUniqueIdentity uniqueIdentity) ;

        bool hasSourceId () ;

        string getSourceType () ;

        bool setSourceType (string sourceType) ;

        string getRIMethod () ;
        
        bool setRIMethod (string RIMethod) ;
        
        string getParentUpdateRule () ;

        bool setParentUpdateRule (string parentUpdateRule) ;

        string getParentUpdateRuleName () ;

        bool setParentUpdateRuleName (string parentUpdateRuleName) ;

        string getParentDeleteRule () ;

        bool setParentDeleteRule (string parentDeleteRule) ;
        
        string getParentDeleteRuleName () ;

        bool setParentDeleteRuleName (string parentDeleteRuleName) ;

        bool getChildInsertRestrict () ;

        bool setChildInsertRestrict (bool flag) ;
        
        string getChildInsertRestrictName () ;

        bool setChildInsertRestrictName (string childInsertRestrictName) ;

        bool getChildMultiplicity () ;

        bool setChildMultiplicity (bool flag) ;
        
        string getChildMultiplicityName () ;

        bool setChildMultiplicityName (string childMultiplicityName) ;

        /// <summary>
        /// Relationships are created through IDMTable.addRelationship, which is called on one table
        /// and given the child table as its argument.
        /// </summary>
        IDMTable getRelatedTable (IDMTable dmTable) ;
	}
}
