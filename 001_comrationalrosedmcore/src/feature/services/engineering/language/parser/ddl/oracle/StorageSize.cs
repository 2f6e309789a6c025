/*
 * Holds a size number with its unit character, both set once at construction and exposed
 * read-only; no unit conversion happens here.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	internal class StorageSize
	{
		virtual internal int Size
		{
			get
			{
				return size;
			}
			
		}
		virtual internal char Unit
		{
			get
			{
				return unit;
			}
			
		}
		
		private int size;
		private char unit;
		
		internal StorageSize(int size, char unit)
		{
			this.size = size;
			this.unit = unit;
		}
	}
}
