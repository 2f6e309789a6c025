/*
 * Holds two flags, each with its own set, clear and query methods, plus a qualified identifier
 * behind a plain property. The constructor starts both flags false and the identifier null, so a
 * fresh instance reports nothing seen.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	
	internal class CheckOption
	{
		virtual internal QualifiedIdentifier.Single CheckConstraintQid
		{
			get
			{
				return checkConstraintQid;
			}
			
			set
			{
				checkConstraintQid = value;
			}
			
		}
		private bool readOnly;
		private bool checkOption = false;
		private bool iSawCheckOption;
		private QualifiedIdentifier.Single checkConstraintQid;
		
		/// <summary>
		/// Callers need not clear anything before first use, because every flag already starts
		/// cleared here.
		/// </summary>
		internal CheckOption()
		{
			readOnly = false;
			iSawCheckOption = false;
			checkConstraintQid = null;
		}
		
		internal virtual void  setReadOnly()
		{
			readOnly = true;
		}
		
		internal virtual void  clearReadOnly()
		{
			readOnly = false;
		}
		
		internal virtual bool isReadOnly()
		{
			return readOnly;
		}
		
		internal virtual void  clearSawCheckOption()
		{
			iSawCheckOption = false;
		}
		
		internal virtual void  setSawCheckOption()
		{
			iSawCheckOption = true;
		}
		
		internal virtual bool getSawCheckOption()
		{
			return iSawCheckOption;
		}
	}
}
