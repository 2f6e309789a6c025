/*
 * Buffers numbered log messages and later delivers them to a user interaction connection.
 * putMessage wraps a message ID and a copy of its parameter array in a LogMessage and pushes it
 * onto the inherited queue. writeLog drains the queue one message at a time through the Message
 * property and sends each entry, tagged with the caller's feature ID. The MessageID and
 * MessageParameters getters read currentLogMessage, so within the loop they must be read only
 * after Message has popped the entry they describe.
 */
using System;
using System.Collections;
using IStatus = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStatus;
using Queue = com.rational.rose.dm.util.collections.Queue;

namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	
	
	public class StatusQueue : Queue, IStatus
	{
		/// <summary>
		/// Drains the whole queue as it builds the array, so the queue is empty after a read.
		/// </summary>
		private StatusQueue.LogMessage[] Messages
		{
			get
			{
				ArrayList messages = new ArrayList(10);
				while (NotEmpty)
					messages.Add(pop());
				
				StatusQueue.LogMessage[] toBeReturned = new StatusQueue.LogMessage[messages.Count];
				messages.CopyTo(toBeReturned);
				return toBeReturned;
			}
			
		}
		private StatusQueue.LogMessage Message
		{
			get
			{
				// The cast assumes every queued item is a LogMessage, which putMessage ensures.
				// The popped entry is kept so that the following MessageID and MessageParameters
				// reads refer to it.
				currentLogMessage = (StatusQueue.LogMessage) pop();
				return currentLogMessage;
			}
			
		}
		private int MessageID
		{
			get
			{
				return currentLogMessage.MessageID;
			}
			
		}
		private System.String[] MessageParameters
		{
			get
			{
				return currentLogMessage.logMessageParameters();
			}
			
		}
		/// <summary>
		/// Holds the entry most recently popped by Message; it is null until the first pop.
		/// </summary>
		private StatusQueue.LogMessage currentLogMessage = null;
		
		/// <summary> Constructor
		/// 
		/// </summary>
		public StatusQueue()
		{
		}
		
		internal class LogMessage
		{
			private void  InitBlock(StatusQueue enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			virtual public int MessageID
			{
				get
				{
					return messageID;
				}
				
			}
			public StatusQueue Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary> Constructor
			/// 
			/// </summary>
			internal LogMessage(StatusQueue enclosingInstance, int messageID, System.String[] logMessageParameters)
			{
				InitBlock(enclosingInstance);
				this.messageID = messageID;
				// The caller's array is copied, so later changes to it do not alter the queued
				// message. A null array stays null here, and writeLog sends an empty array in its
				// place.
				if (logMessageParameters != null)
				{
					this.logMessageParameters_Renamed_Field = new System.String[logMessageParameters.Length];
					logMessageParameters.CopyTo(this.logMessageParameters_Renamed_Field, 0);
				}
			}
			
			/// <summary> Get log message parameters
			/// 
			/// </summary>
			/// <returns> the list of parameters associated with log message
			/// </returns>
			public virtual System.String[] logMessageParameters()
			{
				return logMessageParameters_Renamed_Field;
			}
			
			private StatusQueue enclosingInstance;
			private int messageID;
			private System.String[] logMessageParameters_Renamed_Field;
		}
		
		/// <summary> Puts a log message in the queue to be sent to the listening client
		/// 
		/// </summary>
		public virtual void  putMessage(int messageID, System.String[] logMessageParameters)
		{
			push(new StatusQueue.LogMessage(this, messageID, logMessageParameters));
		}
		
		/// <summary> Writes (sends) the log messages to the client listening to this console
		/// 
		/// </summary>
		public virtual void  writeLog(int featureID, IUserInteractionConnection userInteractionConnection)
		{
			// Each test of the condition pops one entry, and the loop stops only when Message
			// yields null.
			while (Message != null)
			{
				if (MessageParameters == null)
					userInteractionConnection.writeLogMessage(featureID, MessageID, new System.String[0]);
				else
					userInteractionConnection.writeLogMessage(featureID, MessageID, MessageParameters);
			}
		}
	}
}
