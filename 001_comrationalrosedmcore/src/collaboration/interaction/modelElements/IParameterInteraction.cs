namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// Summary description for IParameterInteraction.
	/// </summary>
	public interface IParameterInteraction : ITypeInformationInteraction, IElementInteraction, IInteraction
	{
		/// <summary>Comment associated with this element.</summary>
		string Comment
		{
			get;
			set;
		}
		/// <summary>DataType information object.</summary>
		IDataTypeInteraction DataTypeInteraction
		{
			get;
		}
		/// <summary>Data type name.</summary>
		string DataType
		{
			get;
			set;
		}
		/// <summary>Default value.</summary>
		string DefaultValue
		{
			get;
			set;
		}
		/// <summary>
		/// Shares the meaning of DefaultValueType on ITypeInformationInteraction.
		/// </summary>
		int DefaultValueType
		{
			get;
			set;
		}
		/// <summary>Whether or not this column is for bit data.</summary>
		bool ForBitData
		{
			get;
			set;
		}
		/// <summary>Whether or not this column is identity column.</summary>
		bool Identity
		{
			get;
			set;
		}
		/// <summary>Column length.</summary>
		int Length
		{
			get;
			set;
		}
		/// <summary>Precision for the current data type.</summary>
		int Precision
		{
			get;
			set;
		}
		/// <summary>Scale for the data type defined.</summary>
		int Scale
		{
			get;
			set;
		}
		/// <summary>
		/// Should be one of the directions from queryAvailableDirections.
		/// </summary>
		string Direction
		{
			get;
			set;
		}
		/// <summary>
		/// Null is likely at the end of the parameter list; the code here does not state it.
		/// </summary>
		IParameterInteraction NextParameter
		{
			get;
		}
		IParameterInteraction PreviousParameter
		{
			get;
		}
		/// <summary>
		/// The procedure that owns this parameter.
		/// </summary>
		IStoredProcedureInteraction StoredProcedure
		{
			get;
		}

		bool abort();
		bool commit();
		string getName();
		void setName(string Name);
		int queryMaxNameLength();
		int queryMaxCommentLength();
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDataTypeIterator queryAvailableDataTypes();
		// dependent on DataType
    bool queryIsDataTypeChangeble();
		bool queryIsPrecisionChangeable();
		bool queryIsScaleChangeable();
		bool queryIsLengthChangeable();
		bool queryIsForBitDataChangeable();
		/// <summary>
		/// Edit DefaultValue only when this returns true and the target supports parameter
		/// defaults.
		/// </summary>
		bool queryIsDefaultValueChangeable();
		//  Overriden
		bool querySupportsStoredProcedureParameterDefaultValue();
		bool querySupportsStoredProcedureParameterDeclarationConstraint();
		/// <summary>
		/// Exchanges position with the given parameter in the procedure's parameter order.
		/// </summary>
		bool swap(IParameterInteraction parameterInteraction);
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDirectionIterator queryAvailableDirections();
	}

	/// <summary>
	/// The non-zero values are powers of two, so they can be combined as bit flags, for example 1|4
	/// = 5. noActionRule is 0 and sets no bit.
	/// </summary>
	public struct ParentRule_Fields
	{
		public const int noActionRule = 0;
		public const int cascadeRule = 1;
		public const int restrictRule = 2;
		public const int setNullRule = 4;
		/// <summary>
		/// Unlike the other members, this name has no Rule suffix.
		/// </summary>
		public const int setDefault = 8;
	}
}
