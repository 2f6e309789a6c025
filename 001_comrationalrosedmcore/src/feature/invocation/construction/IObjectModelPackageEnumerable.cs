namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Summary description for IObjectModelPackageEnumerable.
	/// </summary>
	public interface IObjectModelPackageEnumerable
	{
		/// <summary>
		/// Pushes each available package into the given consumer.
		/// </summary>
		void enumerate(IObjectModelPackageConsumer objectModelPackageConsumer);
	}
}
