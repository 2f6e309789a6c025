/*
 * Sets the contract a wizard page fulfils for its sheet. The page supplies header texts and the
 * integer values of its neighbouring pages, and is shown and hidden with the wizard's interaction.
 * It says whether Back, Cancel and resizing apply to it, and checks its data against the
 * interaction through validateData. Every member is a getter or a call, so the interface keeps no
 * state.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.script;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
namespace com.rational.rose.dm.core.user.foundation
{
	using IWizardInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IWizardInteraction;
	
	public interface IWizardPage
	{
		System.String HeaderTitle
		{
			get;
			
		}
		System.String HeaderSubtitle
		{
			get;
			
		}
		int NextPage
		{
			get;
			
		}
		int PreviousPage
		{
			get;
			
		}
		bool AutoForward
		{
			get;
			
		}
		bool show(IWizardInteraction interactor);
		void  hide(IWizardInteraction interactor);
		bool querySupportsBackButton();
		bool querySupportsCancelButton();
		bool querySupportsResizing();
		bool validateData(IWizardInteraction interactor);
	}
}
