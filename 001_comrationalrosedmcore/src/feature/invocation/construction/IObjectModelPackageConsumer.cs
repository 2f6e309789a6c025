namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Summary description for IObjectModelPackageConsumer.
	/// </summary>
	public interface IObjectModelPackageConsumer
	{
		/// <summary>
		/// Called once for each package an enumerable yields.
		/// </summary>
		void consumeObjectModelPackage(IObjectModelPackage objectModelPackage);
	}
}
