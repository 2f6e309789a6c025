/*
 * A domain owned by a domain package. It is a reusable data type setting with a native type, size,
 * precision, scale, nullability, uniqueness, default value and bit-data flag. It repeats much of
 * IColumn's query set, reporting the maximum length, precision and scale and which settings may be
 * used. It owns check and value constraints, which it adds, looks up, removes and enumerates by
 * name. valueConstraintNameChange takes a value constraint's old and new names.
 */
using System;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	/// <summary> IDomain is used to model a database or schema-owned domain (UDT).</summary>
	public interface IDomain:IAbstractDataModelElement
	{
		IDomainPackage OwingDomainPackage{get; }
		
		bool Nullable{get; set; }
		
		sbyte DefaultValueType{get; set; }
		
		string DefaultValue{get; set; }
		
		bool ForBitData{get; set; }
		
		bool Unique{get; set; }
		
		INativeDataType NativeDataType{get; set; }
		
		string DataTypeName{get; }
		
		string DataType{get; }
		
		int DataTypeSize{get; }
		
		int DataTypePrecision{get; }
		
		int DataTypeScale{get; }
		
		bool DataTypeSizeDefined{get; }
		
		bool DataTypeScaleDefined{get; }
		
		bool DataTypePrecisionDefined{get; }
		
		/// <summary> Returns true if the data type of this domain has defined the size,
		/// scale, or precision.
		/// 
		/// </summary>
		/// <returns> true if the data type of this domain has defined the size,
		/// scale, or precision
		/// </returns>
		
		bool DataTypeDefined{get; }
		
		bool NotDerived{get; }
		
		ColumnDomainDataType ColumnDomainDataType{get; }
		
		string VoidDomainName{get; }
		
		void  removeFromDomainPackage();
		
		/// <summary>
		/// This is a method despite the capitalised name; setPersistToServer takes a bool for the
		/// same setting.
		/// </summary>
		bool PersistToServer();
		
		void  setPersistToServer(bool flag);
		
		string rename();
		
		bool hasDefaultValue();
		
		bool hasNoDefaultValue();
		
		bool queryCanBeDefaulted();
		
		bool queryCanBeForBitData();
		
		/// <summary>
		/// Declared here although IDomain, unlike IColumn, has no Identity property.
		/// </summary>
		bool queryCanBeIdentityColumn();
		
		bool queryCanBeInKeyConstraint();
		
		bool queryCanBeInPrimaryKeyConstraint();
		
		bool queryCanBeInUniqueKeyConstraint();
		
		bool queryCanBeNullable();
		
		bool queryIsLengthConfigurable();
		
		bool queryIsPrecisionConfigurable();
		
		bool queryIsScaleConfigurable();
		
		string[] queryAvailableDataTypes();
		
		int queryMaximumLength();
		
		int queryMaximumPrecision();
		
		int queryMaximumScale();
		
		string queryDefaultValueTypeName(sbyte defaultValueType);
		
		string[] queryAvailableDefaultValueTypeNames();
		
		void  valueConstraintNameChange(string originalName, string newName);
		
		/// <summary>
		/// Three add overloads, as in IDataModel: unnamed, named, and named with a supplied
		/// IUniqueIdentity.
		/// </summary>
		ICheckConstraint addCheckConstraint();
		
		ICheckConstraint addCheckConstraint(string checkConstraintName);
		
		ICheckConstraint addCheckConstraint(string checkConstraintName, IUniqueIdentity uniqueIdentity);
		
		ICheckConstraint getCheckConstraint(string checkConstraintName);
		
		ICheckConstraint removeCheckConstraint(string checkConstraintName);
		
		bool containsCheckConstraint(string checkConstraintName);
		
		/// <summary>
		/// Returns the base type IValueConstraint, which ICheckConstraint extends;
		/// getCheckConstraint returns the check form.
		/// </summary>
		IValueConstraint getValueConstraint(string valueConstraintName);
		
		IValueConstraint removeValueConstraint(string valueConstraintName);
		
		void  enumerateValueConstraints(IValueConstraintConsumer valueConstraintConsumer);
	}
}
