namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Implicit relationship, which carries a synthesized name that rename can regenerate.
	/// </summary>
	public interface IImplicitRelationship : IRelationship
	{
        //
        // Query to rename this implicit relationship to have a synthesized unique name.
        //
	    string rename();
	}
}
