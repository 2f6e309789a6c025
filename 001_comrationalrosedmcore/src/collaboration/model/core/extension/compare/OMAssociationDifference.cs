using System;
using System.Collections;
using IAssociationElement = com.rational.rose.dm.core.feature.services.transformation.IObjectModelAssociationElement;
using ICompareModelOptions = com.rational.rose.dm.core.feature.services.compare.ICompareModelOptions;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
    /// <summary>
    /// This class contains logic to write to IClassDifference
    /// The class which ships containts both the Association of the Model
    /// SrcAssociation and the Association of the DataModel TrgAssociation
    /// </summary>	
    public class OMAssociationDifference : IOMAssociationDifference
	{
        /// <summary>
        ///		 return the associaton name in OM/DM
        /// </summary>
        public virtual string ClassName  // Non-interface member
        {
            set { this.m_className = value; }

            get { return m_className; }

        }

        /// <summary>
        ///		 return the associaton unique id in OM/DM
        /// </summary>
        public virtual string ClassUid  // Non-interface member
        {
            set { this.m_classUniqueId = value; }

            get { return m_classUniqueId; }

        }

        /// <summary>
        ///		 return the OM associaton element
        /// </summary>
        public virtual com.rational.rose.dm.core.feature.services.transformation.IObjectModelAssociationElement SrcAssociation  // Non-interface member
        {
            get { return m_sourceAssociation; }

        }
        // source association

        /// <summary>
        ///		 return the DM associaton element
        /// </summary>
        public virtual com.rational.rose.dm.core.feature.services.transformation.IObjectModelAssociationElement TrgAssociation  // Non-interface member
        {
            get { return m_targetAssociation; }

        }
        // target association

        // internal misc variables
        private ICompareModelOptions m_options = null;
        private IAssociationElement m_sourceAssociation = null;
        private IAssociationElement m_targetAssociation = null;
        private string m_className = null; //class name
        private string m_classUniqueId = null; //class unique id
        private bool m_sourceUnique = false; //flag to know if the association only exist in DataModel
        private bool m_targetUnique = false; //flag to know if the association only exist in ObjectModel
        private bool m_isChildDiffOnly = false;
        private bool m_isParentDiffOnly = false;
        
        // default constructor
        public OMAssociationDifference(IAssociationElement srcAssoc, IAssociationElement trgAssoc, ICompareModelOptions options)
        {
            // A null source means the association exists only on the target side; both flags stay
            // false when both elements are given, and writeAssociationDifference is then the
            // method to use.
            if (srcAssoc == null) m_targetUnique = true;
            if (trgAssoc == null) m_sourceUnique = true;
            m_sourceAssociation = srcAssoc;
            m_targetAssociation = trgAssoc;
            m_options = options;
        }

        // IClassDifference Implementation Methods ========================

        /// <summary>
        ///		 Getter for sourceUnique attribute. Used on IClassDifferenceAtom to get
        /// source and target object to create/modify accordingly.
        /// </summary>
        public virtual bool SourceUnique {
            get
            {
                return m_sourceUnique;
            }
        }



        /// <summary>
        ///		 Getter for targetUnique attribute. Used on IClassDifferenceAtom to get
        /// source and target object to create/modify accordingly.
        /// </summary>
        public virtual bool TargetUnique {
            get
            {
                return m_targetUnique;
            }
        }

        public virtual bool ChildDiffOnly
        {
            set { this.m_isChildDiffOnly = value; }
            get { return this.m_isChildDiffOnly;}
        }

        public virtual bool ParentDiffOnly
        {
            set { this.m_isParentDiffOnly = value; }
            get { return this.m_isParentDiffOnly; }
        }


        /// <summary>
        ///		 Writes to IClassDifference that there is an association unique either in
        /// Source or Target (DataModel of ObjectModel).
        /// </summary>
        public virtual ArrayList writeAssociationUnique()
        {
            // Any exception in the body is swallowed, so the caller gets whatever items were added
            // before the failure, possibly an empty list.
            ArrayList temp = new ArrayList(10);
            IAssociationElement omAssociation = null;
            try
            {
                // TargetUnique is set when the source element was null, so the element read here
                // is always the non-null one passed to the constructor.
                if (TargetUnique) //the attribute exists only in ObjectModel
                    omAssociation = TrgAssociation;
                else //exists only in DataModel
                    omAssociation = SrcAssociation;

                // writing name difference
                ITransformationDifferenceItem td = new TransformationDifferenceItem();
                // if targetunique ATTRIBUTE exist in ObjectModel doesn't exist in DataModel
                // thus value in om == value
                if (TargetUnique)
                    td.OMValue = omAssociation.Name;
                else
                    td.DMValue = omAssociation.Name;

                td.setType(20);
                temp.Add(td);

                // writing commentdifference
                if (! omAssociation.Comment.Equals(""))
                {
                    td = new TransformationDifferenceItem();
                    if (TargetUnique)
                        td.OMValue = omAssociation.Comment;
                    else
                        td.DMValue = omAssociation.Comment;

                    td.setType(21);
                    temp.Add(td);
                }

                // writing aggregate difference (denotes the association type in ERWin
                td = new TransformationDifferenceItem();
                if (TargetUnique)
                {
                    // ElementType 6 writes "Generalization" to OMValue even in the DataModel-only
                    // branch, so that label never appears as a DMValue.
                    if (omAssociation.ElementType == 6)
                        td.OMValue = "Generalization";
                    else if (omAssociation.Composite)
                        td.OMValue = "Aggregation";
                    else
                        td.OMValue = "Association";
                }
                else
                {
                    // In this branch the other labels go to DMValue as "Identifying" or
                    // "Non-Identifying", against "Aggregation" or "Association" on the ObjectModel
                    // side.
                    if (omAssociation.ElementType == 6)
                        td.OMValue = "Generalization";
                    else if (omAssociation.Composite)
                        td.DMValue = "Identifying";
                    else
                        td.DMValue = "Non-Identifying";
                }

                td.setType(22);
                temp.Add(td);

                // writing side
                string side;
                // ChildDiffOnly is tested before ParentDiffOnly, so when both are set the
                // association is reported as the child side.
                if (ChildDiffOnly)
                    side = "Child";
                else if (ParentDiffOnly)
                    side = "Parent";
                else
                    side = getRelationItemInfo(omAssociation, (sbyte)11);
                td = new TransformationDifferenceItem();
                if (TargetUnique)
                    td.OMValue = side;
                else
                    td.DMValue = side;
                td.setType(30);
                temp.Add(td);

                // writing role
                if (ChildDiffOnly)
                    side = omAssociation.ClientRoleName;
                else if (ParentDiffOnly)
                    side = omAssociation.SupplierRoleName;
                else
                    side = getRelationItemInfo(omAssociation, (sbyte)12);
                if (!side.Equals(""))
                {
                    td = new TransformationDifferenceItem();
                    if (TargetUnique)
                        td.OMValue = side;
                    else
                        td.DMValue = side;
                    td.setType(32);
                    temp.Add(td);
                }

                // writing role line style
                if (ChildDiffOnly)
                    side = omAssociation.ClientMultiplicity;
                else if (ParentDiffOnly)
                    side = omAssociation.SupplierMultiplicity;
                else
                    side = getRelationItemInfo(omAssociation, (sbyte)13);
                if (!side.Equals(""))
                {
                    td = new TransformationDifferenceItem();
                    if (TargetUnique)
                        td.OMValue = side;
                    else
                        td.DMValue = side;

                    td.setType(33);
                    temp.Add(td);
                }

                // writing verb phrase
                td = new TransformationDifferenceItem();
                // Info type 0 yields the name of the class at the opposite end from ClassUid,
                // which is used as the verb phrase value.
                side = getRelationItemInfo(omAssociation, (sbyte)0);
                if (TargetUnique)
                    td.OMValue = side;
                else
                    td.DMValue = side;

                td.setType(41);
                temp.Add(td);
            }
            catch (System.Exception)
            {
            }
            return temp;
        }




        /// <summary>
        ///		 Writes to IClassDifference that there is an association difference 
        /// between Source and Target (DataModel of ObjectModel). It writes a few things 
        /// together from the associations in each of the module. It writes them in a
        /// particular order to make the director decide on the action. 
        /// </summary>
        public virtual ArrayList writeAssociationDifference() 
        {
            // Any exception is swallowed, so a null element or comment cuts the list short without
            // telling the caller.
            ArrayList temp = new ArrayList(10);
            IAssociationElement omAssociation = null;
            IAssociationElement dmAssociation = null;
            try
            {
                // OMValue takes the target value and DMValue the source value throughout this
                // method, so the item fields run crosswise to the element names.
                dmAssociation = TrgAssociation;
                omAssociation = SrcAssociation;
      
                // writing name difference
                string omValue, dmValue;
                ITransformationDifferenceItem td = new TransformationDifferenceItem();
                // The name item is always written, even when both names are equal, and the other
                // items are written only when their values differ.
                td.OMValue = dmAssociation.Name;
                td.DMValue = omAssociation.Name;
                td.setType(20);
                temp.Add(td);

                // writing commentdifference
                dmValue = omAssociation.Comment;
                omValue = dmAssociation.Comment;
                // A null source comment throws here; a null target comment counts as different
                // from a non-null source comment.
                if ( ! dmValue.Equals(omValue))
                {
                    td = new TransformationDifferenceItem();
                    td.OMValue = omValue;
                    td.DMValue = dmValue;
                    td.setType(21);
                    temp.Add(td);
                }


                // writing aggregate difference (denotes the association type in ERWin
                if (dmAssociation.ElementType == 6 && omAssociation.ElementType != 6) //erwin is a generalization, om is not
                {
                    td = new TransformationDifferenceItem();
                    td.OMValue = "Generalization";
                    if (omAssociation.Composite) 
                        td.DMValue = "Identifying";
                    else
                        td.DMValue = "Non-Identifying";
                    td.setType(22);
                    temp.Add(td);
                } else if (dmAssociation.Composite != omAssociation.Composite) 
                {
                    td = new TransformationDifferenceItem();
                    if (dmAssociation.Composite)
                        td.OMValue = "Aggregation";
                    else
                        td.OMValue = "Association";

                    if (omAssociation.Composite) 
                        td.DMValue = "Identifying";
                    else
                        td.DMValue = "Non-Identifying";
                    td.setType(22);
                    temp.Add(td);
                }


                // writing side difference
                if (ChildDiffOnly) {
                    dmValue = "Child";
                    omValue = "Child";
                }
                else if (ParentDiffOnly) {
                    dmValue = "Parent";
                    omValue = "Parent";
                }
                else {
                    dmValue = getRelationItemInfo(omAssociation, (sbyte)11);
                    omValue = getRelationItemInfo(dmAssociation, (sbyte)11);
                }

                if ( ! dmValue.Equals(omValue))
                {
                    td = new TransformationDifferenceItem();
                    td.OMValue = omValue;
                    td.DMValue = dmValue;
                    td.setType(30);
                    temp.Add(td);
                }

                // writing role difference
                if (ChildDiffOnly) {
                    dmValue = omAssociation.ClientRoleName;
                    omValue = dmAssociation.ClientRoleName;
                }
                else if (ParentDiffOnly) {
                 dmValue = omAssociation.SupplierRoleName;
                 omValue = dmAssociation.SupplierRoleName;
                } 
                else {
                    dmValue = getRelationItemInfo(omAssociation, (sbyte)12);
                    omValue = getRelationItemInfo(dmAssociation, (sbyte)12);
                }
                if (!dmValue.Equals(omValue))
                {
                    td = new TransformationDifferenceItem();
                    td.OMValue = omValue;
                    td.DMValue = dmValue;
                    td.setType(32);
                    temp.Add(td);
                }

                // writing role line style difference
                if (ChildDiffOnly) {
                    dmValue = omAssociation.ClientMultiplicity;
                    omValue = dmAssociation.ClientMultiplicity;
                } 
                else if (ParentDiffOnly) {
                    dmValue = omAssociation.SupplierMultiplicity;
                    omValue = dmAssociation.SupplierMultiplicity;
                    }
                else {
                     dmValue = getRelationItemInfo(omAssociation, (sbyte)13);
                     omValue = getRelationItemInfo(dmAssociation, (sbyte)13);
                }
                if (!dmValue.Equals(omValue))
                {
                    td = new TransformationDifferenceItem();
                    td.OMValue = omValue;
                    td.DMValue = dmValue;
                    td.setType(33);
                    temp.Add(td);
                }
                // writing verb phrase difference
                dmValue = getRelationItemInfo(omAssociation, (sbyte)0);
                omValue = getRelationItemInfo(dmAssociation, (sbyte)0);
                if (!dmValue.Equals(omValue))
                {
                    td = new TransformationDifferenceItem();
                    td.OMValue = omValue;
                    td.DMValue = dmValue;
                    td.setType(41);
                    temp.Add(td);
                }


            }
            catch (System.Exception)
            {
            }
            return temp;
        }



        //=======================================================

        /// <summary>
        ///		 This method is specially written for "writeAssociationDifference".
        /// Because the order in which we write things we need to know how to extract
        /// data from DataModel (dependent) and ObjectModel (Whole) according to the
        /// viewof the data in GUI. like child, parent, child_role and so on.
        /// </summary>
        public virtual string getRelationItemInfo(IAssociationElement omAssociation, sbyte infoType)
        {
            // The supplier end is tested first, so for a self-association where both ends carry
            // ClassUid the result is always taken from the supplier view.
            if (omAssociation.SupplierUid.Equals(ClassUid))
            {    
                switch (infoType) 
                {
                    case 0 :
                        return omAssociation.ClientName;
                    case 1 :
                        // Types 1 and 11 both return "Child" from the client view, so info type 1
                        // always gives "Child".
                        return "Child";
                    case 2 :
                        return omAssociation.ClientRoleName;
                    case 3 :
                        return omAssociation.ClientMultiplicity;
                    case 10 :
                        return omAssociation.SupplierName;
                    case 11 :
                        return "Parent";
                    case 12 :
                        return omAssociation.SupplierRoleName;
                    case 13 :
                        return omAssociation.SupplierMultiplicity;
                }
                

            } else if (omAssociation.ClientUid.Equals(ClassUid))
            {
                switch (infoType)
                {
                    case 0:
                        return omAssociation.SupplierName;
                    case 1:
                        return "Child";
                    case 2:
                        return omAssociation.SupplierRoleName;
                    case 3:
                        return omAssociation.SupplierMultiplicity;
                    case 10:
                        return omAssociation.ClientName;
                    case 11:
                        return "Child";
                    case 12:
                        return omAssociation.ClientRoleName;
                    case 13:
                        return omAssociation.ClientMultiplicity;
                }
            }
            
            // An empty string is returned when neither end matches ClassUid or infoType is not one
            // of the listed cases; callers compare it as an ordinary value.
            return "";
        }


    }
}
