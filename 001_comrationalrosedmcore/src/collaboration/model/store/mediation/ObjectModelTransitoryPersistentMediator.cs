namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.objectmodel;
	using com.rational.rose.dm.core.feature.invocation.construction;

	/// <summary>
	///     <para>Serves as an OO model observer between the Persistent model and the Transitory OO model.</para>
	/// </summary>
	public class ObjectModelTransitoryPersistentMediator : ObjectModelMediator, IObjectModelTransitoryPersistentMediator
	{
		/// <summary>
		/// 	<para>Initializes a new instance of the <see cref="ObjectModelTransitoryPersistentMediator" /> class.</para>
		/// </summary>
		/// <param name="persistentModelStoreSeed">
		/// 	<para>A valid Persistent Model manifestation</para>
		/// </param>
		/// <param name="transitoryObjectModel">
		/// 	<para>A valid, empty Transitory Model.</para>
		/// </param>
		internal ObjectModelTransitoryPersistentMediator(IPersistentModelStoreSeed persistentModelStoreSeed, IObjectModel transitoryObjectModel) : base(persistentModelStoreSeed, transitoryObjectModel)
		{
		}


		/// <summary>
		/// This override has an empty body and never calls base.execute, so any number of runs
		/// leave the transitory object model and the persistent model store seed exactly as they
		/// were passed in.
		/// </summary>
		public override void execute()
		{
		}
	}
}
