using System;
using System.Collections;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{

    /// <summary>
    /// This class contains logic to write to IClassDifference
    /// The class which ships containts both the Attribute of the Model
    /// SrcAttribute and the Attribute of the DataModel TrgAttribute
    /// </summary>	
    public class OMAttributeDifference
    {
        public const int SRC_UNIQUE = 1;
        public const int TRG_UNIQUE = 2;

        /// <summary>
        ///		 return the class/table name in OM/DM
        /// </summary>
        public virtual string ClassName //Non-interface member
        {
            set { this.m_className = value; }

            get { return m_className; }

        }
        // setClassName

        /// <summary>
        ///		 return the class/table unique id in OM/DM
        /// </summary>
        public virtual string ClassUid //Non-interface member
        {
            set { this.m_classUniqueId = value; }

            get { return m_classUniqueId; }

        }
        // setClassUUID


        /// <summary>
        ///		 return the OM attribute/column element
        /// </summary>
        public virtual com.rational.rose.dm.core.feature.services.transformation.IObjectModelAttributeElement SrcAttribute //Non-interface member
        {
            get { return m_sourceAttribute; }

        }
        // source attribute

        /// <summary>
        ///		 return the DM attribute/column element
        /// </summary>
        public virtual com.rational.rose.dm.core.feature.services.transformation.IObjectModelAttributeElement TrgAttribute //Non-interface member
        {
            get { return m_targetAttribute; }

        }
        // target attribute

        // internal misc variables
        private com.rational.rose.dm.core.feature.services.transformation.IObjectModelAttributeElement m_sourceAttribute = null; //ObjectModelAttributeElement
        private com.rational.rose.dm.core.feature.services.transformation.IObjectModelAttributeElement m_targetAttribute = null; //= DataModelColumn
        private string m_className = null; //class name
        private string m_classUniqueId = null; //class unique id
        private bool m_sourceUnique = false; //flag to know if the attribute only exist in DataModel
        private bool m_targetUnique = false; //flag to know if the attribute only exist in ObjectModel
        private com.rational.rose.dm.core.feature.services.compare.ICompareModelOptions m_options = null;
        
        // default constructor
        public OMAttributeDifference(com.rational.rose.dm.core.feature.services.transformation.IObjectModelAttributeElement srcAttr, com.rational.rose.dm.core.feature.services.transformation.IObjectModelAttributeElement trgAttr, com.rational.rose.dm.core.feature.services.compare.ICompareModelOptions options)
        {
            // A null source marks the attribute as target-only and a null target marks it as
            // source-only; one of the two must be non-null for the write methods to produce items.
            if (srcAttr == null) m_targetUnique = true;
            if (trgAttr == null) m_sourceUnique = true;
            m_sourceAttribute = srcAttr;
            m_targetAttribute = trgAttr;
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
        ///		 Writes to IClassDifference that there is an attribute unique either in
        /// Source or Target (DataModel of ObjectModel).
        /// </summary>
        public virtual ArrayList writeAttributeUnique()
        {
            // Exceptions are swallowed, so a partial or empty list comes back when an element
            // property throws.
            ArrayList temp = new ArrayList(10);

            com.rational.rose.dm.core.feature.services.transformation.IObjectModelAttributeElement omAttribute = null;
            try
            {
                if (TargetUnique) //the attribute exists only in ObjectModel
                    omAttribute = TrgAttribute;
                else //exists only in DataModel
                    omAttribute = SrcAttribute;


                // writing name difference
                ITransformationDifferenceItem td = new TransformationDifferenceItem();
                // if targetunique ATTRIBUTE exist in ObjectModel doesn't exist in DataModel
                // thus value in om == value
                if (TargetUnique)
                    td.OMValue = omAttribute.Name;
                else
                    td.DMValue = omAttribute.Name;

                td.setType(10);
                temp.Add(td);

                // writing comment for attribute
                if (omAttribute.Comment != null && ! omAttribute.Comment.Equals(""))
                {
                    td = new TransformationDifferenceItem();
                    if (TargetUnique)
                        td.OMValue = omAttribute.Comment;
                    else
                        td.DMValue = omAttribute.Comment;

                    td.setType(11);
                    temp.Add(td);
                }

                // Derived attributes get no type item; the ObjectModel side reports LanguageType
                // while the DataModel side reports NativeType.
                if ( ! omAttribute.Derived )
                {
                    //writing nativeType difference
                    td = new TransformationDifferenceItem();
                    if (TargetUnique)
                        td.OMValue = omAttribute.LanguageType;
                    else
                        td.DMValue = omAttribute.NativeType;

                    td.setType(13);
                    temp.Add(td);
                }

                if (omAttribute.hasDefaultValue())
                {
                    // writing defaultvalue
                    td = new TransformationDifferenceItem();
                    if (TargetUnique)
                        td.OMValue = omAttribute.DefaultValue;
                    else
                        td.DMValue = omAttribute.DefaultValue;

                    td.setType(12);
                    temp.Add(td);
                }

                // The primary-key item is always written, as "True" or "False" from
                // bool.ToString().
                bool propValue = omAttribute.PrimaryKey;
                td = new TransformationDifferenceItem(omAttribute.Name);
                td.TableClassName = ClassName;

                if (TargetUnique)
                    td.OMValue = propValue.ToString();
                else
                    td.DMValue = propValue.ToString();

                td.setType(14);
                temp.Add(td);
            }
            catch (System.Exception)
            {
            }
            return temp;
        }

        /// <summary>
        ///		 Writes to IClassDifference that there is an attribute difference 
        /// between Source and Target (DataModel of ObjectModel).
        /// </summary>
        public virtual ArrayList writeAttributeDifference()
        {
            ArrayList temp = new ArrayList(10);

            com.rational.rose.dm.core.feature.services.transformation.IObjectModelAttributeElement omAttribute = null;
            com.rational.rose.dm.core.feature.services.transformation.IObjectModelAttributeElement dmAttribute = null;

            try
            {
                // OMValue takes the target value and DMValue the source value, as in the other
                // difference writers.
                dmAttribute = TrgAttribute;
                omAttribute = SrcAttribute;

                // writing name difference
                ITransformationDifferenceItem td = new TransformationDifferenceItem(omAttribute.Name);
                td.TableClassName = ClassName;


                td.OMValue = dmAttribute.Name;
                td.DMValue = omAttribute.Name;

                td.setType(10);
                temp.Add(td);

                // writing comment for attribute
                if (!omAttribute.Comment.Equals(dmAttribute.Comment))
                {
                    td = new TransformationDifferenceItem(omAttribute.Name);
                    td.TableClassName = ClassName;
                    td.OMValue = dmAttribute.Comment;
                    td.DMValue = omAttribute.Comment;

                    td.setType(11);
                    temp.Add(td);
                }

                string omValue = omAttribute.NativeType;
                string dmValue = dmAttribute.NativeType;
                // A type item is written only when both the native types and the language types
                // differ, compared without case, so a match on either one hides the difference.
                if ((!omValue.ToUpper().Equals(dmValue.ToUpper()) && 
                    (!omAttribute.LanguageType.ToUpper().Equals(dmAttribute.LanguageType.ToUpper()))))
                {
                    td = new TransformationDifferenceItem();
                    td.OMValue = dmAttribute.LanguageType;
                    td.DMValue = omAttribute.NativeType;
                    td.setType(13);
                    temp.Add(td);
                }
                // writing defaultvalue
                if (omAttribute.DefaultValue != dmAttribute.DefaultValue)
                {
                    td = new TransformationDifferenceItem(omAttribute.Name);
                    td.TableClassName = ClassName;
                    td.setType(12);
                    td.OMValue = dmAttribute.DefaultValue;
                    td.DMValue = omAttribute.DefaultValue;
                    temp.Add(td);

                }

                if (omAttribute.PrimaryKey != dmAttribute.PrimaryKey)
                {
                    bool omValueBool = omAttribute.PrimaryKey;
                    bool dmValueBool = dmAttribute.PrimaryKey;
                    td = new TransformationDifferenceItem(omAttribute.Name);
                    td.TableClassName = ClassName;
                    td.OMValue = dmValueBool.ToString();
                    td.DMValue = omValueBool.ToString();
                    td.setType(14);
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
