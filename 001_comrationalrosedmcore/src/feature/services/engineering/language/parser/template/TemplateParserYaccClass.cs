using System;
using System.Text;
using SSVParseLib;
using com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.template
{
	
	class TemplateParserYaccClass:SSYacc
	{
		public TemplateParserYaccClass(SSYaccTable q_table, SSLex q_lex):base(q_table, q_lex)
		{
		}
		private TemplateParserYaccClass():base(null, null)
		{
		}
		
		/// <summary>
		/// Only the whole-template production does work; once it is reduced the expanded text is
		/// stored in trigger, while every other production just builds its tree node.
		/// </summary>
		public override SSYaccStackElement reduce(int q_prod, int q_size)
		{
			switch (q_prod)
			{
				
				case TemplateParserYaccProdRITriggerTemplate1: 
					this.trigger = RITriggerTemplate(elementFromProduction(0));
					break;
				
				// nothing to do
				case TemplateParserYaccProdRITriggerTemplateIslandText: 
					break;
				
				case TemplateParserYaccProdRITriggerTemplateIslandLit: 
					break;

    			case TemplateParserYaccProdRITriggerTemplateIslandFunc:
    				break;

    			case TemplateParserYaccProdRITriggerTemplateIslandDPcnt:
    				break;

    			case TemplateParserYaccProdFunction:
    				break;

    			case TemplateParserYaccProdParameters1:
    				break;

    			case TemplateParserYaccProdParameters2:
    				break;

    			case TemplateParserYaccProdParameterLit:
    				break;

    			case TemplateParserYaccProdParameterFunc:
    				break;

    			case TemplateParserYaccProdParameterStr:
    				break;
    			default: 
    				break;
			}
			return addSubTree(q_prod);
		}
		
		private string RITriggerTemplate(DdlParserStackElement islandList)
		{
			StringBuilder builder = new StringBuilder();
		
			for (ListProductionIterator list_iter = new ListProductionIterator(islandList, TemplateParserYaccProdRITriggerTemplateIslandList1, TemplateParserYaccProdRITriggerTemplateIslandList2, 0, 1, false); list_iter.MoveNext(); )
			{
				builder.Append(RITriggerTemplateIsland((DdlParserStackElement) list_iter.Current));
			}
			return builder.ToString();
		}
		
		public string RITriggerTemplateIsland(DdlParserStackElement island)
		{
			switch (island.ProdID)
			{
				case TemplateParserYaccProdRITriggerTemplateIslandText:
					return parseTreeToString(island);
    			case TemplateParserYaccProdRITriggerTemplateIslandLit:
    				// A literal macro gets null parameters, so only macros that ignore their
    				// parameters can appear bare; an unknown name throws because getMacro returns
    				// null.
    				return macroStore.getMacro(getMacroName(parseTreeToString(island))).eval(null).ToString();
    			case TemplateParserYaccProdRITriggerTemplateIslandFunc:
    				// Only the first string of a function result reaches the script.
    				return function(island.getSubTree(0)).ToString();
    			case TemplateParserYaccProdRITriggerTemplateIslandDPcnt:
    				// Produces a single percent sign in the output.
    				return "%";
    			default: 
    				break;
			}
			return null;
		}
		
		public Parameter function(DdlParserStackElement funcEl)
		{
			ParameterCollection list = parameters(funcEl.getSubTree(1));
			return macroStore.getMacro(getMacroName(parseTreeToString(funcEl.getSubTree(0)))).eval(list);
		}
		
		public ParameterCollection parameters(DdlParserStackElement parametersEl)
		{
			ParameterCollection returnValue = new ParameterCollection();
			// Walks the comma-separated argument list and keeps source order, which macros depend
			// on.
			for (ListProductionIterator list_iter = new ListProductionIterator(parametersEl, TemplateParserYaccProdParameters2, TemplateParserYaccProdParameters1, 0, 2, false); list_iter.MoveNext(); )
			{
				returnValue.add(parameter((DdlParserStackElement) list_iter.Current));
			}
			return returnValue;
		}
		
		public Parameter parameter(DdlParserStackElement paramEl)
		{
			switch (paramEl.ProdID)
			{
				
				case TemplateParserYaccProdParameterLit: 
					return macroStore.getMacro(getMacroName(parseTreeToString(paramEl.getSubTree(0)))).eval(null);
				
				case TemplateParserYaccProdParameterFunc: 
					return function(paramEl.getSubTree(0));
				
				case TemplateParserYaccProdParameterStr: 
					Parameter returnValue = new Parameter();
					string aString = parseTreeToString(paramEl.getSubTree(0));
					// Removes the surrounding double quotes of a string argument.
					returnValue.add(aString.Trim(new char[]{'\"'}));
					return returnValue;
				
				default: 
					break;
				
			}
			return null;
		}
		
		/// <summary>
		/// Concatenates the lexemes of all leaves; null and empty pieces are skipped, so a tree
		/// without leaf text returns null.
		/// </summary>
		protected internal string parseTreeToString(DdlParserStackElement tree)
		{
			string returnString = null;
			int treeSize = tree.getSubTreeSize();
			if (treeSize == 0)
			{
				// we have reached the leaves of the parse tre, terminate recusion
				if (tree.ProdID == 0)
					returnString = new string(tree.lexeme().lexeme());
				return returnString;
			}
			else
			{
				for (int i = 0; i < treeSize; i++)
				{
					string temp = parseTreeToString(tree.getSubTree(i));
					if (temp != null && temp.Length > 0)
					{
						if (returnString == null)
							returnString = temp;
						else
							returnString += temp;
					}
				}
				return returnString;
			}
		}
		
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
		
		private string trigger = null;
		
		/// <summary>
		/// Parses the input given to the lexer at construction; the file name is not read here.
		/// </summary>
		public virtual string getRITriggerFromTemplate(string templateFileName)
		{
			parse();
			return trigger;
		}
		
		// conveninece
		private string getMacroName(string s)
		{
			// Drops the leading marker character, then any trailing "(" and spaces, so "%Join("
			// gives Join.
			s = s.Substring(1, s.Length - 1);
			while (s.EndsWith("(") || s.EndsWith(" "))
				s = s.Substring(0, s.Length - 1);
			return s;
		}
		
		public override bool error(int q_state, SSLexLexeme q_look)
		{
			// Line is shown one-based.
			Console.WriteLine("Parse error when reading template: Encountered \"{0}\" at line {1} offset {2}", new string(q_look.lexeme()), (q_look.line() + 1), q_look.offset());
			
			return base.error(q_state, q_look);
		}
		
		/// <summary>	Allocates a new parse tree node. </summary>
		/// <exception cref=""> FatalException Thrown if a fatal error occurs. The user should
		/// perform a proper shutdown. </exception>
		public SSYaccStackElement stackElement(int prodId)
		{
			return new DdlParserStackElement(prodId, m_lex.consumer().m_index, getStreamPos());
		}
		
		/// <summary>	Allocates a new parse tree node. </summary>
		/// <exception cref=""> FatalException Thrown if a fatal error occurs. The user should
		/// perform a proper shutdown. </exception>
		public override SSYaccStackElement stackElement()
		{
			return new DdlParserStackElement(0, m_lex.consumer().m_index, getStreamPos());
		}
		
		/// <summary>	Adds a new subtree to an already existing tree. </summary>
		/// <param name="prodId">	Identifier for the prod. </param>
		/// <returns>	Returns a new parse tree node </returns>
		/// <exception cref=""> FatalException Thrown if a fatal error occurs. The user should
		/// perform a proper shutdown. </exception>
		protected DdlParserStackElement addSubTree(int prodId)
		{
			// create a new node
			DdlParserStackElement elem = new DdlParserStackElement(prodId, m_lex.consumer().m_index, getStreamPos());
			// create leaf nodes
			elem.createSubTree(m_productionSize);
			for (int i = 0; i < m_productionSize; i++)
				elem.addSubTree(i, elementFromProduction(i));
			return elem;
		}
		
		/// <summary>	Retrieves an element from the parse stack. </summary>
		/// <param name="i"> Index into the parse stack.
		/// </param>
		protected DdlParserStackElement elementFromProduction(int i)
		{
			return (DdlParserStackElement) base.elementFromProduction(i);
		}
		
		/// <summary> Determines if the file stream or the string stream is the lexer input
		/// and returns the current offset into the input stream depending on which
		/// one exist.
		/// </summary>
		protected long getStreamPos()
		{
			SSLexConsumer cons = m_lex.consumer();
			// Uses the stream position for file input and the character index for string input.
			if (cons is SSLexFileConsumer)
				return (((System.IO.Stream) ((SSLexFileConsumer) cons).m_fileStream).Position);
			else
				return ((SSLexStringConsumer) cons).m_index;
		}

		public const int TemplateParserYaccProdRITriggerTemplate1 = 1;
		public const int TemplateParserYaccProdRITriggerTemplateIslandList1 = 2;
		public const int TemplateParserYaccProdRITriggerTemplateIslandList2 = 3;
		public const int TemplateParserYaccProdRITriggerTemplateIslandText = 4;
		public const int TemplateParserYaccProdRITriggerTemplateIslandLit = 5;
		public const int TemplateParserYaccProdRITriggerTemplateIslandFunc = 6;
		public const int TemplateParserYaccProdRITriggerTemplateIslandDPcnt = 7;
		public const int TemplateParserYaccProdFunction = 8;
		public const int TemplateParserYaccProdParameters1 = 9;
		public const int TemplateParserYaccProdParameters2 = 10;
		public const int TemplateParserYaccProdParameterLit = 11;
		public const int TemplateParserYaccProdParameterFunc = 12;
		public const int TemplateParserYaccProdParameterStr = 13;
	}
}
