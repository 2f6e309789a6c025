/*
 * Exposes an advisor through the IInteraction interface by forwarding abort and commit to it and
 * returning its results unchanged; subclasses cast the stored advisor to a narrower type.
 */
using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	public class AdvisorAdapter:IInteraction
	{
		
		internal IAdvisor advisor;
		
		public AdvisorAdapter(IAdvisor advisor)
		{
			
			this.advisor = advisor;
		}
		
		public virtual bool abort()
		{
			return advisor.abort();
		}
		
		public virtual bool commit()
		{
			return advisor.commit();
		}
	}
}
