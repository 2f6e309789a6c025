namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	/// <summary>
	/// A date, a time of day, or both.
	/// </summary>
	public class GenericDateTimeDataType : IGenericDateTimeDataType
	{
		private bool date;
		private bool time;
		private int size;

		internal GenericDateTimeDataType(bool date, bool time, int size)
		{
			this.date = date;
			this.time = time;
			this.size = size;
		}

		public virtual bool RepresentationSizeDefined { get { return size > 0; } }
		public virtual int RepresentationSize { get { return size; } }

		public virtual bool containsTime()
		{
			return time;
		}

		public virtual bool containsDate()
		{
			return date;
		}

		public virtual string getName()
		{
			return date ? (time ? "datetime" : "date") : "time";
		}

		public virtual INativeDataType resolve(resolution.IDataTypeResolver dataTypeResolver)
		{
			return dataTypeResolver.resolve(this);
		}
	}
}
