/*
 * Declares the contract for one parameter of a stored procedure: its owning procedure, its data
 * type with optional size, precision and scale, its direction, its default value and its ordinal
 * position. Direction is held both as a string and as an sbyte code. The default-value kind is an
 * sbyte code as well. The query...Name methods turn a code into text, and the queryAvailable...
 * methods list all the names. The remaining query methods report what the data type allows, such
 * as maximum length or whether the parameter can be defaulted.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
	using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution;

	public interface IStoredProcedureParameter : IAbstractDataModelElement, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDirectedGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitorAcceptor
	{
		IStoredProcedure OwningStoredProcedure
		{
			get;
		}
		sbyte DefaultValueType
		{
			get;
			set;
		}
		INativeDataType NativeDataType
		{
			get;
			set;
		}
		/// <summary>
		/// Size, precision and scale are read-only here. Each has a matching ...Defined flag below,
		/// because a plain int cannot signal that no value was given.
		/// </summary>
		int DataTypeSize
		{
			get;
		}
		int DataTypePrecision
		{
			get;
		}
		int DataTypeScale
		{
			get;
		}
		bool DataTypeSizeDefined
		{
			get;
		}
		bool DataTypeScaleDefined
		{
			get;
		}
		bool DataTypePrecisionDefined
		{
			get;
		}
		bool DataTypeDefined
		{
			get;
		}
		string InitValue
		{
			get;
			set;
		}
		bool ForBitData
		{
			get;
			set;
		}
		string ParameterDirection
		{
			get;
			set;
		}
		sbyte ParameterDirectionType
		{
			get;
			set;
		}
		int OrdinalPosition
		{
			get;
			set;
		}
		/// <summary>
		/// Set-only counterpart of OrdinalPosition, with no getter of its own.
		/// </summary>
		int OrdinalPositionWithoutStateChange
		{
			set;
		}

		string DataTypeName
		{
			get;
		}
		string DataType
		{
			get;
		}
		IDataTypeResolver DataTypeResolver
		{
			get;
		}

		bool canChangeNameTo(string newName);

		void nameChange(string originalName, string newName);

		string rename();

		void removeFromStoredProcedure();

		void setOrdinalPositionToNextAvailable();

		void swapOrdinalPositionWith(IStoredProcedureParameter otherStoredProcedureParameter);

		/// <summary>
		/// Takes an sbyte direction code, the same type ParameterDirectionType holds, and returns
		/// its name. queryAvailableParameterDirectionNames gives the full list of names.
		/// </summary>
		string queryParameterDirectionName(sbyte parameterDirection);

		string[] queryAvailableParameterDirectionNames();


		string queryDefaultValueTypeName(sbyte defaultValueType);

		string[] queryAvailableDefaultValueTypeNames();

		bool hasDefaultValue();

		bool hasNoDefaultValue();

		bool queryCanBeDefaulted();

		bool queryCanBeForBitData();

		bool queryIsLengthConfigurable();

		bool queryIsPrecisionConfigurable();

		bool queryIsScaleConfigurable();

		int queryMaximumLength();

		int queryMaximumPrecision();

		int queryMaximumScale();

		bool querySupportsStoredProcedureParameterDefaultValue();

		bool querySupportsStoredProcedureParameterDeclarationConstraint();
	}

}
