namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	/// <summary>  
	///  Marks the label sets of the difference descriptions; the labels themselves are the
	///  constants of IEntityDescriptionEnum_Fields.
	///  </summary>
	public interface IEntityDescriptionEnum
	{
	}
}
