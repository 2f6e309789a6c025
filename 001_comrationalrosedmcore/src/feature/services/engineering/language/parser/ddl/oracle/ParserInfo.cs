/*
 * Holds the Oracle DDL parser's shared state in static fields: the current From-clause stack, a
 * per-run database symbol table, the default database and a script flag. A save/restore scheme
 * lets parser runs nest. setParser pushes the current values onto parallel lists and installs
 * fresh ones, and removeParser pops them back. When the depth counter is zero, the getters return
 * null (true for ReFromScript). The class also builds a shared table of 85 built-in SQL functions,
 * hands out names from one counter, and has string helpers for quoted literals, line endings and
 * statement terminators.
 */
using System;
using System.Text;

using Procedure = com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle.Symbol.Procedure;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	
	/// <summary>
	/// Every member is static, so all callers in the process share one context and one nesting
	/// depth.
	/// </summary>
	internal class ParserInfo
	{
		internal const int INITIALVALUE_SHOWFIRSTFEW = 0;
		/// <summary>
		/// Values for executionMode, which starts at EXEC_MODE_REAL.
		/// </summary>
		internal const int EXEC_MODE_TEST = 0;
		internal const int EXEC_MODE_REAL = 1;

		/// <summary>
		/// Nesting depth, meaning the number of setParser calls not yet matched by removeParser.
		/// Every getter that checks it treats 0 as having no active parser.
		/// </summary>
		private static int size = 0;
		/// <summary>
		/// This is this namespace's Stack of SymbolTable.From entries, not
		/// System.Collections.Stack, which is not imported here.
		/// </summary>
		private static Stack stack = null;
		/// <summary>
		/// getParser and removeParser read and restore parser, while setParser writes its DdlParser
		/// argument to parser2.
		/// </summary>
		private static Oracl8SqlParser parser = null;
		private static DdlParser parser2 = null;
		private static Symbol.Database defaultDb = null;
		private static SymbolTable.Regular dbSymbolTable = null;
		private static bool reFromScript = true;

		/// <summary>
		/// Saved outer contexts, one list per field, each holding size-1 entries; index k holds the
		/// values that were current at depth k+1.
		/// </summary>
		private static System.Collections.ArrayList stackStack = new System.Collections.ArrayList(10);
		private static System.Collections.ArrayList parserStack = new System.Collections.ArrayList(10);
		private static System.Collections.ArrayList dbSymbolTableStack = new System.Collections.ArrayList(10);
		private static System.Collections.ArrayList defaultDbStack = new System.Collections.ArrayList(10);
		/// <summary>
		/// Fixed at 100 slots and written at index size-2, so at the 102nd nested setParser call
		/// the index reaches 100 and the write throws.
		/// </summary>
		private static bool[] reFromScriptStack = new bool[100];

		/// <summary>
		/// Single counter behind incSequence, tempString and generateSysCnQid; it is private and
		/// only incremented, so names built from it do not repeat within the process.
		/// </summary>
		private static int sequence = 0;
		/// <summary>
		/// Static initializers run in textual order, so sequence is already 0 here: the anonymous
		/// owner is named T0__ and the counter moves to 1. This field must stay above p000–p084,
		/// whose initializers read it; below them they would see null.
		/// </summary>
		private static SymbolTable.Regular standardSymbolTable = new SymbolTable.Regular(new Symbol.Anon(new Identifier(makeToken(tempString())), 1));
		
		/// <summary>
		/// With no active parser this getter also empties stackStack and forces size to 0 before
		/// returning null, so reading it has side effects.
		/// </summary>
		internal static Stack Stack
		{
			get
			{
				if (size > 0)
					return stack;
				else
				{
					stackStack.RemoveRange(0, stackStack.Count);
					stack = null;
					size = 0;
					return null;
				}
			}				
		}

		/// <summary>
		/// Same reset-at-zero pattern as Stack, clearing only dbSymbolTableStack. Methods below
		/// that go through this property need size &gt; 0, or they dereference null.
		/// </summary>
		internal static SymbolTable.Regular DbSymbolTable
		{
			get
			{
				if (size > 0)
					return dbSymbolTable;
				else
				{
					dbSymbolTableStack.RemoveRange(0, dbSymbolTableStack.Count);
					dbSymbolTable = null;
					size = 0;
					return null;
				}
			}			
		}

		/// <summary>
		/// The getter resets like Stack. The setter writes the field without checking size, so a
		/// value set while size is 0 is wiped by the next get.
		/// </summary>
		internal static Symbol.Database DefaultDb
		{
			get	
			{
				if (size > 0)
					return defaultDb;
				else
				{
					defaultDbStack.RemoveRange(0, defaultDbStack.Count);
					defaultDb = null;
					size = 0;
					return null;
				}
			}
			set
			{
				defaultDb = value;
			}			
		}

		/// <summary>
		/// With no active parser this reports true, the same value removeParser restores at depth
		/// 0.
		/// </summary>
		internal static bool  ReFromScript
		{
			get	
			{
				if (size > 0)
					return reFromScript;
				else
				{
					reFromScript = true;
					size = 0;
					return true;
				}
			}
			set
			{
				reFromScript = value;
			}			
		}

		/// <summary>
		/// One table shared by all nesting levels and never replaced; the static constructor fills
		/// it.
		/// </summary>
		internal static SymbolTable.Regular StandardSymbolTable
		{
			get	{ return standardSymbolTable; }
		}

		/// <summary>
		/// Built-in function symbols, each created with 1 as its last argument and registered in
		/// standardSymbolTable under its own identifier by the static constructor.
		/// </summary>
		private static Procedure p000 = new Procedure(standardSymbolTable, new Identifier(makeToken("ABS")), 1);
		private static Procedure p001 = new Procedure(standardSymbolTable, new Identifier(makeToken("ACOS")), 1);

		private static Procedure p002 = new Procedure(standardSymbolTable, new Identifier(makeToken("ASIN")), 1);
		private static Procedure p003 = new Procedure(standardSymbolTable, new Identifier(makeToken("ATAN")), 1);

		private static Procedure p004 = new Procedure(standardSymbolTable, new Identifier(makeToken("ATAN2")), 1);
		private static Procedure p005 = new Procedure(standardSymbolTable, new Identifier(makeToken("CEIL")), 1);

		private static Procedure p006 = new Procedure(standardSymbolTable, new Identifier(makeToken("COS")), 1);
		private static Procedure p007 = new Procedure(standardSymbolTable, new Identifier(makeToken("COSH")), 1);

		private static Procedure p008 = new Procedure(standardSymbolTable, new Identifier(makeToken("EXP")), 1);
		private static Procedure p009 = new Procedure(standardSymbolTable, new Identifier(makeToken("FLOOR")), 1);

		private static Procedure p010 = new Procedure(standardSymbolTable, new Identifier(makeToken("LN")), 1);
		private static Procedure p011 = new Procedure(standardSymbolTable, new Identifier(makeToken("LOG")), 1);

		private static Procedure p012 = new Procedure(standardSymbolTable, new Identifier(makeToken("MOD")), 1);
		private static Procedure p013 = new Procedure(standardSymbolTable, new Identifier(makeToken("POWER")), 1);

		private static Procedure p014 = new Procedure(standardSymbolTable, new Identifier(makeToken("ROUND")), 1);
		private static Procedure p015 = new Procedure(standardSymbolTable, new Identifier(makeToken("SIGN")), 1);

		private static Procedure p016 = new Procedure(standardSymbolTable, new Identifier(makeToken("SIN")), 1);
		private static Procedure p017 = new Procedure(standardSymbolTable, new Identifier(makeToken("SINH")), 1);

		private static Procedure p018 = new Procedure(standardSymbolTable, new Identifier(makeToken("SQRT")), 1);
		private static Procedure p019 = new Procedure(standardSymbolTable, new Identifier(makeToken("TAN")), 1);

		private static Procedure p020 = new Procedure(standardSymbolTable, new Identifier(makeToken("TANH")), 1);
		private static Procedure p021 = new Procedure(standardSymbolTable, new Identifier(makeToken("TRUNC")), 1);

		private static Procedure p022 = new Procedure(standardSymbolTable, new Identifier(makeToken("CHR")), 1);
		private static Procedure p023 = new Procedure(standardSymbolTable, new Identifier(makeToken("CONCAT")), 1);

		private static Procedure p024 = new Procedure(standardSymbolTable, new Identifier(makeToken("INITCAP")), 1);
		private static Procedure p025 = new Procedure(standardSymbolTable, new Identifier(makeToken("LOWER")), 1);

		private static Procedure p026 = new Procedure(standardSymbolTable, new Identifier(makeToken("LPAD")), 1);
		private static Procedure p027 = new Procedure(standardSymbolTable, new Identifier(makeToken("LTRIM")), 1);

		private static Procedure p028 = new Procedure(standardSymbolTable, new Identifier(makeToken("NLS_INITCAP")), 1);
		private static Procedure p029 = new Procedure(standardSymbolTable, new Identifier(makeToken("NLS_LOWER")), 1);

		private static Procedure p030 = new Procedure(standardSymbolTable, new Identifier(makeToken("NLS_UPPER")), 1);
		private static Procedure p031 = new Procedure(standardSymbolTable, new Identifier(makeToken("REPLACE")), 1);

		private static Procedure p032 = new Procedure(standardSymbolTable, new Identifier(makeToken("RPAD")), 1);
		private static Procedure p033 = new Procedure(standardSymbolTable, new Identifier(makeToken("RTRIM")), 1);

		private static Procedure p034 = new Procedure(standardSymbolTable, new Identifier(makeToken("SOUNDEX")), 1);
		private static Procedure p035 = new Procedure(standardSymbolTable, new Identifier(makeToken("SUBSTR")), 1);

		private static Procedure p036 = new Procedure(standardSymbolTable, new Identifier(makeToken("SUBSTRB")), 1);
		private static Procedure p037 = new Procedure(standardSymbolTable, new Identifier(makeToken("TRANSLATE")), 1);

		private static Procedure p038 = new Procedure(standardSymbolTable, new Identifier(makeToken("UPPER")), 1);
		private static Procedure p039 = new Procedure(standardSymbolTable, new Identifier(makeToken("ASCII")), 1);

		private static Procedure p040 = new Procedure(standardSymbolTable, new Identifier(makeToken("INSTR")), 1);
		private static Procedure p041 = new Procedure(standardSymbolTable, new Identifier(makeToken("INSTRB")), 1);

		private static Procedure p042 = new Procedure(standardSymbolTable, new Identifier(makeToken("LENGTH")), 1);
		private static Procedure p043 = new Procedure(standardSymbolTable, new Identifier(makeToken("LENGTHB")), 1);

		private static Procedure p044 = new Procedure(standardSymbolTable, new Identifier(makeToken("NLSSORT")), 1);
		private static Procedure p045 = new Procedure(standardSymbolTable, new Identifier(makeToken("ADD_MONTHS")), 1);

		private static Procedure p046 = new Procedure(standardSymbolTable, new Identifier(makeToken("LAST_DAY")), 1);
		private static Procedure p047 = new Procedure(standardSymbolTable, new Identifier(makeToken("MONTH_BETWEEN")), 1);

		private static Procedure p048 = new Procedure(standardSymbolTable, new Identifier(makeToken("NEW_TIME")), 1);
		private static Procedure p049 = new Procedure(standardSymbolTable, new Identifier(makeToken("NEXT_DAY")), 1);

		private static Procedure p050 = new Procedure(standardSymbolTable, new Identifier(makeToken("SYSDATE")), 1);
		private static Procedure p051 = new Procedure(standardSymbolTable, new Identifier(makeToken("CHARTOROWID")), 1);

		private static Procedure p052 = new Procedure(standardSymbolTable, new Identifier(makeToken("CONVERT")), 1);
		private static Procedure p053 = new Procedure(standardSymbolTable, new Identifier(makeToken("HEXTOROW")), 1);

		private static Procedure p054 = new Procedure(standardSymbolTable, new Identifier(makeToken("ROWTOHEX")), 1);
		private static Procedure p055 = new Procedure(standardSymbolTable, new Identifier(makeToken("ROWIDTOCHAR")), 1);

		private static Procedure p056 = new Procedure(standardSymbolTable, new Identifier(makeToken("TO_CHAR")), 1);
		private static Procedure p057 = new Procedure(standardSymbolTable, new Identifier(makeToken("TO_DATE")), 1);

		private static Procedure p058 = new Procedure(standardSymbolTable, new Identifier(makeToken("TO_MULTI_BYTE")), 1);
		private static Procedure p059 = new Procedure(standardSymbolTable, new Identifier(makeToken("TO_NUMBER")), 1);

		private static Procedure p060 = new Procedure(standardSymbolTable, new Identifier(makeToken("TO_SINGLE_BYTE")), 1);
		private static Procedure p061 = new Procedure(standardSymbolTable, new Identifier(makeToken("DUMP")), 1);

		private static Procedure p062 = new Procedure(standardSymbolTable, new Identifier(makeToken("EMPTY_BLOB")), 1);
		private static Procedure p063 = new Procedure(standardSymbolTable, new Identifier(makeToken("EMPTY_CLOB")), 1);

		private static Procedure p064 = new Procedure(standardSymbolTable, new Identifier(makeToken("BFILENAME")), 1);
		private static Procedure p065 = new Procedure(standardSymbolTable, new Identifier(makeToken("GREATEST")), 1);

		private static Procedure p066 = new Procedure(standardSymbolTable, new Identifier(makeToken("LEAST")), 1);
		private static Procedure p067 = new Procedure(standardSymbolTable, new Identifier(makeToken("NLS_CHARSET_DECL_LEN")), 1);

		private static Procedure p068 = new Procedure(standardSymbolTable, new Identifier(makeToken("NLS_CHARSET_ID")), 1);
		private static Procedure p069 = new Procedure(standardSymbolTable, new Identifier(makeToken("NLS_CHARSET_NAME")), 1);

		private static Procedure p070 = new Procedure(standardSymbolTable, new Identifier(makeToken("NVL")), 1);
		private static Procedure p071 = new Procedure(standardSymbolTable, new Identifier(makeToken("UID")), 1);

		private static Procedure p072 = new Procedure(standardSymbolTable, new Identifier(makeToken("USER")), 1);
		private static Procedure p073 = new Procedure(standardSymbolTable, new Identifier(makeToken("USERENV")), 1);

		private static Procedure p074 = new Procedure(standardSymbolTable, new Identifier(makeToken("VSIZE")), 1);
		private static Procedure p075 = new Procedure(standardSymbolTable, new Identifier(makeToken("DEREF")), 1);

		private static Procedure p076 = new Procedure(standardSymbolTable, new Identifier(makeToken("REFTOHEX")), 1);
		private static Procedure p077 = new Procedure(standardSymbolTable, new Identifier(makeToken("MAKE_REF")), 1);

		/// <summary>
		/// AVG through VARIANCE (p078–p084) are the only ones flagged as group functions.
		/// </summary>
		private static Procedure p078 = new Procedure(standardSymbolTable, new Identifier(makeToken("AVG")), 1);
		private static Procedure p079 = new Procedure(standardSymbolTable, new Identifier(makeToken("COUNT")), 1);
	
		private static Procedure p080 = new Procedure(standardSymbolTable, new Identifier(makeToken("MAX")), 1);
		private static Procedure p081 = new Procedure(standardSymbolTable, new Identifier(makeToken("MIN")), 1);

		private static Procedure p082 = new Procedure(standardSymbolTable, new Identifier(makeToken("STDDEV")), 1);
		private static Procedure p083 = new Procedure(standardSymbolTable, new Identifier(makeToken("SUM")), 1);
			
		private static Procedure p084 = new Procedure(standardSymbolTable, new Identifier(makeToken("VARIANCE")), 1);
		
		/// <summary>
		/// Shared buffers numbered 0 to 3; number 1, the view DDL statement buffer, gets
		/// TokenStringBuffer's special first-token handling.
		/// </summary>
		internal static TokenStringBuffer exprTokenStringBuffer = new TokenStringBuffer(0);

		internal static TokenStringBuffer viewDdlStmtTokenStringBuffer = new TokenStringBuffer(1);
		internal static TokenStringBuffer viewDdlStmtQueryStringBuffer = new TokenStringBuffer(2);

		internal static TokenStringBuffer storedProcedureParameterDefaultValueStringBuffer = new TokenStringBuffer(3);

		/// <summary>
		/// These view values are plain statics: setParser and removeParser neither save nor reset
		/// them, so a nested run sees and changes the outer run's values.
		/// </summary>
		private static bool iViewExistsInModel = false;
		private static Symbol.View viewSymbol = null;

		/// <summary>
		/// Runs after all static field initializers in the class, including those declared below
		/// it, so p000–p084 already exist. It flags the seven group functions, then registers all
		/// 85 procedures.
		/// </summary>
		static ParserInfo()
		{

			p078.setIsGroupFunction();
			p079.setIsGroupFunction();
			p080.setIsGroupFunction();
			p081.setIsGroupFunction();
			p082.setIsGroupFunction();
			p083.setIsGroupFunction();
			p084.setIsGroupFunction();
			
			standardSymbolTable.put(p000.Identifier, p000);
			standardSymbolTable.put(p001.Identifier, p001);
			standardSymbolTable.put(p002.Identifier, p002);
			standardSymbolTable.put(p003.Identifier, p003);
			standardSymbolTable.put(p004.Identifier, p004);
			standardSymbolTable.put(p005.Identifier, p005);
			standardSymbolTable.put(p006.Identifier, p006);
			standardSymbolTable.put(p007.Identifier, p007);
			standardSymbolTable.put(p008.Identifier, p008);
			standardSymbolTable.put(p009.Identifier, p009);
			standardSymbolTable.put(p010.Identifier, p010);
			standardSymbolTable.put(p011.Identifier, p011);
			standardSymbolTable.put(p012.Identifier, p012);
			standardSymbolTable.put(p013.Identifier, p013);
			standardSymbolTable.put(p014.Identifier, p014);
			standardSymbolTable.put(p015.Identifier, p015);
			standardSymbolTable.put(p016.Identifier, p016);
			standardSymbolTable.put(p017.Identifier, p017);
			standardSymbolTable.put(p018.Identifier, p018);
			standardSymbolTable.put(p019.Identifier, p019);
			standardSymbolTable.put(p020.Identifier, p020);
			standardSymbolTable.put(p021.Identifier, p021);
			standardSymbolTable.put(p022.Identifier, p022);
			standardSymbolTable.put(p023.Identifier, p023);
			standardSymbolTable.put(p024.Identifier, p024);
			standardSymbolTable.put(p025.Identifier, p025);
			standardSymbolTable.put(p026.Identifier, p026);
			standardSymbolTable.put(p027.Identifier, p027);
			standardSymbolTable.put(p028.Identifier, p028);
			standardSymbolTable.put(p029.Identifier, p029);
			standardSymbolTable.put(p030.Identifier, p030);
			standardSymbolTable.put(p031.Identifier, p031);
			standardSymbolTable.put(p032.Identifier, p032);
			standardSymbolTable.put(p033.Identifier, p033);
			standardSymbolTable.put(p034.Identifier, p034);
			standardSymbolTable.put(p035.Identifier, p035);
			standardSymbolTable.put(p036.Identifier, p036);
			standardSymbolTable.put(p037.Identifier, p037);
			standardSymbolTable.put(p038.Identifier, p038);
			standardSymbolTable.put(p039.Identifier, p039);

			standardSymbolTable.put(p040.Identifier, p040);
			standardSymbolTable.put(p041.Identifier, p041);
			standardSymbolTable.put(p042.Identifier, p042);
			standardSymbolTable.put(p043.Identifier, p043);
			standardSymbolTable.put(p044.Identifier, p044);
			standardSymbolTable.put(p045.Identifier, p045);
			standardSymbolTable.put(p046.Identifier, p046);
			standardSymbolTable.put(p047.Identifier, p047);
			standardSymbolTable.put(p048.Identifier, p048);
			standardSymbolTable.put(p049.Identifier, p049);
			standardSymbolTable.put(p050.Identifier, p050);
			standardSymbolTable.put(p051.Identifier, p051);
			standardSymbolTable.put(p052.Identifier, p052);
			standardSymbolTable.put(p053.Identifier, p053);
			standardSymbolTable.put(p054.Identifier, p054);
			standardSymbolTable.put(p055.Identifier, p055);
			standardSymbolTable.put(p056.Identifier, p056);
			standardSymbolTable.put(p057.Identifier, p057);
			standardSymbolTable.put(p058.Identifier, p058);
			standardSymbolTable.put(p059.Identifier, p059);
			standardSymbolTable.put(p060.Identifier, p060);
			standardSymbolTable.put(p061.Identifier, p061);
			standardSymbolTable.put(p062.Identifier, p062);
			standardSymbolTable.put(p063.Identifier, p063);
			standardSymbolTable.put(p064.Identifier, p064);
			standardSymbolTable.put(p065.Identifier, p065);
			standardSymbolTable.put(p066.Identifier, p066);
			standardSymbolTable.put(p067.Identifier, p067);
			standardSymbolTable.put(p068.Identifier, p068);
			standardSymbolTable.put(p069.Identifier, p069);
			standardSymbolTable.put(p070.Identifier, p070);
			standardSymbolTable.put(p071.Identifier, p071);
			standardSymbolTable.put(p072.Identifier, p072);
			standardSymbolTable.put(p073.Identifier, p073);
			standardSymbolTable.put(p074.Identifier, p074);
			standardSymbolTable.put(p075.Identifier, p075);
			standardSymbolTable.put(p076.Identifier, p076);
			standardSymbolTable.put(p077.Identifier, p077);
			standardSymbolTable.put(p078.Identifier, p078);
			standardSymbolTable.put(p079.Identifier, p079);
			standardSymbolTable.put(p080.Identifier, p080);
			standardSymbolTable.put(p081.Identifier, p081);
			standardSymbolTable.put(p082.Identifier, p082);
			standardSymbolTable.put(p083.Identifier, p083);
			standardSymbolTable.put(p084.Identifier, p084);
			
		}

		internal static bool IViewExistsInModel
		{
			get	{ return iViewExistsInModel; }		
			set	{ iViewExistsInModel = value; }		
		}

		internal static Symbol.View ViewSymbol
		{
			get { return viewSymbol; }
			set { viewSymbol = value; }
		}

		private static bool identifiersStampedWithSequenceNumbers = false;

		/// <summary>
		/// Returns the field only while size &gt; 0; at depth 0 it also empties parserStack and
		/// returns null.
		/// </summary>
		internal static Oracl8SqlParser getParser()
		{
			if (size > 0)
				return parser;
			else
			{
				parserStack.RemoveRange(0, parserStack.Count);
				parser = null;
				size = 0;
				return null;
			}
		}

		/// <summary>
		/// Opens a nested context. It increments size, saves the five current values when an outer
		/// context exists, then installs the caller's stack and flag, a fresh database table and no
		/// default database. Example: setParser(A, sA, true) sets size 1 and saves nothing;
		/// setParser(B, sB, false) sets size 2 and saves sA and true at index 0. Each call must be
		/// paired with removeParser.
		/// </summary>
		internal static void setParser(DdlParser parser, Stack stack, bool reFromScript)
		{
			size++;
			if (size > 1)
			{
				parserStack.Add(ParserInfo.parser);
				stackStack.Add(ParserInfo.stack);
				dbSymbolTableStack.Add(ParserInfo.dbSymbolTable);
				defaultDbStack.Add(ParserInfo.defaultDb);
				// size was already incremented, so the first save (size 2) lands in slot 0,
				// matching index 0 of the lists.
				reFromScriptStack[size-2] = ParserInfo.reFromScript;
			}
			parser2 = parser;
			ParserInfo.stack = stack;
			// Each level gets its own table, so databases added by makeDefaultDb stay visible only
			// until the matching removeParser. Building it also advances the sequence counter.
			dbSymbolTable = new SymbolTable.Regular(new Symbol.Anon(new Identifier(makeToken(tempString())), 1));
			defaultDb = null;
			ParserInfo.reFromScript = reFromScript;
		}

		/// <summary>
		/// Closes the innermost context. Continuing the setParser example, the first call drops
		/// size to 1 and restores sA and true from index 0, removing those entries. The second
		/// drops size to 0 and clears everything. Calls at depth 0 return without doing anything.
		/// </summary>
		public static void removeParser()
		{
			if (size == 0)
				return;
			size--;
			if (size > 0)
			{
				parser = (Oracl8SqlParser)parserStack[size-1];
				parserStack.RemoveAt(size-1);
				stack = (Stack)stackStack[size-1];
				stackStack.RemoveAt(size-1);
				dbSymbolTable = (SymbolTable.Regular)dbSymbolTableStack[size-1];
				dbSymbolTableStack.RemoveAt(size-1);
				defaultDb = (Symbol.Database)defaultDbStack[size-1];
				defaultDbStack.RemoveAt(size-1);
				reFromScript = reFromScriptStack[size-1];
			}
			else
			{
				parser = null;
				stack = null;
				dbSymbolTable = null;
				defaultDb = null;
				reFromScript = true;
				// At depth 0 the lists are emptied outright, so the next setParser starts from
				// empty lists.
				parserStack.RemoveRange(0, parserStack.Count);
				stackStack.RemoveRange(0, stackStack.Count);
				dbSymbolTableStack.RemoveRange(0, dbSymbolTableStack.Count);
				defaultDbStack.RemoveRange(0, defaultDbStack.Count);
			}
		}
		/// <summary>
		/// Post-increment returns the current value, then advances it, so the first call ever
		/// returns 0.
		/// </summary>
		internal static int incSequence()
		{
			return sequence++;
		}

		/// <summary>
		/// Example: with the counter at 7 this returns T7__ and leaves the counter at 8.
		/// </summary>
		internal static string tempString()
		{
			return "T" + incSequence() + "__";
		}

		/// <summary>
		/// Shares the counter with tempString, so right after T7__ the next result here is SYS_C8.
		/// </summary>
		internal static string generateSysCnQid()
		{
			return "SYS_C" + incSequence();
		}

		/// <summary>
		/// The parameter shadows the static size field; the token's image is its decimal text, so
		/// 42 becomes "42".
		/// </summary>
		internal static Token makeToken(int size)
		{
			Token toke = new Token();
			toke.image = "" + size;
			return toke;
		}

		internal static Token makeToken(string name)
		{
			return new Token(name);
		}

		/// <summary>
		/// Builds a new Identifier from the name and asks the current level's table. It needs size
		/// &gt; 0, since DbSymbolTable is null otherwise.
		/// </summary>
		internal static bool thereIsDatabaseByThisName(string dbIdentifierString)
		{
			return DbSymbolTable.containsKey(new Identifier(makeToken(dbIdentifierString)));
		}
		
		/// <summary>
		/// Three outcomes: a Database symbol is returned; a symbol of another kind prints a message
		/// and yields null; no symbol yields null silently. It has the same size &gt; 0
		/// precondition.
		/// </summary>
		internal static Symbol.Database getDatabaseSymbol(string dbIdentifierString)
		{
			object s = DbSymbolTable.get_Renamed(new Identifier(makeToken(dbIdentifierString)));
			if (s is Symbol.Database)
				return (Symbol.Database)s;
			else
			{
				if (s != null)
					Errors.outputMessageNLine("symbol found for " + dbIdentifierString + " is not a database identifier");
				return null;
			}
		}

		/// <summary>
		/// notice that this default db is added to the db symbol table
		/// </summary>
		internal static void makeDefaultDb(string dbIdentifierString, string schemaIdentifierString)
		{
			// Goes through the DefaultDb property, so with no active parser the getter on the next
			// line returns null. The new database replaces this level's default and gets USER_DATA
			// passed to initDbDefaults along with the schema name.
			DefaultDb = new Symbol.Database(new Identifier(makeToken(dbIdentifierString)), "", 1);
			DefaultDb.initDbDefaults(schemaIdentifierString, "USER_DATA");
			DbSymbolTable.put(DefaultDb.Identifier, DefaultDb);
		}
		
		/// <summary> returns the contents of the first quoted literal in the string, with each pair of
		/// consecutive single quotes '' reduced to a single quote '
		/// </summary>
		internal static string filterConsecutiveSingleQuotes(string oldString)
		{
			// Example: for x 'it''s' y the first loop stops just past the opening quote. The
			// second copies from there, turns the doubled quote into one and stops at the closing
			// quote, giving it's. With no quote at all, i ends at Length and the result is empty;
			// an unclosed literal returns everything after its opening quote.
			int i;
			StringBuilder newString = new StringBuilder();
			for (i = 0; i < oldString.Length; i++)
			{
				if (oldString[i] == '\'')
				{
					i++;
					break;
				}
			}
			for (int j = i; j < oldString.Length; j++)
			{
				if (oldString[j] != '\'')
					newString.Append(oldString[j]);
				else if (j + 1 < oldString.Length && oldString[j + 1] == '\'')
				{
					newString.Append(oldString[j]);
					j++;
				}
				else
				{
					break;
				}
			}
			return newString.ToString();
		}
		
		/*
		*    turn every '\n' into "\r\n"; existing "\r\n" pairs and lone '\r' are kept
		*/
		internal static string handleCRandLF(string oldString)
		{
			// Null passes through unchanged.
			if (oldString == null)
				return null;
			StringBuilder newString = new StringBuilder();
			for (int i = 0; i < oldString.Length; i++)
			{
				if (oldString[i] != '\r' && oldString[i] != '\n')
					newString.Append(oldString[i]);
				else if (oldString[i] == '\n')
				{
					newString.Append('\r');
					newString.Append('\n');
				}
				else if (i + 1 < oldString.Length && oldString[i + 1] == '\n')
				{
					newString.Append('\r');
					newString.Append('\n');
					// Skips the '\n' already written, so a CRLF pair comes out once rather than
					// doubled. Example: a\r\nb\nc becomes a\r\nb\r\nc.
					i++;
				}
				else
					newString.Append(oldString[i]);
			}
			return newString.ToString();
		}
		
		/// <summary> a new string with all trailing semicolons, slashes, blanks, tabs and line breaks
		/// removed; semicolons and slashes elsewhere in the string are not touched
		/// </summary>
		internal static string filterOffSemiColonOrSlash(string inputString)
		{
			// Empty input, or input made only of these characters, leaves lastCharIndex at -1, and
			// Substring(0, 0) returns an empty string. Example: DROP TABLE t;\n/ becomes DROP
			// TABLE t, and a/b/ becomes a/b. Null input throws.
			int lastCharIndex = inputString.Length - 1;
			for (; lastCharIndex >= 0; lastCharIndex--)
			{
				if (inputString[lastCharIndex] != ';' && inputString[lastCharIndex] != '/' && inputString[lastCharIndex] != ' ' && inputString[lastCharIndex] != '\t' && inputString[lastCharIndex] != '\n' && inputString[lastCharIndex] != '\r')
				{
					break;
				}
			}
			return inputString.Substring(0, lastCharIndex+1);
		}	

		/// <summary>
		/// Standalone flag set, cleared and read by these three methods; it is not saved or
		/// restored with the parser depth.
		/// </summary>
		internal static void setIdentifiersStampedWithSequenceNumbers()
		{
			identifiersStampedWithSequenceNumbers = true;
		}
		
		internal static void clearIdentifiersStampedWithSequenceNumbers()
		{
			identifiersStampedWithSequenceNumbers = false;
		}
		
		internal static bool isIdentifiersStampedWithSequenceNumbers()
		{
			return identifiersStampedWithSequenceNumbers;
		}

		/// <summary>
		/// Any value other than 0 or 1 written through ExecutionMode makes both ExecInTestMode and
		/// ExecInRealMode false.
		/// </summary>
		internal static int executionMode = ParserInfo.EXEC_MODE_REAL;

		internal static int ExecutionMode
		{
			set { executionMode = value; }
		}
		internal static bool ExecInTestMode
		{
			get { return ParserInfo.executionMode == EXEC_MODE_TEST; }
		}
		internal static bool ExecInRealMode
		{
			get { return ParserInfo.executionMode == EXEC_MODE_REAL; }
		}

		
	}
}
