using System;

using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Stored procedure owned by a stored procedure package. Parameter names are unique within a
	/// procedure, and the query methods report which options the target DBMS supports.
	/// </summary>
	public interface IStoredProcedure : IAbstractDataModelElement, IDataModelVisitorAcceptor
	{
        //
        // Query to get the stored procedure package that owns this storedProcedure.
        //
        IStoredProcedurePackage getOwningStoredProcedurePackage();


	    //
	    // Create reference to the immutable nativeDataType property.
	    //
	    INativeDataType NativeDataType
	    {
	        // The procedure's native data type. Size, precision and scale are exposed separately
	        // and are read-only.
	        get;
	        // Writable even though the property comment calls it immutable.
	        set;
	    }


		//
		// Create reference to the immutable functionDefaultValue property.
		//
		string DefaultValue
		{ get; set; }


		//
		// Create reference to the immutable functionDefaultValueType property.
		//
		sbyte DefaultValueType
		{ get; set; }


		//
		// Create reference to the immutable functionDataTypeSize property.
		//
		int DataTypeSize
		{ get; }


		//
		// Create reference to the immutable domainDataTypePrecision property.
		//
		int DataTypePrecision
		{ get; }


		//
		// Create reference to the immutable domainDataTypeScale property.
		//
		int DataTypeScale
		{ get; }


		//
		// Create reference to the immutable  dataTypeSizeDefined property.
		//
		bool DataTypeSizeDefined
		{ get; }


		//
		// Create reference to the immutable  scaleDefined property.
		//
		bool DataTypeScaleDefined
		{ get; }


		//
		// Create reference to the immutable  precisionDefined property.
		//
		bool DataTypePrecisionDefined
		{ get; }

	    //
	    // Create reference to the read-only DataTypeDefined property.
	    //
        bool DataTypeDefined
		{ get; }

		//
		// Create reference to the immutable  procForBitData property.
		//
		bool ForBitData
		{ get; set; }

		//
		// Create reference to the immutable procLanguage property.
		//
		string Language
		{ get; set; }

		//
		// Create reference to the immutable procProcType property.
		//
		string ProcType
		{ get; set; }

		//
		// Create reference to the immutable procDeterministic property.
		//
		bool Deterministic
		{ get; }

		//
		// Create reference to the immutable procNotDeterministic property.
		//
		bool NotDeterministic
		{ get; }

		//
		// Create reference to the immutable procParameterStyle property.
		//
		string ParameterStyle
		{ get; set; }

		//
		// Create reference to the immutable procReturnedNull property.
		//
		bool ReturnedNull
		{ get; }

		//
		// Create reference to the immutable procNotReturnedNull property.
		//
		bool NotReturnedNull
		{ get; }

		//
		// Create reference to the immutable procIsWrapped property.
		//
		bool IsWrapped
		{ get; set; }

		//
		// Create reference to the property procActionBody.
		//
		string ActionBody
		{ get; set; }

		//
		// Create reference to the property procExternalName.
		//
		string ExternalName
		{ get; set; }

		//
		// Create reference to the immutable dataTypename property.
		//
		string DataTypeName
		{ get; }

		//
		// Create reference to the immutable dataType property.
		//
		string DataType
		{ get; }


		//
        // Query the storedProcedure to add a new <code>IStoredProcedureParameter</code> into the
        // <code>parameters</code> role with a synthesized unique name within the context of the
        // <code>storedProcedure</code>.
		//
		IStoredProcedureParameter addStoredProcedureParameter();


		//
		// Query the storedProcedure to add a new <code>IStoredProcedureParameter</code> with the
		// specified <code>storedProcedureParameter</code> name into the
		// <code>storedProcedureParameters</code> role.  The method guarantees that a storedProcedureParameter
		// with the same name is not defined for the role.  Furthermore, the method guarantees that a new
		// storedProcedureParameter with a unique identity is added into the
		// <code>storedProcedureParameters</code> role.
		//
		IStoredProcedureParameter addStoredProcedureParameter( string storedProcedureParameterName );


		//
		// Query the storedProcedure to add a new <code>IStoredProcedureParameter</code> with the specified
		// <code>storedProcedureParameter</code> name and using the unique identity into the
		// <code>storedProcedureParameters</code> role.  The method guarantees that a storedProcedureParameter
		// with the same name is not defined for the role.  The method also throws a
		// <code>UniqueIdentityInUseException</code> exception when another storedProcedureParameter with the
		// same unique identity is already bound to the <code>source</code> storedProcedureParameter.
		//
		IStoredProcedureParameter addStoredProcedureParameter( string storedProcedureParameterName, IUniqueIdentity uniqueIdentity );


		//
        // Query the storedProcedure to return an <code>IStoredProcedureParameter</code> from the
        // <code>storedProcedureParameters</code> role that has the same storedProcedureParameter name as the
        // argument <code>storedProcedureParameterName</code>.  When the storedProcedure does not participate
        // with an <code>IStoredProcedureParameter</code> that has the same storedProcedureParameter name as
        // the argument <code>storedProcedureParameterName</code>, then this method returns null.
		//
		IStoredProcedureParameter getStoredProcedureParameter( string storedProcedureParameterName );


		//
        // Query the storedProcedure to remove the specified storedProcedureParameter from the
        // storedProcedureParameters role.
		//
		IStoredProcedureParameter removeStoredProcedureParameter( string storedProcedureParameterName );


		//
        // Test to query the storedProcedure to determine if a storedProcedureParameter with the specified
        // storedProcedureParameter name participates in the storedProcedureParameters role with the argument
        // <code>storedProcedure</code>.  If the storedProcedure includes a storedProcedureParameter with the
        // same name, then the method returns <code>true</code>.  Otherwise, the method returns false.
		//
		bool containsStoredProcedureParameter( string storedProcedureParameterName );



		//
        // Pass the <code>IStoredProcedureParameter</code> participating within the <code>IStoredProcedure</code>
        // <code>storedProcedureParameters</code> role into the specified argument
        // <code>IStoredProcedureParameterConsumer</code>.
		//
		void enumerateStoredProcedureParameters( IStoredProcedureParameterConsumer storedProcedureParameterConsumer );



		//
        // Query the storedProcedure to create a new default storedProcedureParameter name.
		//
		string createStoredProcedureParameterName();



		//
		// Query to set the storedProcedure determinisitic property for this storedProcedure.
		//
		void setAsDeterministic( bool isDeterministic );


		//
		// Query to set the storedProcedure determinisitic property on for this storedProcedure.
		//
		void setAsDeterministic();


		//
		// Query to set the storedProcedure determinisitic property off for this storedProcedure.
		//
		void setAsNonDeterministic();


		//
		// Query to set the storedProcedure returned null property for this storedProcedure.
		//
		void setAsReturnedNull( bool returnedNull );


		//
		// Query to set the storedProcedure returned null property on for this storedProcedure.
		//
		void setAsReturnedNull();


		//
		// Query to set the storedProcedure returned null property off for this storedProcedure.
		//
		void setAsNonReturnedNull();


		//
		// Query the storedProcedure to determine the maximum size of the action body.
		//
		int queryMaximumActionBodyLength();


		//
        // Query the storedProcedure to obtain an array of the strings associated with the procedure
        // type enumeration.  Each string is either the constant for the DBMS literal that represents it or
        // a simple String representation of the internal enum literal.
		//
		string[] queryAvailableProcedureTypeNames();


		//
        // Query the storedProcedure to obtain the string associated with the
        // procedure type enumeration.  The string is either the constant for the DBMS literal that represents
        // it or simple a translation of the internal literal.  This method throws a NullPointerException
        // exception when the <code>procedureType</code> argument is null.
		//
		string queryProcedureTypeName( sbyte procedureType );


		//
		// Query to rename this storedProcedure to have a synthesized unique name.
		//
		string rename();


		//
		// Query the qualifying storedProcedure to remove it from its stored procedure package.
		//
		void removeFromStoredProcedurePackage();


		//
        // Test to query the storedProcedure to determine if it currently specifies a default value.
        // When the storedProcedure specifies a default value, the method returns <code>true</code>.
        // Otherwise, the method returns false. This property is used by many DBMS's domain mutator methods.
		//
        bool hasDefaultValue();


		//
		// Query the storedProcedure to return the indicator to whether it has no default value.
		//
        bool hasNoDefaultValue();


        //
        // Query the storedProcedure to swap the positions of the two named parameters.
        //
        bool swap(string firstParameterName, string secondParameterName);


        //
        // Query whether the storedProcedure can have a default value.
        //
        bool queryCanBeDefaulted();


        //
        // Query whether the storedProcedure can be declared for bit data.
        //
        bool queryCanBeForBitData();


        //
        // Query whether the length of the data type is configurable.
        //
        bool queryIsLengthConfigurable();


        //
        // Query whether the precision of the data type is configurable.
        //
        bool queryIsPrecisionConfigurable();


        //
        // Query whether the scale of the data type is configurable.
        //
        bool queryIsScaleConfigurable();


        //
        // Query the maximum length of the data type.
        //
        int queryMaximumLength();


        //
        // Query the maximum precision of the data type.
        //
        int queryMaximumPrecision();


        //
        // Query the maximum scale of the data type.
        //
        int queryMaximumScale();


        //
        // Query to get the string associated with the default value type enumeration.
        //
        string queryDefaultValueTypeName(sbyte defaultValueType);


        //
        // Query to get the available default value instances.
        //
        string[] queryAvailableDefaultValueTypeNames();


        //
        // Query to get the available data type instances.
        //
        string[] queryAvailableDataTypes();


        //
        // Get the internal procedure language.
        //
        string queryLanguageName(sbyte languageName);


        //
        // Get the available language enumerations.
        //
        string[] queryAvailableLanguageNames();


        //
		// Get a string name for the internal parameter style enumeration.
        //
        string queryParameterStyleName(sbyte parameterStyleName);


        //
        // Get the available parameter style names.
        //
        string[] queryAvailableParameterStyleNameNames();


        //
        // Get the internal return type enumeration.
        //
        string queryReturnTypeName(sbyte returnType);


        //
        // Query deterministic support.
        //
        bool querySupportsStoredProcedureDetermininstic();


        //
        // Query returned null support.
        //
        bool querySupportsStoredProcedureReturnedNull();


        //
        // Query parameter initialization value support.
        //
        bool querySupportsStoredProcedureParameterInitValue();


        //
        // Query parameter style support.
        //
        bool querySupportsStoredProcedureParameterStyle();


        //
        // Query return type support.
        //
        bool querySupportsStoredProcedureReturnType();


        //
        // Query null input action support.
        //
        bool querySupportsStoredProcedureNullInputAction();


        //
        // Query return type declaration constraint support.
        //
        bool querySupportsStoredProcedureReturnedTypeDeclarationConstraint();
    }
}
