/*
 * Adds name-based overloads of every getter and setter in ITypedStorageAccess. There is one set
 * and one get for each of string, short, sbyte, int, long, bool, float and double, which are the
 * same eight kinds listed in IOrderedDataCollection_Fields.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public interface ITypedNamedStorageAccess : ITypedStorageAccess
	{
		// Methods
		void setString(string identifierPositionName, string stringValue);
		string getString(string identifierPositionName);
		void setShort(string identifierPositionName, short shortValue);
		short getShort(string identifierPositionName);
		/// <summary>
		/// Byte values are signed sbyte, so they range from -128 to 127.
		/// </summary>
		void setByte(string identifierPositionName, sbyte byteValue);
		sbyte getByte(string identifierPositionName);
		void setInteger(string identifierPositionName, int integerValue);
		int getInteger(string identifierPositionName);
		void setLong(string identifierPositionName, long longValue);
		long getLong(string identifierPositionName);
		void setBoolean(string identifierPositionName, bool booleanValue);
		bool getBoolean(string identifierPositionName);
		void setFloat(string identifierPositionName, float floatValue);
		float getFloat(string identifierPositionName);
		void setDouble(string identifierPositionName, double doubleValue);
		double getDouble(string identifierPositionName);
	}
}
