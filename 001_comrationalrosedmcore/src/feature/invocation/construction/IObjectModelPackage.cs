namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Summary description for IObjectModelPackage.
	/// </summary>
	public interface IObjectModelPackage
	{
		/// <summary>
		/// A package in the object model, identified only by its name.
		/// </summary>
		string Name { get; set; }
	}
}
