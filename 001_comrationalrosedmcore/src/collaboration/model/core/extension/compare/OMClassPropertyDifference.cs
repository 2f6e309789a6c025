using System;
using System.Collections;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
    /// <summary>
    /// This class contains logic to write to IClassDifference
    /// The class which ships containts both the class of the Model
    /// SrcClass and the class of the DataModel TrgClass
    /// </summary>	
    public class OMClassPropertyDifference 
    {
        public const int SRC_UNIQUE = 1;
        public const int TRG_UNIQUE = 2;

        /// <summary>
        ///		 return the name of the class in ObjectModel/DataModel
        /// </summary>
        public virtual string ClassName //Non-interface member
        {
            set { this.m_className = value; }

            get { return m_className; }

        }
        // setClassName

        /// <summary>
        ///		 Returns the unique id of this class, in ObjectModel and DataModel.
        ///  Used so that GUI plugs make use of this id instead of showing names 
        ///  because names could be duplicate in case of class, however such
        ///  validation should happen from framework which happens now. Since 
        ///  id is unique for each element, we should use that for everywhere
        ///  on top of name.
        /// </summary>
        public virtual string ClassUid //Non-interface member
        {
            set { this.m_classUniqueId = value; }

            get { return m_classUniqueId; }

        }
        // setClassUUID

        /// <summary>
        ///		 return the OM class element
        /// </summary>
        public virtual com.rational.rose.dm.core.feature.services.transformation.IObjectModelClassElement SrcClass //Non-interface member
        {
            get { return m_sourceClass; }

        }
        // source class

        /// <summary>
        ///		 return the DM class element
        /// </summary>
        public virtual com.rational.rose.dm.core.feature.services.transformation.IObjectModelClassElement TrgClass //Non-interface member
        {
            get { return m_targetClass; }

        }
        // target class

        // internal misc variables
        private com.rational.rose.dm.core.feature.services.compare.ICompareModelOptions m_options = null;
        private com.rational.rose.dm.core.feature.services.transformation.IObjectModelClassElement m_sourceClass = null;
        private com.rational.rose.dm.core.feature.services.transformation.IObjectModelClassElement m_targetClass = null;
        private string m_className = null; //class name
        private string m_classUniqueId = null; //class unique id
        private bool m_sourceUnique = false; //flag to know if the class name only exist in DataModel
        private bool m_targetUnique = false; //flag to know if the class name only exist in ObjectModel
        private bool m_classCommentDifferent = false; //flag to know if class comments are different
        // so as to avoid any duplicate writes to the IClassDifferenceItem which gets consumed
        // by the GUI to make a clean unified machine readable contract. If this flag
        // exist it just writes the comment while writing SourceClass or TargetClass.
        private string m_classSrcComment = null;
        private string m_classTrgComment = null;

        // default constructor
        public OMClassPropertyDifference(com.rational.rose.dm.core.feature.services.transformation.IObjectModelClassElement srcClass, com.rational.rose.dm.core.feature.services.transformation.IObjectModelClassElement trgClass, com.rational.rose.dm.core.feature.services.compare.ICompareModelOptions options)
        {
            // A null source marks the class as target-only and a null target marks it as
            // source-only, as in the attribute and association differences.
            if (srcClass == null) m_targetUnique = true;
            if (trgClass == null) m_sourceUnique = true;
            m_sourceClass = srcClass;
            m_targetClass = trgClass;
            m_options = options;
        }

        // = Utility methods =

        /// <summary>
        ///		 Getter for sourceUnique attribute. Used on IClassDifferenceAtom to get
        /// source and target object to create/modify accordingly.
        /// </summary>
        public virtual bool SourceUnique //Non-interface member
        {
            get
            {
                return m_sourceUnique;
            }

        }

        /// <summary>
        ///		 Getter for targetUnique attribute. Used on IClassDifferenceAtom to get
        /// source and target object to create/modify accordingly.
        /// </summary>
        public virtual bool TargetUnique //Non-interface member
        {
            get
            {
                return m_targetUnique;
            }

        }

        /// <summary>
        ///		 Writes to IClassDifference that there is a class unique either in
        /// Source or Target (DataModel of ObjectModel).
        /// </summary>
        public virtual ArrayList writeClassUnique() 
        {
            // Exceptions are swallowed, so a partial or empty list is returned.
            ArrayList temp = new ArrayList(10);
            com.rational.rose.dm.core.feature.services.transformation.IObjectModelClassElement omClass = null;
            try
            {
                if (TargetUnique) //the attribute exists only in ObjectModel
                    omClass = TrgClass;
                else //exists only in DataModel
                    omClass = SrcClass;


                // writing name difference
                ITransformationDifferenceItem td = new TransformationDifferenceItem(omClass.Name);
                td.TableClassName = omClass.Name;
                
                // if targetunique ATTRIBUTE exist in ObjectModel doesn't exist in DataModel
                // thus value in om == value
                if (TargetUnique)
                    td.OMValue = omClass.Name;
                else
                    td.DMValue = omClass.Name;

                td.setType(1);
                temp.Add(td);
                
                
                // writing comment because many classes might not have comments and
                // fetching 0 lenght is costly. But many class might have comments so
                // being selective in fetching the data is more optimal approach.
                if (omClass.Comment != null)
                {    
                    td = new TransformationDifferenceItem(omClass.Name);
                    td.TableClassName = omClass.Name;
                    
                    // if targetunique ATTRIBUTE exist in ObjectModel doesn't exist in DataModel
                    // thus value in om == value
                    if (TargetUnique)
                        td.OMValue = omClass.Comment;
                    else
                        td.DMValue = omClass.Comment;

                    td.setType(2);
                    temp.Add(td);
                }

            }
            catch (System.Exception)
            {
            }
            return temp;
        }

        /// <summary>
        ///		 Writes to IClassDifference that there is a class difference
        /// between Source and Target (DataModel of ObjectModel).
        /// </summary>
        public virtual ArrayList writeClassDifference() 
        {
            // Exceptions are swallowed, so a partial or empty list is returned.
            ArrayList temp = new ArrayList(10);
            com.rational.rose.dm.core.feature.services.transformation.IObjectModelClassElement omClass = null;
            com.rational.rose.dm.core.feature.services.transformation.IObjectModelClassElement dmClass = null;
            try
            {          
                dmClass = TrgClass;
                omClass = SrcClass;


                // writing name difference
                ITransformationDifferenceItem td = new TransformationDifferenceItem(omClass.Name);

                // The name item is always written, and it is keyed and labelled by the source
                // class name.
                td.TableClassName = omClass.Name;
                td.OMValue = dmClass.Name;
                td.DMValue = omClass.Name;

                td.setType(1);
                temp.Add(td);
                
                // writing comment only if its different
                if (!omClass.Comment.Equals(dmClass.Comment))
                {    
                    td = new TransformationDifferenceItem(omClass.Name);
                    
                    td.TableClassName = omClass.Name;
                    td.OMValue = dmClass.Comment;
                    td.DMValue = omClass.Comment;

                    td.setType(2);
                    temp.Add(td);
                }

            }
            catch (System.Exception)
            {
            }
            return temp;
        }


    }

}
