/*
 * Formats the Oracle DDL parser's diagnostics and end-of-run summaries and routes them onward,
 * keeping all state in static fields shared by every caller in the process. Each reporting method
 * loads a localized format string through the GUI resource loader and fills its positional
 * arguments. It then passes the text to parseError, which counts it and hands it to parseMessage.
 * parseMessage sends the text to the registered DdlParserInteraction in real mode, or to standard
 * output in test mode. The summary methods read the lexer and parser error counts from
 * ParserInfo.getParser() together with the local counter, and emit through parseMessage, so
 * summaries are never counted. IdentifyingString and the current object name are read when each
 * message is formatted, so they must already hold the current run's values.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	/// <summary>
	/// Summary description for Errors.
	/// </summary>
	internal class Errors
	{
		/// <summary>
		/// clear numOfParseErrorMessage = 0 at the begining of each running 
		/// </summary>
		internal static void clearNumOfParseErrorMessage()
		{
			// Only this method lowers the counter; without it, messages from an earlier run would
			// make reportRunningResults treat a clean run as failed.
			numOfParseErrorMessage = 0;
		}

		internal static void setparsingObjectNameString(string parsingObjectNameString)
		{
			// The outgoing name is saved before it is overwritten, so
			// ReFromDbParsingObjectNameString always returns the name that was current before the
			// latest call; for example, setting A then B leaves A there and B as the current name.
			Errors.reFromDBParsingObjectNameString = Errors.parsingObjectNameString;
			Errors.parsingObjectNameString = parsingObjectNameString;
		}
		/// <summary>
		/// A null result makes the formatting methods below choose the shorter message variants
		/// that omit the object name.
		/// </summary>
		internal static string getparsingObjectNameString()
		{
			return parsingObjectNameString;
		}

		/// <summary>
		/// Receives messages in real mode; while it is null, real-mode messages are dropped.
		/// </summary>
		internal static IDdlParserInteraction DdlParserInteraction
		{
			get{return ddlParserInteraction;}
			set{ddlParserInteraction=value;}
		}
		/// <summary>
		/// Always passed as argument {0} to every format string in this class, summaries included.
		/// </summary>
		internal static string IdentifyingString
		{
			get{return identifyingString;}
			set{identifyingString=value;}
		}
		internal static string ReFromDbParsingObjectNameString
		{
			get{return reFromDBParsingObjectNameString;}
		}

		/// <summary>
		/// Every diagnostic goes through here so that it is counted, and the count feeds the
		/// summaries. In test mode a newline is appended because parseMessage writes to the console
		/// with Write, which adds none.
		/// </summary>
		private static void parseError(string message)
		{
			numOfParseErrorMessage++;
			if(ParserInfo.ExecInTestMode)
				message+="\n";
			parseMessage(message);
		}

		internal static void parseMessage(string message)
		{
			// Real mode is checked first, so if both flags were set the message would go only to
			// the interaction; when neither is set, the message is discarded. Text passed directly
			// here, such as a summary, leaves the error counter unchanged.
			if(ParserInfo.ExecInRealMode)
			{
				if(DdlParserInteraction != null)
					DdlParserInteraction.parseError(message);
			}
			else if(ParserInfo.ExecInTestMode)
			{
				Console.Out.Write(message);									  
			}
		}

		/// <summary>
		/// Passes the caller's text through unformatted, with no identifying string, line or object
		/// name added, but the message still counts as an error.
		/// </summary>
		internal static void outputMessage0(string message)
		{
			parseError(message);
		}

		internal static void outputMessageNLine0(string message)
		{
			parseError(message);
		}

		/// <summary>
		/// The order of each object array must match the placeholders of the chosen localized
		/// string: {0} is the identifying string, {1} the message, and {2} the object name in the
		/// variant that has one.
		/// </summary>
		internal static void outputMessageNLine(string message)
		{
			com.rational.rose.dm.util.resources.ResourceLoader rsloader = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader();
			string parseErrorString;
			if(getparsingObjectNameString()!=null)
			{
				string parseErrorStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG1);
				
				parseErrorString = System.String.Format(parseErrorStringFormat,
					new object[]{IdentifyingString, 
									 message,  
									 getparsingObjectNameString()});
			}
			else
			{
				string parseErrorStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG2);
				parseErrorString = System.String.Format(parseErrorStringFormat,
					new object[]{IdentifyingString, 
									 message});

			}
			parseError(parseErrorString);
		}

		/// <summary>
		/// Works like the overload above but inserts the line number as {1}, which shifts the
		/// message to {2} and the object name to {3}.
		/// </summary>
		internal static void outputMessageNLine(int line,string message)
		{
			com.rational.rose.dm.util.resources.ResourceLoader rsloader = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader();
			string parseErrorString;
			if(getparsingObjectNameString()!=null)
			{
				string parseErrorStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG3);
                
				parseErrorString = System.String.Format(parseErrorStringFormat,
					new object[]{IdentifyingString, 
									 Convert.ToString(line),
									 message,  
									 getparsingObjectNameString()});
			}
			else
			{
				string parseErrorStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG4);
				parseErrorString = System.String.Format(parseErrorStringFormat,
					new object[]{IdentifyingString, 
									 Convert.ToString(line),
									 message});
			}
			parseError(parseErrorString);
		}

		/// <summary>
		/// Takes the line from the identifier's own LineNumber and the name from its text, so the
		/// caller passes no separate line argument.
		/// </summary>
		internal static void primaryKeyMissingForIndexOrganizedTable(Identifier id)
		{
			com.rational.rose.dm.util.resources.ResourceLoader rsloader = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader();
			string parseErrorString;
			if(getparsingObjectNameString()!=null)
			{
				string parseErrorStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG5);
				parseErrorString = System.String.Format(parseErrorStringFormat,
					new object[]{IdentifyingString, 
									 Convert.ToString(id.LineNumber),
									 id.ToString(),
									 getparsingObjectNameString()});
			}
			else
			{
				string parseErrorStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG6);
				parseErrorString = System.String.Format(parseErrorStringFormat,
					new object[]{IdentifyingString, 
									 Convert.ToString(id.LineNumber),
									 id.ToString()});
			}
			parseError(parseErrorString);
		}

		/// <summary>
		/// Unlike most reporters here, this has no object-name variant: the message is always built
		/// from the identifying string, the line and the qualified name, even while an object name
		/// is set.
		/// </summary>
		internal static void symbolHasBeenDefinedNLine(QualifiedIdentifier qId)
		{
			com.rational.rose.dm.util.resources.ResourceLoader rsloader = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader();
			string parseErrorStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG7);
			string parseErrorString = System.String.Format(parseErrorStringFormat,
				new object[]{IdentifyingString, 
								 Convert.ToString(qId.LineNumber),
								 qId.ToString()});
			parseError(parseErrorString);
		}

		/// <summary>
		/// Also uses a single format, with the same three arguments as symbolHasBeenDefinedNLine.
		/// </summary>
		internal static void symbolPkgSpecHasNotBeenDefinedNLine(QualifiedIdentifier qId)
		{	
			com.rational.rose.dm.util.resources.ResourceLoader rsloader = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader();
			string parseErrorStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG8);
			string parseErrorString = System.String.Format(parseErrorStringFormat,
				new object[]{IdentifyingString, 
								 Convert.ToString(qId.LineNumber),
								 qId.ToString()});
			parseError(parseErrorString);
		}

		/// <summary>
		/// Overloaded for plain and qualified identifiers, and each overload uses its own resource
		/// pair.
		/// </summary>
		internal static void symbolCanNotBeFoundNLine(Identifier id)
		{
			com.rational.rose.dm.util.resources.ResourceLoader rsloader = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader();
			string parseErrorString;
			if(getparsingObjectNameString()!=null)
			{
				string parseErrorStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG9);
                
				parseErrorString = System.String.Format(parseErrorStringFormat,
					new object[]{IdentifyingString, 
									 Convert.ToString(id.LineNumber),
									 id.ToString(), 
									 getparsingObjectNameString()});
			}
			else
			{
				string parseErrorStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG10);
				parseErrorString = System.String.Format(parseErrorStringFormat,
					new object[]{IdentifyingString, 
									 Convert.ToString(id.LineNumber),
									 id.ToString()});
			}
			parseError(parseErrorString);
		}

		internal static void symbolCanNotBeFoundNLine(QualifiedIdentifier qId)
		{
			com.rational.rose.dm.util.resources.ResourceLoader rsloader = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader();
			string parseErrorString;
			if(getparsingObjectNameString()!=null)
			{
				string parseErrorStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG11);
                
				parseErrorString = System.String.Format(parseErrorStringFormat,
					new object[]{IdentifyingString, 
									 Convert.ToString(qId.LineNumber),
									 qId.ToString(), 
									 getparsingObjectNameString()});
			}
			else
			{
				string parseErrorStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG12);
				parseErrorString = System.String.Format(parseErrorStringFormat,
					new object[]{IdentifyingString, 
									 Convert.ToString(qId.LineNumber),
									 qId.ToString()});
			}
			parseError(parseErrorString);
		}

		/// <summary>
		/// The caller supplies both the line and the descriptive text; the shape matches
		/// outputMessageNLine(int, string), but with its own resource pair.
		/// </summary>
		internal static void mismatchedSymbolType(int line, string message)
		{
			com.rational.rose.dm.util.resources.ResourceLoader rsloader = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader();
			string parseErrorString;
			if(getparsingObjectNameString()!=null)
			{
				string parseErrorStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG13);
				parseErrorString = System.String.Format(parseErrorStringFormat,
					new object[]{IdentifyingString, 
									 Convert.ToString(line),
									 message,  
									 getparsingObjectNameString()});
			}
			else
			{
				string parseErrorStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG14);
				parseErrorString = System.String.Format(parseErrorStringFormat,
					new object[]{IdentifyingString, 
									 Convert.ToString(line),
									 message});
			}
			parseError(parseErrorString);
		}

		/// <summary>
		/// The arguments run: identifying string, the token's start line, the expected keyword, the
		/// text actually found in the token, and then, when set, the object name.
		/// </summary>
		internal static void misSpellingKeyWords(Token token, string expectedKeyWord)
		{
			com.rational.rose.dm.util.resources.ResourceLoader rsloader = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader();
			string parseErrorString;
			if(getparsingObjectNameString()!=null)
			{
				string parseErrorStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG15);                
				parseErrorString = System.String.Format(parseErrorStringFormat,
					new object[]{IdentifyingString, 
									 Convert.ToString(token.beginLine),
									 expectedKeyWord, 
									 token.image,  
									 getparsingObjectNameString()});
			}
			else
			{
				string parseErrorStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG16);
				parseErrorString = System.String.Format(parseErrorStringFormat,
					new object[]{IdentifyingString, 
									 Convert.ToString(token.beginLine),
									 expectedKeyWord, 
									 token.image});
			}
			parseError(parseErrorString);
		}

		/// <summary>
		/// The column is argument {3}, after the token text at {2}; any rewording of the resource
		/// must keep that numbering.
		/// </summary>
		internal static void reportLexerErrorUnrecognizedToken(Token token)
		{
			com.rational.rose.dm.util.resources.ResourceLoader rsloader = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader();
			string parseErrorStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG17);
			string parseErrorString = System.String.Format(parseErrorStringFormat,
				new object[]{IdentifyingString, 
								 Convert.ToString(token.beginLine),
								 token.image, 
								 Convert.ToString(token.beginColumn)});
			
			parseError(parseErrorString);
		}

		/// <summary>
		/// Returns 0 only when a parser exists and neither it nor this class counted any errors; in
		/// that case a success message is emitted only when ParserInfo.ReFromScript is set. When
		/// errors exist, a summary is emitted and initErrorValue is returned unchanged. With no
		/// parser, nothing is emitted and initErrorValue + 1 is returned. With initErrorValue 5,
		/// for example, a clean run gives 0, a run with errors gives 5, and no parser gives 6.
		/// </summary>
		internal static int reportRunningResults(int initErrorValue)
		{
			com.rational.rose.dm.util.resources.ResourceLoader rsloader = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader();
			string parseMsgString;
			if(ParserInfo.getParser()!=null&&ParserInfo.getParser().NumOfLexerErrors==0 && ParserInfo.getParser().NumOfParserErrors==0
				&& numOfParseErrorMessage==0)
			{
				if(ParserInfo.ReFromScript)
				{
					string parseMsgStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG18);
					parseMsgString = System.String.Format(parseMsgStringFormat,
						new object[]{IdentifyingString});

					parseMessage(parseMsgString);
				}
				return 0;
			}
			else if(ParserInfo.getParser()!=null)
			{
				// These nested ifs have no braces, so each else binds to the nearest unmatched if.
				// Parser and lexer errors together give MSG22, parser errors alone give MSG20,
				// lexer errors alone give MSG21, and otherwise this class's own message counter is
				// summarized by MSG23.
				if(ParserInfo.getParser().NumOfParserErrors!=0 || ParserInfo.getParser().NumOfLexerErrors!=0)
					if(ParserInfo.getParser().NumOfParserErrors!=0)
						if(ParserInfo.getParser().NumOfLexerErrors!=0)
						{
						
							string parseMsgStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG22);
							
							// The "s" arguments pluralize the nouns in the resource text: a count
							// of 1 gets an empty suffix, and 2 or more gets "s".
							parseMsgString = System.String.Format(parseMsgStringFormat,
								new object[]{IdentifyingString, 
												 Convert.ToString(ParserInfo.getParser().NumOfParserErrors),
												 (ParserInfo.getParser().NumOfParserErrors==1)?"":"s",
												 Convert.ToString(ParserInfo.getParser().NumOfLexerErrors),
												 (ParserInfo.getParser().NumOfLexerErrors==1)?"":"s"});
						}
						else
						{
							string parseMsgStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG20);
							parseMsgString = System.String.Format(parseMsgStringFormat,
								new object[]{IdentifyingString, 
												 Convert.ToString(ParserInfo.getParser().NumOfParserErrors),
												 (ParserInfo.getParser().NumOfParserErrors==1)?"":"s"});
						}
					else
					{
						string parseMsgStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG21);
						parseMsgString = System.String.Format(parseMsgStringFormat,
							new object[]{IdentifyingString, 
											 Convert.ToString(ParserInfo.getParser().NumOfLexerErrors),
											 (ParserInfo.getParser().NumOfLexerErrors==1)?"":"s"});
					}
				else if(numOfParseErrorMessage!=0)
				{
					string parseMsgStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG23);
					parseMsgString = System.String.Format(parseMsgStringFormat,
						new object[]{IdentifyingString, 
										 Convert.ToString(numOfParseErrorMessage),
										 (numOfParseErrorMessage==1)?"":"s"});
				}
				else
				{
					string parseMsgStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG19);
					parseMsgString = System.String.Format(parseMsgStringFormat,
						new object[]{IdentifyingString});
				}
					
				
				// The summary goes through parseMessage rather than parseError, so it is not
				// itself counted as an error.
				parseMessage(parseMsgString);
				return initErrorValue;
			}
			// No parser instance exists, so no summary is emitted.
			return initErrorValue+1;
		}

		/// <summary>
		/// Used after an exception. Returns 0 for a clean run and 1 otherwise, and takes no caller
		/// error value. It builds the same summary as reportRunningResults, but it also emits MSG19
		/// when no parser exists and never emits a success message.
		/// </summary>
		internal static int queryRunningStatusAtException()
		{
			if(ParserInfo.getParser()!=null&&ParserInfo.getParser().NumOfLexerErrors==0 && ParserInfo.getParser().NumOfParserErrors==0
				&& numOfParseErrorMessage==0)
				return 0;
			else
			{
				string parseMsgString;
				com.rational.rose.dm.util.resources.ResourceLoader rsloader = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader();
				if(ParserInfo.getParser()!=null)
					if(ParserInfo.getParser().NumOfParserErrors!=0 || ParserInfo.getParser().NumOfLexerErrors!=0)
						if(ParserInfo.getParser().NumOfParserErrors!=0)
							if(ParserInfo.getParser().NumOfLexerErrors!=0)
							{
								string parseMsgStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG22);
							
								parseMsgString = System.String.Format(parseMsgStringFormat,
									new object[]{IdentifyingString, 
													 Convert.ToString(ParserInfo.getParser().NumOfParserErrors),
													 (ParserInfo.getParser().NumOfParserErrors==1)?"":"s",
													 Convert.ToString(ParserInfo.getParser().NumOfLexerErrors),
													 (ParserInfo.getParser().NumOfLexerErrors==1)?"":"s"});
							}
							else
							{
								string parseMsgStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG20);
								parseMsgString = System.String.Format(parseMsgStringFormat,
									new object[]{IdentifyingString, 
													 Convert.ToString(ParserInfo.getParser().NumOfParserErrors),
													 (ParserInfo.getParser().NumOfParserErrors==1)?"":"s"});
							}
						else
						{
							string parseMsgStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG21);
							parseMsgString = System.String.Format(parseMsgStringFormat,
								new object[]{IdentifyingString, 
												 Convert.ToString(ParserInfo.getParser().NumOfLexerErrors),
												 (ParserInfo.getParser().NumOfLexerErrors==1)?"":"s"});
						}
					else if(numOfParseErrorMessage!=0)
					{
						string parseMsgStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG23);
						parseMsgString = System.String.Format(parseMsgStringFormat,
							new object[]{IdentifyingString, 
											 Convert.ToString(numOfParseErrorMessage),
											 (numOfParseErrorMessage==1)?"":"s"});
					}
					else
					{
						string parseMsgStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG19);
						parseMsgString = System.String.Format(parseMsgStringFormat,
							new object[]{IdentifyingString});
					}
				else
				{
					// Reached only when ParserInfo.getParser() is null, so the summary carries no
					// counts.
					string parseMsgStringFormat = rsloader.queryString(LocalizedResourcesConsts_Fields.ORACLE_DDL_ERROR_MSG19);
					parseMsgString = System.String.Format(parseMsgStringFormat,
						new object[]{IdentifyingString});
				}
					
				
				parseMessage(parseMsgString);
				return 1;
			}
		}

		/// <summary>
		/// Counts the messages sent through parseError since the last clearNumOfParseErrorMessage
		/// call; being static, it is shared by all parser runs in the process.
		/// </summary>
		private static int numOfParseErrorMessage=0;
		private static string identifyingString;
		private static string parsingObjectNameString;
		private static IDdlParserInteraction ddlParserInteraction;
		/// <summary>
		/// Holds the object name that was current before the latest setparsingObjectNameString
		/// call; it stays null after the first call, because the current name starts as null.
		/// </summary>
		private static string reFromDBParsingObjectNameString=null;

		#region
		/// <summary>
		/// All members are static, so an instance carries no state.
		/// </summary>
		public Errors()
		{
		}
		#endregion
	}
}
