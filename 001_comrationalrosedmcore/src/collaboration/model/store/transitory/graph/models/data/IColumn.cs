/*
 * Describes a table column in the data model: its native data type with size, precision and scale,
 * nullability, default value, derivation, bit-data and identity flags, generated-value settings
 * and ordinal position. It joins the column to primary, unique, foreign and index key constraints,
 * with add, remove and enumerate members, and enumerates its value constraints, view constraints
 * and dependent triggers. Several flags can be changed either through a bool setter or through
 * setAs/setAsNot method pairs. The query methods report limits and permitted choices, such as the
 * maximum length and whether the column can be nullable or part of a key.
 */
using System;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	public interface IColumn:IAbstractDataModelElement
	{
		IForeignKeyConstraint[] ForeignKeyConstraints{get; }
		
		string DataTypeName{get; }
		
		string DataType{get; }
		
		int DataTypeSize{get; }
		
		int DataTypeScale{get; }
		
		int DataTypePrecision{get; }
		
		/// <summary>
		/// This is an sbyte code. queryDefaultValueTypeName takes such a code and returns a name,
		/// and queryAvailableDefaultValueTypeNames lists the names.
		/// </summary>
		sbyte DefaultValueType{get; set; }
		
		string DefaultValue{get; set; }
		
		bool IsRenamed{get; set; }
		
		/// <summary> Convenience method for getting the derivation expression. Returns null
		/// if this column is not derived.
		/// 
		/// </summary>
		/// <returns> the derivation expression
		/// </returns>
		string DerivationExpression{get; }
		
		INativeDataType NativeDataType{get; set; }
		
		int OrdinalPosition{get; set; }
		
		bool BaseDataType{get; }
		
		bool DataTypeDefined{get; }
		
		bool DataTypePrecisionDefined{get; }
		
		bool DataTypeScaleDefined{get; }
		
		bool DataTypeSizeDefined{get; }
		
		bool DomainDataType{get; }
		
		bool ForBitData{get; set; }
		
		bool Identity{get; set; }
		
		bool NotDerived{get; }
		
		bool NotNullable{get; }
		
		bool NotPartOfForeignKey{get; }
		
		bool NotPartOfMultipleForeignKeys{get; }
		
		bool NotPartOfPrimaryKey{get; }
		
		bool NotPartOfUniqueKey{get; }
		
		bool NotUniqueKey{get; }
		
		bool Nullable{get; set; }
		
		bool PartOfForeignKey{get; }
		
		bool PartOfPrimaryKey{get; }
		
		bool PartOfUniqueKey{get; }
		
		bool UniqueKey{get; }
		
		bool ExplicitNullable{get; }
		
		/// <summary>
		/// A set-only partner of OrdinalPosition; it takes a position but cannot be read back under
		/// this name.
		/// </summary>
		int OrdinalPositionWithoutStateChange{set; }
		
		IDomain DependingOnDomain{get; set; }
		
		/// <summary>
		/// Written through this set-only property and read through the get-only
		/// AccoiatedWithDomain; DependingOnDomain holds the IDomain object.
		/// </summary>
		bool AsAccoiatedWithDomain{set; }
		
		bool AccoiatedWithDomain{get; }
		
		string ColumnOrder{get; set; }
		
		/// <summary>
		/// Holds an sbyte code. GeneratedTypeEnumeration_Fields in this namespace declares the
		/// codes NO_GENERATED, ALWAYS and BY_DEFAULT under a matching name.
		/// </summary>
		sbyte GeneratedType{get; set; }
		
		/// <summary>
		/// StartWith, Increment, MaxValue and MinValue are plain ints, which cannot be null, so
		/// whether each one holds a value is kept by the has/setHas/setHasNo methods at the end.
		/// </summary>
		int StartWith{get; set; }
		
		int Increment{get; set; }
		
		bool Cycle{get; set; }
		
		int CacheValue{get; set; }
		
		int MaxValue{get; set; }
		
		int MinValue{get; set; }
		
		IUniqueKeyConstraint addAsUniqueKeyConstraint();
		
		void  addToForeignKeyConstraint(IForeignKeyConstraint foreignKeyConstraint);
		
		/// <summary>
		/// This overload and the other ordinalPositionInKey overloads also give the column's place
		/// within the key.
		/// </summary>
		void  addToForeignKeyConstraint(IForeignKeyConstraint foreignKeyConstraint, int ordinalPositionInKey);
		
		void  addToIndexConstraint(IIndexConstraint indexConstraint);
		
		void  addToPrimaryKeyConstraint();
		
		void  addToPrimaryKeyConstraint(int ordinalPositionInKey);
		
		void  addToUniqueKeyConstraint(IUniqueKeyConstraint uniqueKeyConstraint);
		
		void  addToUniqueKeyConstraint(IUniqueKeyConstraint uniqueKeyConstraint, int ordinalPositionInKey);
		
		void  enumerateDependentTriggers(ITriggerConsumer triggerConsumer);
		
		void  enumerateKeyConstraints(IKeyConstraintConsumer keyConstraintConsumer);
		
		void  enumerateValueConstraints(IValueConstraintConsumer valueConstraintConsumer);
		
		void  enumerateViewConstraints(IViewConstraintConsumer viewConstraintConsumer);
		
		/// <summary>
		/// The new modifier hides an inherited getOwningEntity. Through an IColumn reference the
		/// owner comes back typed as IEntity, while a call through a base interface reference binds
		/// to the base member.
		/// </summary>
		new IEntity getOwningEntity();
		/// <summary> Returns true if this column has a "real" default value.</summary>
		bool hasDefaultValue();
		
		bool hasNoDefaultValue();
		
		bool isDerived();
		
		string[] queryAvailableDataTypes();
		
		string[] queryAvailableDefaultValueTypeNames();
		
		bool queryCanBeDefaulted();
		
		bool queryCanBeForBitData();
		
		bool queryCanBeIdentityColumn();
		
		bool queryCanBeInKeyConstraint();
		
		bool queryCanBeInPrimaryKeyConstraint();
		
		bool queryCanBeInUniqueKeyConstraint();
		
		bool queryCanBeNullable();
		
		string queryDefaultValueTypeName(sbyte defaultValueType);
		
		bool queryIsLengthConfigurable();
		
		bool queryIsPrecisionConfigurable();
		
		bool queryIsScaleConfigurable();
		
		int queryMaximumLength();
		
		int queryMaximumPrecision();
		
		int queryMaximumScale();
		
		void  removeAsUniqueKeyConstraint();
		
		void  removeFromEntity();
		
		void  removeFromForeignKeyConstraint(IForeignKeyConstraint foreignKeyConstraint);
		
		void  removeFromIndexConstraint(IIndexConstraint indexConstraint);
		
		void  removeFromPrimaryKeyConstraint();
		
		void  removeFromUniqueKeyConstraint(IUniqueKeyConstraint uniqueKeyConstraint);
		
		string rename();
		
		void  setAsDerived();
		
		void  setAsDerived(string expression);
		
		void  setAsForBitData();
		
		void  setAsIdentity();
		
		void  setAsNotDerived();
		
		void  setAsNotForBitData();
		
		void  setAsNotIdentity();
		
		void  setAsNotNullable();
		
		void  setAsNullable();
		
		void  setAsExplicitNullable();
		
		void  setAsNotExplicitNullable();
		
		/// <summary>
		/// Takes the derived state as a bool argument, where setAsDerived and setAsNotDerived fix
		/// it by name; the overload below also passes an expression.
		/// </summary>
		void  setDerived(bool isDerived);
		
		void  setDerived(bool isDerived, string expression);
		
		void  setOrdinalPositionToNextAvailable();
		
		void  swapOrdinalPositionWith(IColumn otherColumn);
		
		void  transferLikeState(IColumn receivingColumn);
		
		void  resetColumnDefaultDataType();

		/// <summary>
		/// setHasStartWith and setHasNoStartWith set the presence mark for StartWith, and
		/// hasStartWith reads it. The Increment, MaxValue and MinValue trios below follow the same
		/// shape.
		/// </summary>
		void setHasStartWith();
		
		void setHasNoStartWith();
		
		bool hasStartWith();

		void setHasIncrement();
		
		void setHasNoIncrement();

		bool hasIncrement();
		
		void setHasMaxValue();

		void setHasNoMaxValue();

		bool hasMaxValue();
		
		void setHasMinValue();

		void setHasNoMinValue();

		bool hasMinValue();
	}
}
