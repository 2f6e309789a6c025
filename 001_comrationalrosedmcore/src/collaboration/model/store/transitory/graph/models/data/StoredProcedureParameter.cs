/*
 * Models one parameter of a stored procedure as a vertex in the transitory data graph. Its scalar
 * attributes (ordinal position, initial value, default value type, for-bit-data flag and direction
 * code) live in named slots of a shared static shape, read and written through the base class's
 * typed get and set calls. The native data type is held in a plain field instead, so its setter
 * marks the vertex modified by hand. Most capability and limit queries climb from the owning
 * procedure through its package and schema to the database definition and pass it the current
 * native type.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using com.rational.rose.dm.core.collaboration.model.core.data.storage;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
    /// <summary>
    /// Each parameter belongs to exactly one StoredProcedure, which the constructor receives and
    /// which also supplies the data model handed to the base class.
    /// </summary>
    internal class StoredProcedureParameter : AbstractDataModelElement, IStoredProcedureParameter
    {

        /// <summary>
        /// Assigned once in the constructor; every resolver, definition and naming call reaches the
        /// database through this reference.
        /// </summary>
        internal StoredProcedure owningStoredProcedure;
        /// <summary>
        /// Holds the display names for direction codes 0, 1 and 2, filled by the static constructor
        /// and indexed directly by the code.
        /// </summary>
        private static readonly string[] parameterDirectionNames;

        /// <summary>
        /// Kept outside the shape's slots, so changes to it are not tracked by the slot update
        /// state; the NativeDataType setter calls modified() to compensate.
        /// </summary>
        private INativeDataType nativeDataType;

        /// <summary>
        /// One shape shared by every parameter; its slot names must match the string keys used by
        /// the private get, update and set helpers below.
        /// </summary>
        private static IOrderedNamedDataCollectionShape storedProcedureParameterShape;

        /// <summary>
        /// Seeds the slots with INITIALIZE_VALUE so a new parameter is not recorded as changed:
        /// default value type 8, which hasDefaultValue reads as no default, not for bit data, and
        /// direction code 0, the first entry in the direction names.
        /// </summary>
        private void  InitBlock()
        {
            setDefaultValueTypeData(8, IDataGraphVertex_Fields.INITIALIZE_VALUE);
            setIsForBitDataData(false, IDataGraphVertex_Fields.INITIALIZE_VALUE);
            setParameterDirectionTypeData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
        }

        public virtual IDataTypeResolver DataTypeResolver
        {
            get
            {
                // The database-level resolver, used when a generic type is turned into a native
                // one; the DatabaseDataTypeResolver property further down instead takes the
                // resolver carried by the native type itself.
                return owningStoredProcedure.owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDataTypeResolver();
            }

        }
        public virtual IStoredProcedure OwningStoredProcedure
        {
            get
            {
                return owningStoredProcedure;
            }

        }
        public virtual int OrdinalPosition
        {
            get
            {
                return getOrdinalPositionData();
            }

            set
            {
                // Goes through the UPDATE_STATE path, so each assignment, including those made by
                // swapOrdinalPositionWith and setOrdinalPositionToNextAvailable, is recorded as a
                // change.
                updateOrdinalPositionData(value);
            }

        }
        public virtual int OrdinalPositionWithoutStateChange
        {
            set
            {
                // Writes with IGNORE_STATE, so the position changes while the vertex's update
                // state stays as it was.
                setOrdinalPositionData(value, IDataGraphVertex_Fields.IGNORE_STATE);
            }

        }
        public virtual string InitValue
        {
            get
            {
                return getInitValueData();
            }

            set
            {
                updateInitValueData(value);
            }

        }
        public virtual sbyte DefaultValueType
        {
            get
            {
                return getDefaultValueTypeData();
            }

            set
            {
                updateDefaultValueTypeData(value);
            }

        }
        public virtual bool ForBitData
        {
            get
            {
                return getIsForBitDataData();
            }

            set
            {
                updateIsForBitDataData(value);
            }

        }
        public virtual string ParameterDirection
        {
            get
            {
                // Turns the stored code into its name; any code other than 0, 1 or 2 leaves the
                // result as the empty string.
                int tmpParameterDirectionType = ParameterDirectionType;
                string result = "";
                switch (tmpParameterDirectionType)
                {
                    case 0:
                        result = queryParameterDirectionName(0);
                        break;
                    case 1:
                        result = queryParameterDirectionName(1);
                        break;
                    case 2:
                        result = queryParameterDirectionName(2);
                        break;
                }
                return result;
            }

            set
            {
                // Compares case-insensitively by upper-casing both sides, so "in out" matches
                // entry 2; a string that matches none of the three falls back to code 0, and a
                // null value throws NullReferenceException at ToUpper.
                sbyte tmpParameterDirectionType = 0;
                if (value.ToUpper().Equals(queryParameterDirectionName(0).ToUpper()))
                {
                    tmpParameterDirectionType = 0;
                }
                else if (value.ToUpper().Equals(queryParameterDirectionName(1).ToUpper()))
                {
                    tmpParameterDirectionType = 1;
                }
                else if (value.ToUpper().Equals(queryParameterDirectionName(2).ToUpper()))
                {
                    tmpParameterDirectionType = 2;
                }
                // Assigns through ParameterDirectionType so the new code is stored with
                // UPDATE_STATE.
                ParameterDirectionType = tmpParameterDirectionType;
            }

        }
        /// <summary>
        /// Raw direction code with no range check on set; only codes 0 to 2 have a name in
        /// parameterDirectionNames.
        /// </summary>
        public virtual sbyte ParameterDirectionType
        {
            get
            {
                return getParameterDirectionTypeData();
            }

            set
            {
                updateParameterDirectionTypeData(value);
            }

        }
        public virtual INativeDataType NativeDataType
        {
            get
            {
                return nativeDataType;
            }

            // Null is accepted here and makes DataTypeDefined false, but the size, precision,
            // scale and name getters below dereference the type and need it to be non-null.
            set
            {
                this.nativeDataType = value;
                // Required because the field is not a shape slot; without it the data type change
                // would not mark the vertex as modified.
                modified();
            }

        }
        public virtual int DataTypeSize
        {
            get
            {
                // Size, precision and scale, and whether each is defined, come from the resolver
                // that belongs to the native type rather than from the database definition.
                return DatabaseDataTypeResolver.getSize(nativeDataType);
            }

        }
        public virtual int DataTypePrecision
        {
            get
            {
                return DatabaseDataTypeResolver.getPrecision(nativeDataType);
            }

        }
        public virtual int DataTypeScale
        {
            get
            {
                return DatabaseDataTypeResolver.getScale(nativeDataType);
            }

        }
        public virtual bool DataTypeSizeDefined
        {
            get
            {
                return DatabaseDataTypeResolver.hasSize(nativeDataType);
            }

        }
        public virtual bool DataTypeScaleDefined
        {
            get
            {
                return DatabaseDataTypeResolver.hasScale(nativeDataType);
            }

        }
        public virtual bool DataTypePrecisionDefined
        {
            get
            {
                return DatabaseDataTypeResolver.hasPrecision(nativeDataType);
            }

        }
        public virtual bool DataTypeDefined
        {
            get
            {
                return nativeDataType != null;
            }

        }
        private IDatabaseDataTypeResolver DatabaseDataTypeResolver
        {
            get
            {
                // Throws InvalidCastException if the native type's resolver is not a database
                // resolver, and NullReferenceException when no native type is set.
                return (IDatabaseDataTypeResolver) nativeDataType.DataTypeResolver;
            }

        }
        public virtual string DataTypeName
        {
            get
            {
                return DatabaseDataTypeResolver.getIdentity(nativeDataType);
            }

        }
        /// <summary>
        /// Different database supports different "Data Type Constraint" declarations while declaring
        /// the stored procedure. However, there are two general types of declarations:
        /// <ul>
        /// <li> 1) Declarations such as DB2, which only uses identity information of
        /// data-types which does not require any other constraint information.
        /// <i>Example</i>: given a data-type, such as an Integer, the declaration
        /// statement would just be the keyword Integer: Int Integer.
        /// <li> 2) Declarations such as SQLServer and Sybase, which uses both the
        /// constraint information and as the identity of data-type while declaring
        /// their stored procedure's parameters.
        /// <i>Example</i>: consider a data type such as nchar(10). While declaring a
        /// stored procedure, the 'nchar(10)' which includes the length constraint will
        /// also be required in addition to the column name and its identity (i.e, datatype).
        /// </ul>
        /// <p> In order to account for the differences, the model maintains the data-type
        /// using different attributes. The {@link #getDataType() getDataType} method enumerates
        /// over the the similarities and differences among / between the different databases.
        /// </p>
        /// </summary>
        public virtual string DataType
        {
            get
            {
                // Asks the database definition whether declarations carry constraints; if not,
                // only the type identity is returned, otherwise the resolver renders the full
                // native type including its size, precision or scale.
                if (!OwningStoredProcedure.getOwningStoredProcedurePackage().OwingSchema.OwningDatabase.getDatabaseDefinition().supportsStoredProcedureParameterDeclarationConstraint())//supports type only declaration
                {
                    return DatabaseDataTypeResolver.getIdentity(nativeDataType);
                }
                else
                {
                    return DatabaseDataTypeResolver.renderNativeDataType(nativeDataType);
                }
            }

        }
        /// <summary>
        /// The static shape is passed to the base constructor, so its slots exist before InitBlock
        /// and the ordinal write run.
        /// </summary>
        internal StoredProcedureParameter(string storedProcedureParameterName, IUniqueIdentity uniqueIdentity, StoredProcedure owningStoredProcedure, int ordinalPosition)
            : base(storedProcedureParameterName, uniqueIdentity, owningStoredProcedure.getDataModel(), owningStoredProcedure, storedProcedureParameterShape)
        {
            InitBlock();
            // Uses INITIALIZE_VALUE, so the starting position is not counted as a change.
            setOrdinalPositionData(ordinalPosition, IDataGraphVertex_Fields.INITIALIZE_VALUE);
            // Must run before createDefaultDataType, which reaches the database through
            // owningStoredProcedure via DataTypeResolver and would throw if this field were still
            // null.
            this.owningStoredProcedure = owningStoredProcedure;
            nativeDataType = createDefaultDataType();
        }

        /// <summary>
        /// Each attribute has a getter, an update helper that always writes with UPDATE_STATE, and
        /// a set helper that takes the state explicitly for initialization or silent writes.
        /// </summary>
        private sbyte getDefaultValueTypeData()
        {
            return getByteData("defaultValueType");
        }

        private void  updateDefaultValueTypeData(sbyte defaultValueType)
        {
            setByteData("defaultValueType", defaultValueType, IDataGraphVertex_Fields.UPDATE_STATE);
        }

        private void  setDefaultValueTypeData(sbyte defaultValueType, sbyte updateState)
        {
            setByteData("defaultValueType", defaultValueType, updateState);
        }

        private string getInitValueData()
        {
            return getStringData("initValue");
        }

        private void  updateInitValueData(string initValue)
        {
            setStringData("initValue", initValue, IDataGraphVertex_Fields.UPDATE_STATE);
        }

        private void  setInitValueData(string initValue, sbyte updateState)
        {
            setStringData("initValue", initValue, updateState);
        }

        private bool getIsForBitDataData()
        {
            return getBooleanData("isForBitData");
        }

        private void  updateIsForBitDataData(bool isForBitData)
        {
            setBooleanData("isForBitData", isForBitData, IDataGraphVertex_Fields.UPDATE_STATE);
        }

        private void  setIsForBitDataData(bool isForBitData, sbyte updateState)
        {
            setBooleanData("isForBitData", isForBitData, updateState);
        }

        private int getOrdinalPositionData()
        {
            return getIntegerData("ordinalPosition");
        }

        private void  updateOrdinalPositionData(int ordinalPosition)
        {
            setIntegerData("ordinalPosition", ordinalPosition, IDataGraphVertex_Fields.UPDATE_STATE);
        }

        private void  setOrdinalPositionData(int ordinalPosition, sbyte updateState)
        {
            setIntegerData("ordinalPosition", ordinalPosition, updateState);
        }

        private sbyte getParameterDirectionTypeData()
        {
            return getByteData("parameterDirectionType");
        }

        private void  updateParameterDirectionTypeData(sbyte parameterDirectionType)
        {
            setByteData("parameterDirectionType", parameterDirectionType, IDataGraphVertex_Fields.UPDATE_STATE);
        }

        private void  setParameterDirectionTypeData(sbyte parameterDirectionType, sbyte updateState)
        {
            setByteData("parameterDirectionType", parameterDirectionType, updateState);
        }

        /// <summary>
        /// Every new parameter starts with a generic 16-bit numeric type resolved into whatever
        /// native type the owning database maps it to.
        /// </summary>
        private INativeDataType createDefaultDataType()
        {
            IGenericDataType dataType = GenericDataTypeFactory.createGenericBitDefinedNumericDataType(16);
            return dataType.resolve(DataTypeResolver);
        }


        public virtual void  setOrdinalPositionToNextAvailable()
        {
            // The owning collection returns its size() plus one, so a procedure whose map holds
            // three parameters gives this one position 4.
            OrdinalPosition = owningStoredProcedure.storedProcedureParameters.queryNextAvailableOrdinalPosition();
        }

        /// <summary>	
        /// Swap the ordinal positions of this stored procedure parameter
        /// and an another given parameter.
        /// </summary>
        /// <param name="otherStoredProcedureParameter">
        /// The stored procedure parameter to swap with.
        /// </param>	
        /// <exception cref="com.rational.rose.dm.core.collaboration.model.core.data.JdbcAccessException">
        /// Thrown if a database access error occurs.
        /// </exception>
        /// <exception cref="com.rational.rose.dm.core.collaboration.model.core.data.DataAccessException">
        /// Thrown if some other model access error occurs.
        /// </exception>
        public virtual void  swapOrdinalPositionWith(IStoredProcedureParameter otherStoredProcedureParameter)
        {
            // The old value is kept in a local first, since the next line overwrites it; both
            // writes use UPDATE_STATE, so both parameters are marked changed.
            int tmpOrdinalPostion = OrdinalPosition;
            OrdinalPosition = otherStoredProcedureParameter.OrdinalPosition;
            otherStoredProcedureParameter.OrdinalPosition = tmpOrdinalPostion;
        }

        public override bool canChangeNameTo(string newName)
        {
            // A name is allowed only if the owning procedure reports no parameter with that name.
            return !(owningStoredProcedure.containsStoredProcedureParameter(newName));
        }

        public override void  nameChange(string originalName, string newName)
        {
            // Reports the rename to the owning procedure, which keeps its parameter collection in
            // step with the new name.
            owningStoredProcedure.storedProcedureParameterNameChange(originalName, newName);
        }

        public virtual bool queryCanBeDefaulted()
        {
            // This and the following capability queries pass the current native type to the
            // database definition, so their answers change whenever NativeDataType is replaced.
            return owningStoredProcedure.owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().canBeDefaulted(nativeDataType);
        }

        public virtual bool queryCanBeForBitData()
        {
            return owningStoredProcedure.owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().canBeBitData(nativeDataType);
        }

        public virtual bool queryIsLengthConfigurable()
        {
            return owningStoredProcedure.owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().isLengthConfigurable(nativeDataType);
        }

        public virtual bool queryIsPrecisionConfigurable()
        {
            return owningStoredProcedure.owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().isPrecisionConfigurable(nativeDataType);
        }

        public virtual bool queryIsScaleConfigurable()
        {
            return owningStoredProcedure.owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().isScaleConfigurable(nativeDataType);
        }

        public virtual int queryMaximumLength()
        {
            return owningStoredProcedure.owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().queryMaxLength(nativeDataType);
        }

        public virtual int queryMaximumPrecision()
        {
            return owningStoredProcedure.owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().queryMaxPrecision(nativeDataType);
        }

        public virtual int queryMaximumScale()
        {
            return owningStoredProcedure.owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().queryMaxScale(nativeDataType);
        }

        public virtual bool querySupportsStoredProcedureParameterDefaultValue()
        {
            // Unlike the queries above, this and the next one ask about the database as a whole
            // and ignore the parameter's type.
            return owningStoredProcedure.owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().supportsStoredProcedureParameterInitValue();
        }

        public virtual bool querySupportsStoredProcedureParameterDeclarationConstraint()
        {
            return owningStoredProcedure.owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().supportsStoredProcedureParameterDeclarationConstraint();
        }

        public virtual string rename()
        {
            try
            {
                // The name comes from the owning procedure's generator; if setName throws
                // ElementNamespaceConflictException the exception is swallowed and the old name
                // stays.
                setName(owningStoredProcedure.createStoredProcedureParameterName());
            }
            catch (ElementNamespaceConflictException)
            {
                // This will probably not happen, but if it does, it means there is
                // a <new-xx> with the generated number, so this rename did not succeed
            }

            // Runs whether or not the rename succeeded, so the parameter is marked modified even
            // when its name is unchanged; the returned name is then the old one.
            modified();
            return getName();
        }

        public virtual void  removeFromStoredProcedure()
        {
            // Removal is keyed by the current name, so it must happen before any rename that has
            // not been reported to the procedure.
            owningStoredProcedure.removeStoredProcedureParameter(getName());
        }

        public virtual string queryParameterDirectionName(sbyte parameterDirection)
        {
            // Valid inputs are 0, 1 and 2; any other value throws IndexOutOfRangeException.
            return parameterDirectionNames[parameterDirection];
        }

        public virtual string[] queryAvailableParameterDirectionNames()
        {
            // Returns the three names in code order, so an index in the result equals the
            // direction code to store.
            string[] names = new string[3];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = queryParameterDirectionName((sbyte) i);
            }
            return names;
        }

        /// <seealso cref="DefaultValueType">
        /// </seealso>
        public virtual string queryDefaultValueTypeName(sbyte defaultValueType)
        {
            // Default value type names are owned by the procedure; the parameter only forwards the
            // lookup.
            return OwningStoredProcedure.queryDefaultValueTypeName(defaultValueType);
        }

        /// <returns> all available UI names for the value types.
        /// </returns>
        public virtual string[] queryAvailableDefaultValueTypeNames()
        {
            // The allowed default value types depend on the database definition and the current
            // native type, so the list can differ after the type changes.
            sbyte[] defaultValueTypes = owningStoredProcedure.owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().queryDefaultValueType(NativeDataType);
            string[] typeNames = new string[defaultValueTypes.Length];
            for (int i = 0; i < typeNames.Length; i++)
            {
                // The result is parallel to the codes array, with one name per allowed code in the
                // same order.
                typeNames[i] = queryDefaultValueTypeName(defaultValueTypes[i]);
            }
            return typeNames;
        }

        /// <summary>	
        /// Indicates if this stored procedure parameter has a default value.
        /// </summary>
        /// <returns>	
        /// True if this stored procedure parameter has a default value,
        /// false otherwise
        /// </returns>
        /// <exception cref="com.rational.rose.dm.core.collaboration.model.core.data.JdbcAccessException">
        /// Thrown if a database access error occurs.
        /// </exception>
        /// <exception cref="com.rational.rose.dm.core.collaboration.model.core.data.DataAccessException">
        /// Thrown if some other model access error occurs.
        /// </exception>
        public virtual bool hasDefaultValue()
        {
            // Compares with 8, the code InitBlock sets as the initial default value type; any
            // other code counts as having a default.
            return DefaultValueType != 8;
        }

        /// <summary>	
        /// Indicates if this stored procedure parameter has no default value.
        /// </summary>
        /// <returns>	
        /// True if this stored procedure parameter has no default value,
        /// false otherwise
        /// </returns>
        /// <exception cref="com.rational.rose.dm.core.collaboration.model.core.data.JdbcAccessException">
        /// Thrown if a database access error occurs.
        /// </exception>
        /// <exception cref="com.rational.rose.dm.core.collaboration.model.core.data.DataAccessException">
        /// Thrown if some other model access error occurs.
        /// </exception>
        public virtual bool hasNoDefaultValue()
        {
            return !hasDefaultValue();
        }


        /// <summary>
        /// Visits this parameter alone and does not consult acceptVisitor, unlike accept below.
        /// </summary>
        public override void  acceptForSelfOnly(IDataModelGuardianFirstVisitor dataModelVisitor)
        {
            ((IDataModelVisitor) dataModelVisitor).visit((IStoredProcedureParameter) this);
        }
        public override void  accept(IDataModelDependentFirstVisitor dataModelVisitor)
        {
            // The visit happens only if the base class's acceptVisitor allows it for this vertex.
            if (acceptVisitor())
                ((IDataModelVisitor)dataModelVisitor).visit((IStoredProcedureParameter) this);
        }
        internal override bool queryThisNameLengthValid(string name)
        {
            return true; // Naming limit enforced by Database engine
        }

        /// <summary>
        /// Parameters keep no short names, so any short name is allowed and the two name-map hooks
        /// below do nothing and report success.
        /// </summary>
        internal override bool canChangeShortennameTo(string shortname)
        {
            return true;
        }

        internal override bool removeSQLNameFromNameMap()
        {
            return true;
        }

        internal override bool addSQLNameToNameMap(string shortenName, string name)
        {
            return true;
        }

        /// <summary>
        /// Builds the shared shape with five named slots, then the three direction names; this runs
        /// before any instance is constructed, so both are ready for InitBlock.
        /// </summary>
        static StoredProcedureParameter()
        {
            parameterDirectionNames = new string[3];
            storedProcedureParameterShape = OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(5);
            ((IOrderedNamedDataCollectionShapeDesigner)storedProcedureParameterShape).defineShape("defaultValueType", 1);
            ((IOrderedNamedDataCollectionShapeDesigner)storedProcedureParameterShape).defineShape("initValue", 0);
            ((IOrderedNamedDataCollectionShapeDesigner)storedProcedureParameterShape).defineShape("isForBitData", 5);
            ((IOrderedNamedDataCollectionShapeDesigner)storedProcedureParameterShape).defineShape("ordinalPosition", 3);
            ((IOrderedNamedDataCollectionShapeDesigner)storedProcedureParameterShape).defineShape("parameterDirectionType", 1);

            // The order here fixes the meaning of direction codes 0, 1 and 2 for both the
            // ParameterDirection getter and setter.
            parameterDirectionNames[0] = "In";
            parameterDirectionNames[1] = "Out";
            parameterDirectionNames[2] = "In Out";
        }
    }
}
