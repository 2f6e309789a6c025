using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.objectmodel
{
    /// <summary>
    /// This class represents an association object. The association object
    /// is defined as "two unidirectional relationships that work in 
    /// reverse of each other".  So if class A has an association to 
    /// class B, then this really means that A has a "AsB" role in the 
    /// relationship and B has a "BsA" role.
    /// </summary>
    public class OMAssociation : OMItem, IOMAssociation
    {
        /// <summary>
        /// Creates an OMAssociation object using the given IUMLItem object. 
        /// </summary>
        /// <param name="anIUMLItem">
        /// An IUMLItem object that represents the native UML modeling system object
        /// that will be represented by this IOMAssociation object.
        /// </param>
        public OMAssociation(IUMLItem anIUMLItem) : base (anIUMLItem)
        { } 


        #region misc methods and instance variables
        
        private IUMLAssociation IUMLAssociation
        {
            get {return (IUMLAssociation) UMLItem;}
        }

        #endregion

        #region IOMAssociation methods 

        /// <summary>
        /// Gets a IOMRole object representing role "A" in the given association.
        /// </summary>
        public virtual IOMRole RoleA
        {
            // A new OMRole is built on every read, so changes made through one instance are seen
            // only by way of the underlying UML role.
            get { return new OMRole(IUMLAssociation.RoleA); }
        }


        /// <summary>
        /// Gets a IOMRole object representing role "B" in the given association.
        /// </summary>
        public virtual IOMRole RoleB
        {
            get { return new OMRole(IUMLAssociation.RoleB); }
        }


        /// <summary>
        /// Returns the child role in this association
        /// </summary>
        public virtual IOMRole ChildRole
        {
            get 
            {
                IOMRole childRole;
                IOMRole roleA = RoleA;
                IOMRole roleB = RoleB;
                // Aggregation decides first: the side that aggregates is the parent, so the other
                // side is the child.
                if (roleA.Aggregate) childRole = roleB ;
                else if (roleB.Aggregate) childRole = roleA;
                else if (isPossibleParentRole(roleA)) childRole = roleB;
                else childRole = roleA;         
                return  childRole;
            }
        }


        /// <summary>
        /// Sets/Retreives if this association is a COMPOSITE (a composition will be 
        /// generated to the database).
        /// </summary>
        public virtual bool Composite
        {
            get
            {
                bool  retVal      = false;
                bool  aggregation = false;
                bool  byValue     = false;
                // getParentRole and ChildRole use mirrored rules, so they always return opposite
                // roles, including when both sides aggregate (A is then the parent).
                IOMRole parentRole = this.getParentRole();
                IOMRole childRole  = this.ChildRole;
                //This association is a COMPOSITE if the parent aggregates,
                //and the child is BY VALUE
                aggregation = parentRole.Aggregate;
                byValue     = childRole.containmentIsByValue();
                // Both conditions are needed; aggregation with by-reference containment is a plain
                // aggregation, not a composite.
                if (aggregation == true && byValue != false) 
                    retVal = true;
                else
                    retVal = false;
                return retVal;
            }
            set 
            {
                if (value)  
                {
                    // Parent and child are computed again after this write. If the setter changes
                    // which side aggregates, the roles can swap between these two lines.
                    getParentRole().Aggregate = true;
                    ChildRole.setContainmentByValue();
                }
                else 
                {
                    IOMRole childRole = ChildRole;
                    getParentRole().Aggregate = false;
                    childRole.setContainmentByReference();
                }    
            }
        }


        /// <summary>
        /// Weather this association is a many-to-many association
        /// </summary>
        public virtual bool ManyToMany
        {
            get
            {
                bool retVal = false;
                string mult1 = RoleA.Multiplicity;
                string mult2 = RoleB.Multiplicity;
                // Either "n" or "*" marks a many end, so "0..n", "1..*" and "*" all count; both
                // ends must be many.
                if (mult1.IndexOf('n') != -1 || mult1.IndexOf('*') != -1)
                    if (mult2.IndexOf('n') != -1 || mult2.IndexOf('*') != -1)
                        retVal = true;
                return retVal;
            }
        }


        /// <summary>
        /// Weather this association is a one-to-many association.
        /// </summary>
        public virtual bool OneToMany
        {
            get
            {
                bool retVal = false;
                string mult1 = RoleA.Multiplicity;
                string mult2 = RoleB.Multiplicity;
                if (mult1.IndexOf('n') != -1 || mult1.IndexOf('*') != -1 || 
                    mult2.IndexOf('n') != -1 || mult2.IndexOf('*') != -1)
                        retVal = true;
                // ManyToMany overrides the check above, so a "*" to "*" pair is not also counted
                // as one-to-many.
                if (ManyToMany) retVal = false;
                return retVal;
            }
        }


        /// <summary>
        /// Weather this association is a one-to-one association.
        /// </summary>
        public virtual bool OneToOne
        {
            get
            {
                bool retVal = false;
                string mult1 = RoleA.Multiplicity;
                string mult2 = RoleB.Multiplicity;
                // Only a literal "1" counts; "1..1" and an empty multiplicity make this false,
                // although isPossibleParentRole treats them as single.
                if (mult1.ToUpper().Equals("1".ToUpper()) && mult2.ToUpper().Equals("1".ToUpper()))
                    retVal = true;
                return retVal;
            }
        }
  

        /// <summary>
        /// Returns the parent role in this association
        /// </summary>
        /// <returns>
        /// IOMRole as the parent role in this association
        /// </returns>
        public virtual IOMRole getParentRole()
        {
            IOMRole parentRole;
            IOMRole roleA = RoleA;
            IOMRole roleB = RoleB;
            // Mirrors ChildRole: with neither side aggregating and both single, A is the parent;
            // with neither single, B is.
            if (roleA.Aggregate) parentRole = roleA;
            else if (roleB.Aggregate) parentRole = roleB;
            else if (isPossibleParentRole(roleA)) parentRole = roleA;
            else parentRole = roleB;         
  
            return  parentRole;
        }
  
  
        /// <summary>
        /// Returns the class that was generated as the association class in 
        /// this association.
        /// </summary>
        /// <returns>
        /// IOMClass as the association class in this association.
        /// </returns> 
        public virtual IOMClass getAssociationClass()
        {
            // Wrapped without a Null check; when there is no association class, the result has
            // Null set to true.
            return new OMClass(IUMLAssociation.getAssociationClass());
        }


        /// <summary>
        /// Sets the classname of this associations association class if an
        /// association class exusts.
        /// </summary>
        public virtual void setAssociationClass(string associationClass)
        {
            IUMLAssociation.setAssociationClass(associationClass);
        }


        #endregion 


        #region misc methods

        private bool isParentRole(IOMRole role) 
        {
            bool ret = false;
            bool isAggregate = false;
            bool isMultOne   = false;
            string multiplicity  = role.Multiplicity; 

            // isAggregate is set but does not affect the result; only multiplicity decides.
            if (role.Aggregate) 
                isAggregate = true;

            // An empty multiplicity is read as single.
            if (multiplicity.Length == 0) 
                isMultOne = true;

            // ToUpper has no effect on these digit literals; the matches are exact, so "0..1 "
            // with a trailing space does not count as single.
            if (multiplicity.ToUpper().Equals("1".ToUpper())       || 
                multiplicity.ToUpper().Equals("1..1".ToUpper())    ||
                multiplicity.ToUpper().Equals("0".ToUpper())       ||
                multiplicity.ToUpper().Equals("0..1".ToUpper())
               ) 
                isMultOne = true;

            ret = isMultOne;

            return ret;
        }


        private bool isPossibleParentRole(IOMRole role) 
        {
            bool ret = false;
            string multiplicity  = role.Multiplicity; 

            // Accepts the same single-valued forms as isParentRole, including the empty string.
            if (multiplicity.Length == 0 || 
                multiplicity.ToUpper().Equals("1".ToUpper())       || 
                multiplicity.ToUpper().Equals("1..1".ToUpper())    ||
                multiplicity.ToUpper().Equals("0".ToUpper())       ||
                multiplicity.ToUpper().Equals("0..1".ToUpper())
               ) 
                ret = true;

            return ret;
        }

        #endregion
    }
}
