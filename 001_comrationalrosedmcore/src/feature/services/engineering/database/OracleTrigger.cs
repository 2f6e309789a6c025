/*
 * Builds a trigger from its name and body and keeps the body as its SQL text. Two parsers then
 * fill in inherited trigger state from text: which events fire the trigger, and when it runs.
 */
using System;
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	public class OracleTrigger:Trigger
	{
		protected internal virtual System.String ReferencingPart
		{
			get
			{
				return referencingPart;
			}
			
			set
			{
				referencingPart = value;
			}
			
		}
		private System.String referencingPart = null;
		
		internal OracleTrigger(System.String triggerName, System.String triggerBody):base(triggerName, triggerBody)
		{
			sqlText = triggerBody;
		}
		
		protected internal virtual bool parseTriggerEvent(System.String triggerEventString)
		{
			bool triggerEventsValid = false;
			
			if (triggerEventString == null)
			{
				return triggerEventsValid;
			}
			
			// Upper-casing makes the event search case-insensitive. Each word found sets its own
			// flag, so one string can set several. Flags are never cleared here, and the method
			// returns true if any word matched.
			triggerEventString = triggerEventString.ToUpper();
			
			if (triggerEventString.IndexOf(DELETE_WORD) != - 1)
			{
				triggerEventsValid = true;
				IsDelete = triggerEventsValid;
			}
			
			if (triggerEventString.IndexOf(INSERT_WORD) != - 1)
			{
				triggerEventsValid = true;
				IsInsert = triggerEventsValid;
			}
			
			if (triggerEventString.IndexOf(UPDATE_WORD) != - 1)
			{
				triggerEventsValid = true;
				IsUpdate = triggerEventsValid;
			}
			
			return triggerEventsValid;
		}
		
		protected internal virtual void  parseTriggerType(System.String triggerTypeString)
		{
			if (triggerTypeString == null)
				return ;
			
			// This match is case-sensitive and needs the trailing space. The first match wins, in
			// the order shown, and null or unmatched text leaves TriggerType unchanged.
			if (triggerTypeString.IndexOf("BEFORE ") != - 1)
				TriggerType = Trigger.triggerTypeEnum[1];
			else if (triggerTypeString.IndexOf("AFTER ") != - 1)
				TriggerType = Trigger.triggerTypeEnum[0];
			else if (triggerTypeString.IndexOf("INSTEAD OF ") != - 1)
				TriggerType = Trigger.triggerTypeEnum[2];
		}
	}
}
