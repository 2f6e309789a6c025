/*
 * Describes a persistent column: its owning table or view, its domain, its key flags and type, and
 * many attributes read and written through get/set pairs. An identity column carries a generated
 * type, start, increment, cycle, cache and limits. Start, increment and both limits also each have
 * a separate presence flag, so a stored value and whether it is present are tracked apart. Three
 * constant structs at the end list string values named after the column type, default value type
 * and generated type settings.
 */
using System;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public interface IDMColumn : IDMItem
	{
		// ------ methods derived from DMColumnsI ------

		IUMLAttribute IUMLAttribute	{get;}

		bool Derived
		{	
			get;	
			set;
		}

		IDMTable Table	
		{	
			get;	
		}

		string Type	
		{	
			get;	
			set;
		}

		string InitialValue
		{
			set;
			get;
		}


		bool PrimaryKey
		{
			set;
			get;
		}

		bool ForeignKey
		{
			set;
			get;
		}

		string QualifiedSourceName
		{
			get;
		}


		IDMDomain Domain{
			get;
		}

		IDMView View { get; }

		// ------ methods derived from DMColumn ------
		void setBaseTagValues();
		void setAsPartOfPrimaryKeyAndForeignKey();
		void setAsNeitherPartOfPrimaryKeyOrForeignKey();

		/// <summary>
		/// From here on, the setters in the get/set pairs return a bool that callers can test,
		/// unlike the property setters above.
		/// </summary>
		int getOrdinal();
		bool setOrdinal(int ordinal);

		bool isIdentity();
		bool setIdentity(bool flag);

		bool isUnique();
		bool setUnique(bool flag);

		bool isNullable();
		bool setNullable(bool flag);

		int getLength();
		bool setLength(int nLength);

		int getScale();
		bool setScale(int nScale);

		string getColumnType();
		bool setColumnType(string columnType);

		string getDefaultValueType();
		bool setDefaultValueType(string defaultValueType);

		string getDefaultValue();
		bool setDefaultValue(string defaultValue);

		IUniqueIdentity getSourceId();
		bool setSourceId(IUniqueIdentity uniqueIdentity);
		bool hasSourceId();
		string getSourceType();
		bool setSourceType(string sourceType);

		bool getForBitData();
		bool setForBitData(bool forBitData);

		string getDependOnDomainName();
		bool setDependOnDomainName(string dependOnDomainName);

		IUniqueIdentity getDependOnDomainID();
		bool setDependOnDomainID(IUniqueIdentity uniqueIdentity);

		
		string	getOrder();
		bool	setOrder(string order);

		bool	ExplicitNullable {
			get;
			set;
		}

		// identity
		string	getGeneratedType();
		bool	setGeneratedType(string genType);
		
		int		getStartWith();
		bool	setStartWith(int startWith);
		
		int		getIncrement();
		bool	setIncrement(int increment);
		
		bool	isCycle();
		bool	setCycle(bool cycle);
		
		int		getCacheValue();
		bool	setCacheValue(int cacheVal);
		
		int		getMaxValue();
		bool	setMaxValue(int maxVal);
		
		int		getMinValue();
		bool	setMinValue(int minVal);

		//flags
		bool	hasStartWith();
		/// <summary>
		/// The flag setters take no argument. Presence is switched on or off by choosing the call,
		/// separately from the value passed to setStartWith, setIncrement, setMaxValue or
		/// setMinValue.
		/// </summary>
		bool	setHasStartWith();
		bool	setHasNoStartWith();

		bool	hasIncrement();
		bool	setHasIncrement();
		bool	setHasNoIncrement();

		bool	hasMaxValue();
		bool	setHasMaxValue();
		bool	setHasNoMaxValue();

		bool	hasMinValue();
		bool	setHasMinValue();
		bool	setHasNoMinValue();

	}

	// ColumnType constants
	public struct ColumnType_Fields
	{
		public const string Native = "Native";
		public const string ComputedCoumn = "Computed Column";
		public const string Domain = "Domain";
	}

	// DefaultValueType constants
	public struct DefaultValueType_Fields
	{
		/// <summary>
		/// These values are phrases with spaces and capitals. Ordinary string equality against them
		/// only matches the exact spacing and case shown.
		/// </summary>
		public const string NoDefaultValue = "No Default Value";
		public const string SetToNULL = "Set to NULL";
		public const string ConstantValue = "Constant Value";
		public const string CurrentTime = "Current Time";
		public const string CurrentDate = "Current Date";
		public const string CurrentTimestamp = "Current Timestamp";
		public const string CurrentUser = "Current User";
		public const string CurrentId = "Current Id";
		public const string Expression = "Expression";
	}	


	// GeneratedType constants
	public struct GeneratedType_Fields
	{
		public const string NoGenerated = "";
		public const string Always = "Always";
		public const string ByDefault = "ByDefault";
	}


}
