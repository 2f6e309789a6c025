/*
 * Adds commit, which returns a bool and takes this namespace's IStatusCallback, since a type in
 * the current namespace wins over the imported ones.
 */
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.feature.services;

namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Summary description for IWizardInteractionAdvisor.
	/// </summary>
	public interface IWizardInteractionAdvisor : IAdvisor
	{
		bool commit( IStatusCallback statusCallback );
	}
}
