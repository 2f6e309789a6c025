namespace com.rational.rose.dm.util
{
	/// <summary>Marks a class that reads the keys of LocalizedResourcesConsts_Fields.</summary>
	public interface LocalizedResourcesConsts
	{
	}
}
