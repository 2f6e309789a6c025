/*
 * Holds the name and source text of a stored procedure or of a database trigger, and normalizes
 * the text once at construction so that a non-empty trimmed body always ends with a semicolon.
 * Comments can be attached later, and existComments reports whether the Comments setter has ever
 * run.
 */
using System;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	public class BaseStoredProcedure
	{
		public virtual System.String StoredProcedureName
		{
			get
			{
				return storedProcedureName;
			}
			
		}
		public virtual System.String StoredProcedureText
		{
			get
			{
				return storedProcedureText;
			}
			
		}
		public virtual System.String Comments
		{
			get
			{
				return comments;
			}
			
			set
			{
				comments = value;
				// Set on every assignment, even of null or an empty string, so existComments tells
				// whether comments were assigned, not whether there is any text.
				hasComments = true;
			}
			
		}
		public virtual System.SByte ProcType
		{
			get
			{
				return procType;
			}
			
			set
			{
				procType = value;
			}
			
		}
		public virtual System.String GroupName
		{
			get
			{
				return groupName;
			}
			
			set
			{
				groupName = value;
			}
			
		}
		public virtual System.Int32 GroupNumber
		{
			get
			{
				return groupNumber;
			}
			
			set
			{
				groupNumber = value;
			}
			
		}
		private System.String storedProcedureName = null;
		private System.String storedProcedureText = null;
		private System.String comments = null;
		private bool hasComments = false;
		private System.SByte procType;
		private System.String groupName = "";
		public bool isWrappedProcedure = false;
		public bool isWrappedFunction = false;
		private System.Int32 groupNumber = 0;
		
		/// <summary>
		/// A null spText throws at the Equals check. An empty text is kept as given, while any
		/// other text is trimmed and closed, so 'SELECT 1 ' becomes 'SELECT 1;'.
		/// </summary>
		public BaseStoredProcedure(System.String spName, System.String spText)
		{
			InitBlock();
			storedProcedureName = spName;
			storedProcedureText = spText;
			if (!spText.Equals(""))
				processSemiColon();
		}
		public BaseStoredProcedure(System.String spName, System.String spText, bool isWrapped)
		{
			InitBlock();
			storedProcedureName = spName;
			storedProcedureText = spText;
			isWrappedProcedure = true;
			if (!spText.Equals(""))
				processSemiColon();
		}
		public virtual bool existComments()
		{
			return hasComments;
		}
		
		/// <summary>
		/// Callers check for an empty text first; a text of only whitespace trims to empty and
		/// gets no semicolon.
		/// </summary>
		private void  processSemiColon()
		{
			storedProcedureText = storedProcedureText.Trim();
			if (storedProcedureText.Length > 0 && storedProcedureText[storedProcedureText.Length - 1] != ';')
				storedProcedureText += ";";
		}

		/// <summary>
		/// procType starts at 0 and changes only through the ProcType setter.
		/// </summary>
		private void  InitBlock()
		{
			procType = 0;
		}
	}
	
	/// <summary>
	/// Same text handling as the procedure class, applied to a trigger; the name is stored
	/// unchanged.
	/// </summary>
	public sealed class BaseTrigger
	{
		public System.String TriggerName
		{
			get
			{
				return triggerName;
			}
			
		}
		public System.String TriggerText
		{
			get
			{
				return triggerText;
			}
			
		}
		public System.String Comments
		{
			get
			{
				return comments;
			}
			
			set
			{
				comments = value;
				// As with procedures, any assignment marks the trigger as commented.
				hasComments = true;
			}
			
		}
		private System.String triggerName = null;
		private System.String triggerText = null;
		private System.String comments = null;
		private bool hasComments = false;
		
		/// <summary>
		/// Unlike the procedure constructor, there is no empty check here; a null trigger text
		/// throws, and an empty or whitespace-only text is kept empty.
		/// </summary>
		public BaseTrigger(System.String trigName, System.String trigText)
		{
			triggerName = trigName;
			triggerText = trigText;
			processSemiColon();
		}
		public bool existComments()
		{
			return hasComments;
		}
		
		private void  processSemiColon()
		{
			// Trimming comes before the check, so 'END  ' becomes 'END;' rather than gaining a
			// semicolon after the spaces.
			triggerText = triggerText.Trim();
			if (triggerText.Length > 0 && triggerText[triggerText.Length - 1] != ';')
				triggerText += ";";
		}
	}
}
