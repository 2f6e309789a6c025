/*
 * Presents a UML attribute as a data-model column. Properties the attribute already has (type,
 * initial value, derived flag, visibility) are read and written on it directly, and every other
 * column setting is kept as a string tag through the inherited getTagValue and setTagValue.
 * Primary- and foreign-key membership are packed into the attribute's single visibility code,
 * which has separate values for primary only, foreign only, both and neither. The owning table,
 * domain or view is either passed to a constructor or built lazily from the attribute's parent
 * class. When the factory's removed object is this column's attribute, it is built from the
 * factory's recorded owner instead.
 */
using System;
using DM = com.rational.rose.dm;
using util = com.rational.rose.dm.util;
using operation = com.rational.rose.dm.core.collaboration.model.store.persistent.models.data;
using pm = System.Reflection;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.data
{
    using uml = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
    using data = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
    /// <summary>
    /// Every column accessor goes through the IUMLAttribute cast below, so the wrapped item must be
    /// an attribute.
    /// </summary>
    public class DMColumn : DMItem, data.IDMColumn
    {

        /// <summary>
        /// Used to build parents lazily and to look up the source attribute by id, so it must be
        /// non-null before Table, Domain, View or QualifiedSourceName is read.
        /// </summary>
        public uml.IUMLFactory m_factory = null;
        /// <summary>
        /// The three parent fields are caches: a constructor sets at most one of them, and the
        /// others are filled on their property's first read.
        /// </summary>
        public data.IDMTable m_parentTable = null;
        public data.IDMDomain m_parentDomain = null;
        public data.IDMView m_parentView = null;

        /// <summary>
        /// Leaves all three parents null, so each parent property builds its own wrapper when first
        /// read.
        /// </summary>
        public DMColumn ( uml.IUMLItem anIUMLItem, uml.IUMLFactory umlFactory ) : base ( anIUMLItem )
        {
            m_factory = umlFactory;
        }

        /// <summary>
        /// Chains to the two-argument constructor so the factory is stored before the parent is.
        /// </summary>
        public DMColumn ( uml.IUMLItem anIUMLItem, uml.IUMLFactory umlFactory, data.IDMTable parentTable ) : this ( anIUMLItem , umlFactory ) 
        {
            m_parentTable = parentTable;
        }

        public DMColumn ( uml.IUMLItem anIUMLItem, uml.IUMLFactory umlFactory, data.IDMDomain parentDomain ) : this ( anIUMLItem , umlFactory )
        {
            m_parentDomain = parentDomain;
        }

        public DMColumn ( uml.IUMLItem anIUMLItem, uml.IUMLFactory umlFactory, data.IDMView parentView ) : this ( anIUMLItem , umlFactory )
        {
            m_parentView = parentView;
        }

        /// <summary>
        /// Clears the stereotype and marks the item with the dmItem tag set to true.
        /// </summary>
        virtual public void setBaseTagValues()
        {
            Stereotype = "";
            setTagValue ( data.Tags_Fields.dmItem, com.rational.rose.dm.util.Constants_Fields.tv_TRUE );
        }

        /// <summary>
        /// An explicit reference cast, so it throws InvalidCastException if the wrapped item is not
        /// an attribute.
        /// </summary>
        virtual public uml.IUMLAttribute IUMLAttribute
        {
            get
            {
                return ( uml.IUMLAttribute ) UMLItem;
            }
        }

        /// <summary>
        /// Builds the parent table once and caches it, so later reads return the same wrapper
        /// without checking the factory again.
        /// </summary>
        virtual public data.IDMTable Table { get {
            if ( m_parentTable == null )
            {
                // The owner is taken from the factory only when all three checks hold: the factory
                // has a removed object, that object is an attribute, and its id matches this
                // column's identifier.
                if ( m_factory.hasRemovedObject() && m_factory.getRemovedObject() is uml.IUMLAttribute && m_factory.getRemovedObject().UniqueId.Equals ( UniqueId.Identifier ) )
                {
                    // Returns straight away so the ParentClass path below is skipped for the
                    // removed attribute.
                    m_parentTable = new DMTable(m_factory.getRemovedObjectOwner(),m_factory);
                    return m_parentTable;
                }
                // Wraps the attribute's parent class as a table; Domain and View wrap the same
                // parent class in their own types.
                m_parentTable = new DMTable ( ( uml.IUMLItem ) IUMLAttribute.ParentClass , m_factory );
            }
            return m_parentTable;
        }
        }
        /// <summary>
        /// Same lazy, cached lookup as Table, producing a domain wrapper instead.
        /// </summary>
        virtual public data.IDMDomain Domain { get {
            if ( m_parentDomain == null )
            {
                if ( m_factory.hasRemovedObject() && m_factory.getRemovedObject() is uml.IUMLAttribute && m_factory.getRemovedObject().UniqueId.Equals ( UniqueId.Identifier ) )
                {
                    m_parentDomain = new DMDomain(m_factory.getRemovedObjectOwner(),m_factory);
                    return m_parentDomain;
                }
                m_parentDomain = new DMDomain ( ( uml.IUMLItem ) IUMLAttribute.ParentClass , m_factory );
            }
            return m_parentDomain;
        }
        }

        /// <summary>
        /// Same lazy, cached lookup as Table, producing a view wrapper instead.
        /// </summary>
        virtual public data.IDMView View { get {
            if ( m_parentView == null )
            {
                if ( m_factory.hasRemovedObject() && m_factory.getRemovedObject() is uml.IUMLAttribute && m_factory.getRemovedObject().UniqueId.Equals ( UniqueId.Identifier ) )
                {
                    m_parentView = new DMView(m_factory.getRemovedObjectOwner(),m_factory);
                    return m_parentView;
                }
                m_parentView = new DMView ( ( uml.IUMLItem ) IUMLAttribute.ParentClass , m_factory );
            }
            return m_parentView;
        }
        }

        /// <summary>
        /// Reads and writes the attribute's own Type, which is separate from the ColumnType tag
        /// behind getColumnType.
        /// </summary>
        virtual public string Type { get {
            return IUMLAttribute.Type;
        } set {
            IUMLAttribute.Type = value;
        } }
        virtual public string InitialValue { get {
            return IUMLAttribute.InitialValue;
        } set {
            IUMLAttribute.InitialValue = value;
        } }
        /// <summary>
        /// True for the primary-only code and for the combined primary-and-foreign code.
        /// </summary>
        virtual public bool PrimaryKey { get {
            int visib = IUMLAttribute.getVisibility();
            return (((visib==data.ExportControl_Fields.PartOfPrimaryKey) || ( visib == data.ExportControl_Fields.PartOfPrimaryKeyAndForeignKey ))); 
        } set {
            int visib = IUMLAttribute.getVisibility();
            if ( value )
            {
                // When the column is already foreign only, setting true moves it to the combined
                // code so the foreign-key part is kept.
                if ( visib == data.ExportControl_Fields.PartOfForeignKey )
                    IUMLAttribute.setVisibility(data.ExportControl_Fields.PartOfPrimaryKeyAndForeignKey);
                else
                    IUMLAttribute.setVisibility(data.ExportControl_Fields.PartOfPrimaryKey);
            }
            else
            {
                // Clearing keeps the foreign-key part: the combined code becomes foreign only,
                // foreign only stays as it is, and any other code becomes neither. For example,
                // with the combined code, setting false leaves foreign only, and ForeignKey still
                // reads true.
                if ( visib == data.ExportControl_Fields.PartOfPrimaryKeyAndForeignKey )
                    IUMLAttribute.setVisibility(data.ExportControl_Fields.PartOfForeignKey);
                else
                    if ( visib != data.ExportControl_Fields.PartOfForeignKey )
                        IUMLAttribute.setVisibility(data.ExportControl_Fields.NeitherPartOfPrimaryKeyOrForeignKey);
            }
        } }
        /// <summary>
        /// True for the foreign-only code and for the combined code, mirroring PrimaryKey.
        /// </summary>
        virtual public bool ForeignKey { get {
            int visib = IUMLAttribute.getVisibility();
            return (((visib==data.ExportControl_Fields.PartOfForeignKey) || ( visib == data.ExportControl_Fields.PartOfPrimaryKeyAndForeignKey ))); 
        } set {
            int visib = IUMLAttribute.getVisibility();
            if ( value )
            {
                // When the column is already primary only, setting true moves it to the combined
                // code so the primary-key part is kept.
                if ( visib == data.ExportControl_Fields.PartOfPrimaryKey )
                    IUMLAttribute.setVisibility(data.ExportControl_Fields.PartOfPrimaryKeyAndForeignKey);
                else
                    IUMLAttribute.setVisibility(data.ExportControl_Fields.PartOfForeignKey);
            }
            else
            {
                // Clearing mirrors PrimaryKey: the combined code becomes primary only, primary
                // only is left alone, and any other code becomes neither.
                if ( visib == data.ExportControl_Fields.PartOfPrimaryKeyAndForeignKey )
                    IUMLAttribute.setVisibility(data.ExportControl_Fields.PartOfPrimaryKey);
                else
                    if ( visib != data.ExportControl_Fields.PartOfPrimaryKey )
                        IUMLAttribute.setVisibility(data.ExportControl_Fields.NeitherPartOfPrimaryKeyOrForeignKey);
            }
        } }
        virtual public bool Derived { get {
            return IUMLAttribute.Derived;
        } set {
            IUMLAttribute.Derived = value;
        } }

        /// <summary>
        /// Looks up the attribute named by the SourceId tag and joins its parent class name and its
        /// own name with a dot. For a class Orders and an attribute Id the result is "Orders.Id".
        /// </summary>
        virtual public string QualifiedSourceName { get { try { uml.IUMLAttribute attr = ( uml.IUMLAttribute ) m_factory.findItemWithId(getSourceId().Identifier);
                                                                return attr.ParentClass.Name + "." + attr.Name;
                                                              }
                                                              catch ( Exception)
                                                              {
                                                                // Any failure gives an empty string instead of an
                                                                // exception, whether the id is not found, the item
                                                                // is not an attribute or a null is reached.
                                                                return "";
                                                              }    
                                                    }
        }

        /// <summary>
        /// Stored as a tag: true writes tv_TRUE and false writes tv_FALSE.
        /// </summary>
        virtual public bool ExplicitNullable { get { return new util.TagValue().tagToBoolean(getTagValue(data.Tags_Fields.ExplicitNullable));
                                 } set { if ( value ) setTagValue(data.Tags_Fields.ExplicitNullable, com.rational.rose.dm.util.Constants_Fields.tv_TRUE);
                                         else setTagValue(data.Tags_Fields.ExplicitNullable, com.rational.rose.dm.util.Constants_Fields.tv_FALSE);
                                 }
        }

        /// <summary>
        /// Writes the code directly without reading the current one, unlike the PrimaryKey and
        /// ForeignKey setters.
        /// </summary>
        virtual public void setAsPartOfPrimaryKeyAndForeignKey() { IUMLAttribute.setVisibility(data.ExportControl_Fields.PartOfPrimaryKeyAndForeignKey); }

        virtual public void setAsNeitherPartOfPrimaryKeyOrForeignKey() { IUMLAttribute.setVisibility(data.ExportControl_Fields.NeitherPartOfPrimaryKeyOrForeignKey); }

        /// <summary>
        /// Uses int.Parse directly, so an empty or non-numeric Ordinal tag throws here, while the
        /// other numeric getters go through TagValue.tagToInt.
        /// </summary>
        virtual public int getOrdinal () { return ( int.Parse(getTagValue(data.Tags_Fields.Ordinal))); }

        /// <summary>
        /// The ordinal is stored as its decimal string, so setOrdinal(3) writes "3", which
        /// getOrdinal parses back.
        /// </summary>
        virtual public bool setOrdinal ( int ordinal ) { return ( setTagValue(data.Tags_Fields.Ordinal,ordinal.ToString()) ); }

        virtual public bool isIdentity() { return ( new util.TagValue().tagToBoolean(getTagValue(data.Tags_Fields.IsIdentity)) ); }

        virtual public bool setIdentity ( bool flag ) { return ( flag ? setTagValue(data.Tags_Fields.IsIdentity,util.Constants_Fields.tv_TRUE) : setTagValue(data.Tags_Fields.IsIdentity,util.Constants_Fields.tv_FALSE) ); }

        virtual public bool isUnique() { return ( new util.TagValue().tagToBoolean(getTagValue(data.Tags_Fields.IsUnique)) ); }

        virtual public bool setUnique ( bool flag ) { return ( flag ? setTagValue(data.Tags_Fields.IsUnique,util.Constants_Fields.tv_TRUE) : setTagValue(data.Tags_Fields.IsUnique,util.Constants_Fields.tv_FALSE) ); }

        virtual public bool isNullable() { return ( new util.TagValue().tagToBoolean(getTagValue(data.Tags_Fields.NullsAllowed)) ); }

        /// <summary>
        /// The result reflects only the tag write; writing the visibility back unchanged does not
        /// affect what is returned.
        /// </summary>
        virtual public bool setNullable ( bool flag ) { bool rval = ( flag ? setTagValue(data.Tags_Fields.NullsAllowed,util.Constants_Fields.tv_TRUE) : setTagValue(data.Tags_Fields.NullsAllowed,util.Constants_Fields.tv_FALSE) );
                      // trigger UMLItem to need to be saved
                      int visib = IUMLAttribute.getVisibility();
                      IUMLAttribute.setVisibility(visib);
                      return rval;
        }

        /// <summary>
        /// Uses the one-argument tagToInt, as getScale does; the sequence getters below pass -1 as
        /// a second argument.
        /// </summary>
        virtual public int getLength() { return ( new util.TagValue().tagToInt(getTagValue(data.Tags_Fields.Length)) ); }

        virtual public bool setLength ( int nLength ) { return ( setTagValue(data.Tags_Fields.Length,nLength.ToString())); }

        virtual public int getScale() { return ( new util.TagValue().tagToInt(getTagValue(data.Tags_Fields.Scale)) ); }

        virtual public bool setScale ( int nScale ) { return ( setTagValue(data.Tags_Fields.Scale,nScale.ToString())); }

        virtual public string getColumnType() { return ( getTagValue(data.Tags_Fields.ColumnType) ); }

        virtual public bool setColumnType ( string columnType ) { return ( setTagValue(data.Tags_Fields.ColumnType,columnType)); }

        virtual public bool getForBitData() { return ( new util.TagValue().tagToBoolean(getTagValue(data.Tags_Fields.ForBitData)) ); }

        virtual public bool setForBitData ( bool flag ) { return ( flag ? setTagValue(data.Tags_Fields.ForBitData,util.Constants_Fields.tv_TRUE) : setTagValue(data.Tags_Fields.ForBitData,util.Constants_Fields.tv_FALSE) ); }

        virtual public string getDefaultValueType() { return ( getTagValue(data.Tags_Fields.DefaultValueType) ); }

        virtual public bool setDefaultValueType ( string defaultValueType ) { return ( setTagValue(data.Tags_Fields.DefaultValueType,defaultValueType)); }

        virtual public string getDefaultValue() { return ( getTagValue(data.Tags_Fields.DefaultValue) ); }

        virtual public bool setDefaultValue ( string defaultValue ) { return ( setTagValue(data.Tags_Fields.DefaultValue,defaultValue)); }

        /// <summary>
        /// Builds an identity from whatever the SourceId tag holds, even when it is empty.
        /// hasSourceId tells whether a value was ever stored.
        /// </summary>
        virtual public IUniqueIdentity getSourceId() { return ( UniqueIdentityFactory.createUniqueIdentity(getTagValue(data.Tags_Fields.SourceId)) ); }

        /// <summary>
        /// Only the identity's Identifier string is kept; getSourceId rebuilds an identity object
        /// from it.
        /// </summary>
        virtual public bool setSourceId ( IUniqueIdentity uniqueIdentity ) { return setTagValue ( data.Tags_Fields.SourceId, uniqueIdentity.Identifier ); }

        /// <summary>
        /// True only when the SourceId tag is non-empty.
        /// </summary>
        virtual public bool hasSourceId() { return getTagValue ( data.Tags_Fields.SourceId ).Length > 0; }

        virtual public string getSourceType() { return ( getTagValue(data.Tags_Fields.SourceType) ); }
                
        virtual public bool setSourceType ( string sourceType ) { return ( setTagValue(data.Tags_Fields.SourceType,sourceType)); }

        virtual public string getDependOnDomainName() { return ( getTagValue(data.Tags_Fields.DependOnDomainName) ); }

        virtual public bool setDependOnDomainName ( string dependOnDomainName ) { return ( setTagValue(data.Tags_Fields.DependOnDomainName,dependOnDomainName)); }

        virtual public IUniqueIdentity getDependOnDomainID() { return ( UniqueIdentityFactory.createUniqueIdentity(getTagValue(data.Tags_Fields.DependOnDomainID)) ); }
        /// <summary>
        /// Private string form that does the tag write; the public overload below passes the
        /// identity's Identifier to it.
        /// </summary>
        private bool setDependOnDomainID ( string dependOnDomainID ) { return ( setTagValue(data.Tags_Fields.DependOnDomainID, dependOnDomainID) ); }
        virtual public bool setDependOnDomainID ( IUniqueIdentity uniqueIdentity ) { return ( setDependOnDomainID(uniqueIdentity.Identifier) ); }

        virtual public string getOrder() { return ( getTagValue(data.Tags_Fields.Order) ); }

        virtual public bool setOrder ( string order ) { return ( setTagValue(data.Tags_Fields.Order,order)); }

        virtual public string getGeneratedType() { return ( getTagValue(data.Tags_Fields.GenType) ); }

        virtual public bool setGeneratedType ( string genType ) { return ( setTagValue(data.Tags_Fields.GenType,genType)); }

        /// <summary>
        /// Passes -1 to tagToInt, as getIncrement, getCacheValue, getMaxValue and getMinValue also
        /// do.
        /// </summary>
        virtual public int getStartWith() { return ( new util.TagValue().tagToInt(getTagValue(data.Tags_Fields.StartWith),-1) ); }

        /// <summary>
        /// Writes the value only: the HasStartWith flag is a separate tag, set through
        /// setHasStartWith or setHasNoStartWith.
        /// </summary>
        virtual public bool setStartWith ( int startWith ) { return ( setTagValue(data.Tags_Fields.StartWith,startWith.ToString())); }

        virtual public int getIncrement() { return ( new util.TagValue().tagToInt(getTagValue(data.Tags_Fields.Increment),-1) ); }

        virtual public bool setIncrement ( int increment ) { return ( setTagValue(data.Tags_Fields.Increment,increment.ToString())); }

        virtual public bool isCycle() { return ( new util.TagValue().tagToBoolean(getTagValue(data.Tags_Fields.Cycle)) ); }

        virtual public bool setCycle ( bool cycle ) { return ( cycle ? setTagValue(data.Tags_Fields.Cycle,util.Constants_Fields.tv_TRUE) : setTagValue(data.Tags_Fields.Cycle,util.Constants_Fields.tv_FALSE) ); }

        virtual public int getCacheValue() { return (new util.TagValue().tagToInt(getTagValue(data.Tags_Fields.CacheValue),-1) ); }

        virtual public bool setCacheValue ( int cacheVal ) { return ( setTagValue(data.Tags_Fields.CacheValue,cacheVal.ToString() ) ); }

        virtual public int getMaxValue() { return (new util.TagValue().tagToInt(getTagValue(data.Tags_Fields.MaxValue),-1) ); }

        virtual public bool setMaxValue ( int maxVal ) { return ( setTagValue(data.Tags_Fields.MaxValue,maxVal.ToString() ) ); }

        virtual public int getMinValue() { return (new util.TagValue().tagToInt(getTagValue(data.Tags_Fields.MinValue),-1) ); }

        virtual public bool setMinValue ( int minVal ) { return ( setTagValue(data.Tags_Fields.MinValue,minVal.ToString() ) ); }

        /// <summary>
        /// Reads the HasStartWith flag tag, which is independent of the StartWith value tag.
        /// </summary>
        virtual public bool hasStartWith() { return (new util.TagValue().tagToBoolean(getTagValue(data.Tags_Fields.HasStartWith)) ); }

        virtual public bool setHasStartWith()  { return ( setTagValue(data.Tags_Fields.HasStartWith,com.rational.rose.dm.util.Constants_Fields.tv_TRUE) ); }

        virtual public bool setHasNoStartWith()  { return ( setTagValue(data.Tags_Fields.HasStartWith,com.rational.rose.dm.util.Constants_Fields.tv_FALSE) ); }

        /// <summary>
        /// Flag tag kept apart from the Increment value; setIncrement does not change it.
        /// </summary>
        virtual public bool hasIncrement() { return (new util.TagValue().tagToBoolean(getTagValue(data.Tags_Fields.HasIncrement)) ); }

        virtual public bool setHasIncrement() { return ( setTagValue(data.Tags_Fields.HasIncrement, com.rational.rose.dm.util.Constants_Fields.tv_TRUE) ); }

        virtual public bool setHasNoIncrement() { return ( setTagValue(data.Tags_Fields.HasIncrement, com.rational.rose.dm.util.Constants_Fields.tv_FALSE) ); }

        /// <summary>
        /// Flag tag kept apart from the MaxValue value; setMaxValue does not change it.
        /// </summary>
        virtual public bool hasMaxValue() { return (new util.TagValue().tagToBoolean(getTagValue(data.Tags_Fields.HasMaxValue)) ); }

        virtual public bool setHasMaxValue() { return ( setTagValue(data.Tags_Fields.HasMaxValue, util.Constants_Fields.tv_TRUE) ); }

        virtual public bool setHasNoMaxValue() { return ( setTagValue(data.Tags_Fields.HasMaxValue, com.rational.rose.dm.util.Constants_Fields.tv_FALSE) ); }

        /// <summary>
        /// Flag tag kept apart from the MinValue value; setMinValue does not change it.
        /// </summary>
        virtual public bool hasMinValue() { return (new util.TagValue().tagToBoolean(getTagValue(data.Tags_Fields.HasMinValue)) ); }

        virtual public bool setHasMinValue() { return ( setTagValue(data.Tags_Fields.HasMinValue, com.rational.rose.dm.util.Constants_Fields.tv_TRUE) ); }

        /// <summary>
        /// Writes tv_FALSE but leaves the MinValue tag as it was.
        /// </summary>
        virtual public bool setHasNoMinValue() { return ( setTagValue(data.Tags_Fields.HasMinValue, com.rational.rose.dm.util.Constants_Fields.tv_FALSE) ); }

    }
}
