namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// Summary description for ITypeInformationInteraction.
	/// </summary>
	public interface ITypeInformationInteraction : IElementInteraction, IInteraction
	{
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
		/// <summary>Default value type.</summary>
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
		/// Lists the values that may be assigned to DataType.
		/// </summary>
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDataTypeIterator queryAvailableDataTypes();
		//dependent on DataType
    bool queryIsDataTypeChangeble();
		bool queryIsPrecisionChangeable();
		bool queryIsScaleChangeable();
		bool queryIsLengthChangeable();
		bool queryIsForBitDataChangeable();
		bool queryIsDefaultValueChangeable();
	}
}
