namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.objectmodel;
	using com.rational.rose.dm.core.feature.invocation.construction;

	/// <summary>
	/// 	<para>Represents a OO model observer for synching Persistent models with Transitory models.</para>
	/// </summary>
	public class ObjectModelPersistentTransitoryMediator : ObjectModelMediator, IObjectModelPersistentTransitoryMediator
	{
		/// <summary>
		/// 	<para>Associates the given persistent model store adapter with the given empty transitory model.</para>
		/// </summary>
		/// <param name="persistentModelStoreSeed">
		/// 	<para>a valid persistent model that this adapter is associated with.</para>
		/// </param>
		/// <param name="transitoryObjectModel">
		/// 	<para>a valid empty transitory model that this adapter is associated with</para>
		/// </param>
		internal ObjectModelPersistentTransitoryMediator(IPersistentModelStoreSeed persistentModelStoreSeed, IObjectModel transitoryObjectModel) : base(persistentModelStoreSeed, transitoryObjectModel)
		{
		}

		/// <summary>
		/// The body is empty and the base execute is not called, so running this mediator passes
		/// nothing between the persistent model store seed and the transitory object model, and
		/// leaves both unchanged however often it runs.
		/// </summary>
		public override void execute()
		{
		}	
	}
}
