/*
 * Keeps template macros in a hash table keyed by each macro's Name, which is the name a template
 * uses to call it.
 */
using System.Collections;
using com.rational.rose.dm.core.feature.services.engineering.language.parser.template;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.template.macro
{
	public class MacroStore : IMacroStore
	{
		private void  InitBlock()
		{
			hashtable = new Hashtable();
		}
		private Hashtable hashtable;
		
		internal MacroStore()
		{
			InitBlock();
		}
		
		public virtual ITemplateMacro getMacro(string name)
		{
			// An unknown name gives null instead of an error.
			return (ITemplateMacro) hashtable[name];
		}
		
		public virtual void  addMacro(ITemplateMacro macro)
		{
            SupportClass.PutElement(hashtable, macro.Name, macro);
		}
	}
}
