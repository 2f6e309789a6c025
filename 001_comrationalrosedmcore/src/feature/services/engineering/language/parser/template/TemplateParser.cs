/*
 * Reads a whole template file into memory and runs the generated lexer and parser over that string
 * to produce the expanded trigger text. The macro store must be set before the call, because the
 * parser resolves every macro and function name in the template through it.
 */
using System.IO;
using SSVParseLib;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.template
{
	public class TemplateParser
	{
		private IMacroStore macroStore;
		
		public virtual IMacroStore MacroStore
		{
			get
			{
				return macroStore;
			}
			
			set
			{
				macroStore = value;
			}
			
		}
		
		public virtual string getRITriggerFromTemplate(string templateFileName)
		{
			StreamReader streamReader = new StreamReader(templateFileName);
			string templateString = streamReader.ReadToEnd();
			streamReader.Close();
			
			SSLexStringConsumer strCons = new SSLexStringConsumer(templateString);
			TemplateParserLexTable lexTable = new TemplateParserLexTable();
			TemplateParserLexClass lexClass = new TemplateParserLexClass(lexTable, strCons);
			TemplateParserYaccTable yaccTable = new TemplateParserYaccTable();
			
			// template parser
			TemplateParserYaccClass yaccClass = new TemplateParserYaccClass(yaccTable, lexClass);
			yaccClass.MacroStore = MacroStore;
			// The parse works on the string already loaded; the text is set only when the top
			// production is reduced, so a failed parse leaves it null.
			return yaccClass.getRITriggerFromTemplate(templateFileName);
		}
	}
}
