/*
 * Implements IStatusCallback by passing each progress report, unchanged, to another
 * IStatusCallback from the interaction model-elements namespace. The only state is that wrapped
 * reference, set once by the constructor.
 */
using System;
using com.rational.rose.dm.core.collaboration;
using com.rational.rose.dm.core.collaboration.model.store.transitory;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	
	public class StatusCallbackAdapter : IStatusCallback
	{
		
		/// <summary>
		/// Not checked for null; if the constructor gets null, the first update call throws
		/// NullReferenceException.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.IStatusCallback statusCallback;
		
		virtual public void  update(int percentComplete)
		{
			statusCallback.update(percentComplete);
		}
		
		/// <summary>
		/// Feature, message identity and parameters go through as given; this adapter neither
		/// checks nor formats them.
		/// </summary>
		virtual public void  updateWithMessage(int percentComplete, int featureIdentification, int statusMessageIdentity, System.String[] statusMessageParameters)
		{
			statusCallback.updateWithMessage(percentComplete, featureIdentification, statusMessageIdentity, statusMessageParameters);
		}
		
		/// <summary> Constructor.
		/// @parameter StatusCallback that will be delegated to.
		/// </summary>
		public StatusCallbackAdapter(com.rational.rose.dm.core.collaboration.interaction.modelElements.IStatusCallback statusCallback)
		{
			this.statusCallback = statusCallback;
		}
	}
}
