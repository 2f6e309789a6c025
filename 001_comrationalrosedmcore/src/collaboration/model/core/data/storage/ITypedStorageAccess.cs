/*
 * Gets and sets a value at an integer position with one get and set pair for each of the eight
 * data kinds. These kinds match the codes in IOrderedDataCollection_Fields.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public interface ITypedStorageAccess
	{
		// Methods
		void setString(int identifierPosition, string stringValue);
		string getString(int identifierPosition);
		void setShort(int identifierPosition, short shortValue);
		short getShort(int identifierPosition);
		/// <summary>
		/// Byte values are signed sbyte, so they range from -128 to 127.
		/// </summary>
		void setByte(int identifierPosition, sbyte byteValue);
		sbyte getByte(int identifierPosition);
		void setInteger(int identifierPosition, int integerValue);
		int getInteger(int identifierPosition);
		void setLong(int identifierPosition, long longValue);
		long getLong(int identifierPosition);
		void setBoolean(int identifierPosition, bool booleanValue);
		bool getBoolean(int identifierPosition);
		void setFloat(int identifierPosition, float floatValue);
		float getFloat(int identifierPosition);
		void setDouble(int identifierPosition, double doubleValue);
		double getDouble(int identifierPosition);
	}
}
