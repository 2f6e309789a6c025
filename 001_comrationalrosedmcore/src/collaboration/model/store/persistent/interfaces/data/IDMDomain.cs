/*
 * Declares a domain: an IDMItem backed by an IUMLClass that reaches its owning IDMDomainPackage
 * and a single domain column. It carries column settings that can be changed: unique, nullable,
 * length, scale, default value type, default value and bit data. Constraints are managed by name
 * through add, get and remove calls, and check constraints can also be read as an array. A
 * persist-to-server flag is read and written through a separate method pair.
 */
using System ;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml ;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
    /// <summary>
    /// Summary description for DMDomain.
    /// </summary>
    public interface IDMDomain : IDMItem 
    {
        IUMLClass IUMLClass
        {
            get ;
        }
        
        IDMDomainPackage DomainPackage
        {
            get ;
        }
        
        bool Domain
        {
            get ;
        }
        
        IDMColumn DomainColumn
        {
            get ;
        }
        
        IDMConstraint[] CheckConstraints
        {
            get ;
        }
        
        bool Unique
        {
            get ;
            set ;
        }
        
        bool Nullable
        {
            get ;
            set ;
        }
        
        int Length
        {
            get ;
            set ;
        }
        
        int Scale
        {
            get ;
            set ;
        }
        
        string DefaultValueType
        {
            get ;
            set ;
        }
        
        string DefaultValue
        {
            get ;
            set ;
        }
        
        bool ForBitData
        {
            get ;
            set ;
        }

        void setBaseTagValues () ;
        
        /// <summary>
        /// Takes the constraint type as a string, while addCheckConstraint below takes only a name.
        /// </summary>
        IDMConstraint addConstraint (string constraintName, string ConstraintType) ;
        
        IDMConstraint addCheckConstraint (string constraintName) ;
        
        IDMConstraint getConstraint (string constraintName) ;
        
        bool removeConstraint (string constraintName) ;
        
        bool isPersistToServer () ;
        
        bool setPersistToServer (bool flag) ;

        /// <summary>
        /// Unlike addConstraint, this returns nothing; DomainColumn is the only column accessor
        /// this interface declares.
        /// </summary>
        void addDomainColumn (string columnName) ;
    }
}
