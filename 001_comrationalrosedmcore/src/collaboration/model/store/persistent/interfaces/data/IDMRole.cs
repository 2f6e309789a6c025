/*
 * Declares one end of a relationship: an IDMItem that reports its optionality, upper limit, owning
 * IDMRelationship and parent IDMTable. It carries a constraint held both by name and by unique
 * identity.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml ;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	/// <summary>
	/// Summary description for DMRole.
	/// </summary>
	public interface IDMRole : IDMItem
	{
        bool Optionality
        {
            get ;
        }

        int UpperLimit
        {
            get ;
        }
        
        IDMRelationship Relationship
        { 
            get ;
        }

        IDMTable ParentTable
        {
            get ;
        }

        /// <summary>
        /// Optionality and upper limit have no setters of their own; both are set together here,
        /// and getMultiplicity reads the multiplicity back as a string.
        /// </summary>
        void setMultiplicity (bool optionality, int upperLimit) ;

        string getMultiplicity () ;

        string getConstraintName () ;

        bool setConstraintName (string constraintName) ;

        IUniqueIdentity getConstraintUniqueIdentity () ;

        bool setConstraintUniqueIdentity (IUniqueIdentity uniqueIdentity) ;
	}
}
