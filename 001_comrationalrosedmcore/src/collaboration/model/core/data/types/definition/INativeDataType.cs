/*
 * A database-specific data type whose values are int, sbyte and string entries at integer
 * positions, with an isEmpty check for each position. It carries a write-only CaseSensitivity
 * property next to CaseSensitive and CaseInsensitive getters, and it exposes the resolver that
 * owns it. resolve maps it to a generic data type.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	public interface INativeDataType
	{
		// Properties
		bool CaseSensitivity
		{set;}
		bool CaseSensitive
		{get;}
		bool CaseInsensitive
		{get;}
		resolution.IDataTypeResolver DataTypeResolver
		{get;}

		// Methods
		void setInteger(int identifierPosition, int integerValue);
		int getInteger(int identifierPosition);
		void setByte(int identifierPosition, sbyte byteValue);
		sbyte getByte(int identifierPosition);
		void setString(int identifierPosition, string stringValue);
		string getString(int identifierPosition);
		void setAsCaseInsensitive();
		void setAsCaseSensitive();
		bool isEmpty(int identifierPosition);
		IGenericDataType resolve();
		/// <summary>
		/// Clone returns object, while cloneNativeDataType returns the typed interface, so callers
		/// need no cast.
		/// </summary>
		object Clone();
		INativeDataType cloneNativeDataType();
	}
}
