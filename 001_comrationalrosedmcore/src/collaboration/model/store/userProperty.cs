using System;

namespace com.rational.rose.dm.core.collaboration.model.store
{
	/// <summary>
	/// A user-defined property (tagged value) of a model element: the tool it belongs to, its name
	/// and its value. The persistent store reads and writes these as an element's UserProperties.
	/// </summary>
	public class userProperty
	{
		private string m_toolName;
		private string m_name;
		private string m_value;

		public userProperty(string toolName, string name, string value)
		{
			m_toolName = toolName;
			m_name = name;
			m_value = value;
		}

		public virtual string ToolName
		{
			get { return m_toolName; }
		}

		public virtual string Name
		{
			get { return m_name; }
		}

		public virtual string Value
		{
			get { return m_value; }
		}
	}
}
