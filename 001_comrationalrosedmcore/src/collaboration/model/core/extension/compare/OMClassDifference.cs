using System;
using System.Collections;
using IClassElement = com.rational.rose.dm.core.feature.services.transformation.IObjectModelClassElement;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
    /// <summary>
	///  This class will be constructed to store differences between 2 IClassElement
	///  objects. 
	///  
	///  This class attached with IClassElement class for source (OM) and
	///  target (DM). The logic to compare the two models are based on
	///  OMClassDifferenceAtom. OMClassDifferenceAtom has the knowledge to 
	///  check a particular attribute for difference, which is elegant enough 
	///  but not minimal, that for every unmatched attribute it makes an atom 
	///  and attaches to the class with bunch of ramification associated to it, 
	///  still gives the user the flexibility to see all kind of attributes.
	///  
	///  So it has the knowledge of the Class, Attribute, Property and Association
	///  differnces, though internally it call each of the atoms to do so, 
	///  user will see 4 different types of classes. 
	///   
	/// </summary>		
	public class OMClassDifference
    {
		
		//general sense of name, uuid of the matching class
		
		// default constructor
		public OMClassDifference(string dmClassName, string omClassName) 
		{
			// All four lists are created here and never replaced, so the has...Difference checks
			// and add methods can rely on them not being null.
			m_dmClassName = dmClassName;
            m_omClassName = omClassName;
			
			m_vOMClassPropertyDifference = new ArrayList(10);
			m_vOMAttributeDifference = new ArrayList(10);
			m_vOMConstraintDifference = new ArrayList(10);
			m_vOMAssociationDifference = new ArrayList(10);
        }
		
		
        /// <summary>
        /// list containing OMClassPropertyDifference which will hold all
        /// the attribute difference in this class as OMClassPropertyDifference object.
        /// </summary>		
        public virtual ArrayList OMClassPropertyDifference
        {
            get { return m_vOMClassPropertyDifference; }

        } //collection of attribute atom


        /// <summary>
        /// list containing OMAttributeDifference	which will hold all
        /// the attribute difference in this class as OMAttributeDifference object.
        /// </summary>		
        public virtual ArrayList OMAttributeDifference {
            get { return m_vOMAttributeDifference; }

        } //collection of attribute atom


        /// <summary>
        /// list containing OMConstraintDifference	which will hold all
        /// the attribute difference in this class as OMConstraintDifference object.
        /// </summary>		
        public virtual ArrayList OMConstraintDifference
        {
            get { return m_vOMConstraintDifference; }

        } //collection of Constraint atom


        /// <summary>
        /// list containing OMAssociationDifference which will hold all
        /// the attribute difference in this class as OMAssociationDifference object.
        /// </summary>		
        public virtual ArrayList OMAssociationDifference
        {
            get { return m_vOMAssociationDifference; }

        } //collection of Relation atom

        /// <summary>
        ///		 return the OM class name
        /// </summary>
        public virtual string OMClassName
        {
            get { return m_omClassName; }

        }

        /// <summary>
        ///		 return the DM class name
        /// </summary>
        public virtual string DMClassName
        {
            get { return m_dmClassName; }

        }

        /// <summary>
        ///		 Returns the unique id of this class, in ObjectModel and DataModel.
        ///  Used so that GUI plugs make use of this id instead of showing names 
        ///  because names could be duplicate in case of class, however such
        ///  validation should happen from framework which happens now. Since 
        ///  id is unique for each element, we should use that for everywhere
        ///  on top of name.
        /// </summary>
        public virtual string OMClassUniqueId
        {
            set { this.m_omClassUniqueId = value; }

            get { return m_omClassUniqueId; }

        }

        /// <summary>
        ///		 Returns the unique id of this class, in ObjectModel and DataModel.
        ///  Used so that GUI plugs make use of this id instead of showing names 
        ///  because names could be duplicate in case of class, however such
        ///  validation should happen from framework which happens now. Since 
        ///  id is unique for each element, we should use that for everywhere
        ///  on top of name.
        /// </summary>
        public virtual string DMClassUniqueId
        {
            set { this.m_dmClassUniqueId = value; }

            get { return m_dmClassUniqueId; }

        }

        /// <summary>
        /// Defaults to true; only the property stores this flag and nothing in this class reads it.
        /// </summary>
        public virtual bool IsClassITransDiffItemNeeded {
            set { this.m_isClassITransDiffItemNeeded = value;}
            get { return m_isClassITransDiffItemNeeded; }
        }

        //misceleneous variables
        private ArrayList m_vOMAttributeDifference = null;
        private ArrayList m_vOMConstraintDifference = null;
        private ArrayList m_vOMAssociationDifference = null;
        private ArrayList m_vOMClassPropertyDifference = null;
        private string m_dmClassName = null;
        private string m_omClassName = null;       
        private string m_dmClassUniqueId = null;
        private string m_omClassUniqueId = null;
        /// <summary>
        /// The m_dmUnique and m_dbUnique fields have no accessor.
        /// </summary>
        private bool m_dmUnique = false;
        private bool m_dbUnique = false;
        private bool m_isClassITransDiffItemNeeded = true;


        public virtual bool hasPropertyDifference()
        {
            // Each has...Difference check only reports whether anything was added to its list, not
            // whether the stored objects produced any items.
            return !(m_vOMClassPropertyDifference.Count == 0);
        }
        public virtual bool hasAttributeDifference()
        {
            return !(m_vOMAttributeDifference.Count == 0);
        }
        public virtual bool hasConstraintDifference()
        {
            return !(m_vOMConstraintDifference.Count == 0);
        }
        public virtual bool hasAssociationDifference()
        {
            return !(m_vOMAssociationDifference.Count == 0);
        }
		public virtual void addOMClassPropertyDifference(OMClassPropertyDifference omProperty)
		{
			m_vOMClassPropertyDifference.Add(omProperty);
		}
        public virtual void addOMAttributeDifference(OMAttributeDifference omAttribute)
		{
			m_vOMAttributeDifference.Add(omAttribute);
		}
        /// <summary>
        /// The constraint list stores ConstraintDifference objects, while the other lists store
        /// their matching OM...Difference types.
        /// </summary>
        public virtual void addOMConstraintDifference(ConstraintDifference cd)
        {
            m_vOMConstraintDifference.Add(cd);
        }
        public virtual void addOMAssociationDifference(OMAssociationDifference ad)
        {
            m_vOMAssociationDifference.Add(ad);
        }

    }

}
