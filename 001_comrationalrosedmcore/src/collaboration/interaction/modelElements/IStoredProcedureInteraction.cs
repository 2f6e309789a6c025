namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	using System;

	/// <summary>
	/// Summary description for IStoredProcedureInteraction.
	/// </summary>
	public interface IStoredProcedureInteraction : ITypeInformationInteraction, IElementInteraction, IInteraction
	{
		/// <summary>Comment associated with this element.</summary>
		string Comment
		{
			get;
			set;
		}
		/// <summary>DataType object.</summary>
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
		/// <summary>Procedure external name (if language is not SQL).</summary>
		string ExternalName
		{
			// Editable only when queryIsExternalNameChangeable allows it, which depends on
			// Language.
			get;
			set;
		}
		/// <summary>
		/// Language of the procedure logic (SQL, MSWIN, etc).
		/// </summary>
		string Language
		{
			get;
			set;
		}
		/// <summary>
		/// Type of procedure (USER, SYSTEM, etc.)
		/// </summary>
		string ProcedureType
		{
			get;
			set;
		}
		/// <summary>Whether or not this procedure is called when any input is null.</summary>
		bool NullInputAction
		{
			get;
			set;
		}
		/// <summary>Name of the parameter style to be used.</summary>
		string ParameterStyle
		{
			get;
			set;
		}
		/// <summary>Whether or not this procedure will return a different result on each invocation.</summary>
		bool NotDeterministic
		{
			get;
			set;
		}
		/// <summary>Whether or not this procedure is wrapped.</summary>
		bool IsWrapped
		{
			// Flags whether the procedure is wrapped.
			get;
			set;
		}
		/// <summary>Procedure body.</summary>
		string ActionBody
		{
			get;
			set;
		}
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IParameterIterator Parameters
		{
			get;
		}
		/// <summary>
		/// This is the model's ISchema type, not ISchemaInteraction as on the other interfaces.
		/// </summary>
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema Schema
		{
			get;
		}
		/// <summary>Override methods from IInteraction.</summary>
		bool abort();
		bool commit();
		/// <summary>Override IDDLEntityInteraction Methods</summary>
		string getName();
		void setName(string Name);
		int queryMaxNameLength();
		int queryMaxCommentLength();
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDataTypeIterator queryAvailableDataTypes();
		/// <summary>Returns true if return type (e.g. PS_DECIMAL is for bit data</summary>
		bool queryCanBeForBitData();

		/// <summary>Return true if return type length configurable</summary>
		bool queryIsLengthConfigurable();
		/// <summary>Return true if return type precision configurable</summary>
		bool queryIsPrecisionConfigurable();
		/// <summary>Return true if return type scale configurable</summary>
		bool queryIsScaleConfigurable();
		/// <summary>Policy methods.
		/// Return true if return type is configurable</summary>
		bool queryIsReturnTypeChangeable();
		// dependent on DataType
		bool queryIsDataTypeChangeble();
		bool queryIsPrecisionChangeable();
		bool queryIsScaleChangeable();
		bool queryIsLengthChangeable();
		bool queryIsForBitDataChangeable();
		bool queryIsDefaultValueChangeable();
		// dependent on language
		bool queryIsExternalNameChangeable();
		bool querySupportsStoredProcedureDetermininstic();
		bool querySupportsStoredProcedureReturnedNull();
		bool querySupportsStoredProcedureParameterInitValue();
		/// <summary>
		/// Lower-case s, unlike its sibling methods; callers must use this exact spelling.
		/// </summary>
		bool querysupportsStoredProcedureParameterStyle();
		bool querySupportsStoredProcedureReturnType();
		bool querySupportsStoredProcedureNullInputAction();
		/// <summary>Available Languages</summary>
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ILanguageIterator queryAvailableLanguages();
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IProcedureTypeIterator queryAvailableProcedureTypes();
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IParameterStyleIterator queryAvailableParameterStyles();
		//dependent on parameters
		bool queryHasAvailableParameters();
		/// <summary>
		/// Returns the new parameter, which is added to Parameters.
		/// </summary>
		IParameterInteraction addParameter();
		/// <summary>dependent on queryHasAvailableParameters()</summary>
		bool removeParameter(IParameterInteraction Parameter);
		/// <summary>
		/// Both parameters must belong to this procedure; afterwards the order in Parameters
		/// reflects the swap.
		/// </summary>
		bool swap(IParameterInteraction FirstParameter, IParameterInteraction SecondParameter);
		/// <summary>
		/// Navigates relative to the given parameter instead of relying on the parameter's own
		/// links.
		/// </summary>
		IParameterInteraction getNextParameter(IParameterInteraction currentParameterInteraction);
		IParameterInteraction getPreviousParameter(IParameterInteraction currentParameterInteraction);
		/// <summary>
		/// Returns an int result, in the same way as IRelationshipInteraction.edit.
		/// </summary>
		int edit();
	}
}
