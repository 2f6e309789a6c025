using System;

using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.util
{
	
	/// <summary> Thrown when the user attempts to perform an operation that is inconsistent
	/// with the current state of the system.
	/// 
	/// </summary>
	public class InvalidOperationException:SystemException
	{
		/// <summary>
		/// Builds the text on every read, so it uses whichever resource loader is set at the time
		/// it is read.
		/// </summary>
		override public System.String Message
		{
			get
			{
				System.String result;
				// With no loader set, a fixed placeholder is returned instead of throwing.
				if (s_resourceLoader == null)
				{
					result = "??? No resource loader ???";
				}
				else
				{
					try
					{
						// The key is the sum of the two IDs, e.g. feature 1000 and message 5 give
						// key 1005, so ID ranges must not overlap.
						result = s_resourceLoader.queryString(m_featureID + m_messageID);
						// A null or empty array skips String.Format, so braces in the resource
						// text stay as written.
						if (m_parameters != null && m_parameters.Length > 0)
						{
                            result = String.Format(result, m_parameters);
						}
					}
					catch (System.Resources.MissingManifestResourceException)
					{
						// Only a missing resource is caught; a format error in String.Format still
						// propagates.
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
				// One static loader is shared by every instance of this exception type.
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
		
		/// <summary> Constructs a new InvalidOperationException.
		/// 
		/// </summary>
		/// <param name="featureID">identifies the tool in which the exception occured
		/// </param>
		/// <param name="messageID">identifies the localized message to display
		/// </param>
		public InvalidOperationException(int featureID, int messageID):this(featureID, messageID, null)
		{
		}
		
		/// <summary> Constructs a new InvalidOperationException.
		/// 
		/// </summary>
		/// <param name="featureID">identifies the tool in which the exception occured
		/// </param>
		/// <param name="messageID">identifies the localized message to display
		/// </param>
		/// <param name="parameters">An array of parameters that will be interpreted by the
		/// underlying formatter and inserted into the localized message
		/// </param>
		public InvalidOperationException(int featureID, int messageID, System.String[] parameters)
		{
			m_featureID = featureID;
			m_messageID = messageID;
			m_parameters = parameters;
		}
	}
}
