/*
 * Receives progress from a reverse-engineering run. update reports a percentage, updateWithMessage
 * adds a status message ID and its string parameters, and writeLogMessage sends free text to the
 * log.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.script;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	public interface IReverseEngineeringFromDBCallBack
	{
		void  update(int percentComplete);
		/// <summary>
		/// The parameters go with the message named by statusMessageIdentity.
		/// </summary>
		void  updateWithMessage(int percentComplete, int statusMessageIdentity, System.String[] statusMessageParameters);
		void  writeLogMessage(System.String message);
	}
}
