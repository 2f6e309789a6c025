/*
 * Extends the specification dialog contract with displayWizard, which runs a wizard interaction
 * over a parent window handle and returns an int.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.script;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
namespace com.rational.rose.dm.core.user
{
	using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
	using IWizardInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IWizardInteraction;
	
	public interface IDataModelerWizardUserInterface :
		IDataModelerUserInterface
		
	{
		/// <summary>
		/// These three members repeat the base interface's signatures exactly, since System.Boolean
		/// and bool are the same type, so one implementation of each satisfies both interfaces.
		/// </summary>
		int display(IInteraction interactor, int parentWindowHandle, System.Boolean isReadOnly);
		System.Boolean cancel();
		System.Boolean update();
		int displayWizard(IWizardInteraction interactor, int parentWindowHandle);
	}
}
