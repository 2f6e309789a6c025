using System;

using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.util
{
	
	/// <summary> Thrown when there is a problem with the user's input.
	/// 
	/// </summary>
	public class UserWarningException:SystemException
	{
		/// <summary>
		/// Builds the text again on every read using the current static loader.
		/// </summary>
		override public System.String Message
		{
			get
			{
				System.String result;
				// With no loader set, a placeholder is returned so the message can still be shown.
				if (s_resourceLoader == null)
				{
					result = "??? No resource loader ???";
				}
				else
				{
					try
					{
						// The key is featureID plus messageID, e.g. 2000 plus 12 gives key 2012.
						result = s_resourceLoader.queryString(m_featureID + m_messageID);
						if (m_parameters != null && m_parameters.Length > 0)
						{
                            // The parameters fill {0}, {1}, and so on in order; a placeholder with
                            // no matching parameter makes String.Format throw.
                            result = String.Format(result, m_parameters);
						}
					}
					catch (System.Resources.MissingManifestResourceException)
					{
						// Only a missing resource is turned into a placeholder.
						result = "??? Error loading localized message ???";
					}
				}
				
				return result;
			}
			
		}
		/// <summary> Sets the resource loader from which to retrieve localized messages.
		/// 
		/// </summary>
		public static ResourceLoader ResourceLoader
		{
			set
			{
				// This loader is separate from the one in InvalidOperationException; each has to
				// be set.
				s_resourceLoader = (ResourceLoader) value;
			}
			
		}
		/// <summary>Identifies the tool in which the exception occurred </summary>
		private int m_featureID;
		
		/// <summary>The key into the feature's localized messages </summary>
		private int m_messageID;
		
		/// <summary>Parameters to the localized message </summary>
		private System.String[] m_parameters;
		
		/// <summary>Responsible for loading localized messages </summary>
		private static ResourceLoader s_resourceLoader;
		
		/// <summary> Constructs a new UserWarningException.
		/// 
		/// </summary>
		/// <param name="featureID">identifies the tool in which the exception occurred
		/// </param>
		/// <param name="messageID">identifies the localized message to display
		/// </param>
		/// <param name="parameters">An array of parameters that will be interpreted by the
		/// underlying formatter and inserted into the localized message
		/// </param>
		public UserWarningException(int featureID, int messageID, System.String[] parameters)
		{
			m_featureID = featureID;
			m_messageID = messageID;
			m_parameters = parameters;
		}
	}
}
