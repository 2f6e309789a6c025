/*
 * Records whether a value holds a date, a time or both, and names itself from those two flags. It
 * never reports a size, and resolve passes it to the resolver's date-time overload.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	/// <summary>
	/// A date, a time of day, or both.
	/// </summary>
	public class GenericDateTimeDataType : GenericDataType, IGenericDateTimeDataType
	{
		private bool date;
		private bool time;
		
		/// <summary>
		/// (true, true) gives "Date and Time", (true, false) gives "Date", and any call with date
		/// false gives "Time".
		/// </summary>
		internal GenericDateTimeDataType(bool date, bool time):base(date ? (time ? "Date and Time" : "Date") : "Time")
		{
			this.date = date;
			this.time = time;
		}
		
		/// <summary>
		/// The size is never defined, and RepresentationSize stays 0 whatever the flags are.
		/// </summary>
		public virtual bool RepresentationSizeDefined
		{
			get { return false; }
		}
		public virtual int RepresentationSize
		{
			get { return 0; }
		}
		public virtual bool containsTime()
		{
			return time;
		}
		public virtual bool containsDate()
		{
			return date;
		}
		
		public override INativeDataType resolve(resolution.IDataTypeResolver dataTypeResolver)
		{
			return dataTypeResolver.resolve(this);
		}
	}
}
