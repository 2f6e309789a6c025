using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using com.rational.rose.dm.util.resources;
using static com.rational.rose.dm.core.user.Win32Api;

namespace com.rational.rose.dm.core.user
{
	public class MessageUI : IDataModelerMessage
	{
		public MessageUI()
		{
		}

		/// <summary>
		/// Display the specified message with the specified type,
		/// feature, id, parameters, and parent window handle.  The
		/// message will either be a confirmation, information, warning
		/// or error type message.
		/// </summary>
		/// <returns> the button the user pressed: 1 (ok), 2 (cancel),
		/// 4 (yes) or 8 (no).  Cancel is returned for any other result
		/// or when the message resource is missing.
		/// 
		/// If messageType is NotificationMessage BTNS = OK.
		/// </returns>
		/// <param name="messageType"> level of the message
		/// 
		/// Allowed message level types from 
		/// MessageType_Fields
		/// (confirmationMessage 
		/// errorMessage 
		/// notificaitonMessage
		/// warningMessage)
		/// </param>
		/// <param name="featureID"> product specific ID
		/// </param>
		/// <param name="messageID"> id of the message to display
		/// </param>
		/// <param name="parameters"> parameters to pass to the message
		/// string resource, for variable insertion into resource
		/// </param>
		/// <param name="parentWindowHandle"> handle of the parent window
		/// that this message caller is part of
		/// </param>
		public virtual int display(int	messageType,
		                            int	featureID,
		                            int	messageID,
		                            object	parameters,
		                            int	parentWindowHandle)
		{
			int result;
			try
			{
				/*
				* Get the message title.
				*/
				ResourceLoader iResourceLoader = GUIResources.queryGUIResources().queryResourceLoader();				
				// The resource lookup key is the sum featureID + messageID, so different pairs
				// with the same sum load the same string.
				string	 messageTitle = iResourceLoader.queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE);

				/*
				* Read the message from properties and format it.
				*/
				string message = iResourceLoader.queryString(featureID + messageID);

				/*
				* Adjust the MsgLvl to use for MessageBox
				*/
				int msgLvl;
				// An unknown message type falls back to an OK box with the information icon. Only
				// a confirmation shows Yes and No, so only it can return 4 or 8.
				if (messageType == com.rational.rose.dm.core.user.MessageType_Fields.confirmationMessage) { msgLvl = User32.MB_YESNO | User32.MB_ICONQUESTION; } else if (messageType == com.rational.rose.dm.core.user.MessageType_Fields.errorMessage) { msgLvl = User32.MB_OK | User32.MB_ICONERROR; } else if (messageType == com.rational.rose.dm.core.user.MessageType_Fields.notificaitonMessage) { msgLvl = User32.MB_OK | User32.MB_ICONINFORMATION; } else if (messageType == com.rational.rose.dm.core.user.MessageType_Fields.warningMessage) { msgLvl = User32.MB_OK | User32.MB_ICONWARNING; } else { msgLvl = User32.MB_OK | User32.MB_ICONINFORMATION; } // unknown; use info instead
        
				/*
				 * Format the message
				 */
				string[] messageParams = (string[]) parameters;
				// The resource text is the format string, so a brace in it without a matching
				// argument throws FormatException, which is not caught here. A parameters value
				// that is not a string array also throws; a null one leaves the text unformatted.
				if (messageParams != null)
					message = String.Format(message, messageParams);

				/*
				* Display the message register the return type and exit.
				*/
				User32.MSG_RETURN curResult = User32.MessageBox(parentWindowHandle, message, messageTitle, msgLvl);
				// The return codes reuse the bit values of the message types: 1, 2, 4, 8.
				if (curResult == User32.MSG_RETURN.IDOK)
				{
					result = 1; // ok
				}
				else if (curResult == User32.MSG_RETURN.IDCANCEL)
				{
					result = 2; // cancel
				}
				else if (curResult == User32.MSG_RETURN.IDYES)
				{
					result = 4; // yes
				}
				else if (curResult == User32.MSG_RETURN.IDNO)
				{
					result = 8; // no
				}
				else
				{
					// Any other button result, such as abort or retry, is reported as cancel.
					result = 2; // cancel
				}
			}
			catch (System.Resources.MissingManifestResourceException)
			{
				// Only a missing resource is mapped to cancel; any other exception reaches the
				// caller.
				result = 2; // cancel
			}
			return result;
		}
	}
}
