using System.Text;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Package that owns elements through a path name.
	/// </summary>
	public interface IPackage : IOwningPackageCreator
	{
	    //
	    // Create an immutable reference to the StringBuffer mutable path property.  This is the modifiable
	    // reference to the package path name so it is necessary to copy the data from this object if the
	    // value is to remain unchanged.
	    //
	    StringBuilder Path
	    {
	        // The live, mutable path buffer. Copy it before storing it, because later edits to the
	        // package path change it in place.
	        get;
	    }

	}
}
