/*
 * Holds the numeric codes for the expression states and tokens of a SQL Server dialect, and maps
 * any token code back to readable text. The constructor forwards the SSLexTable and SSLexConsumer
 * it receives to DdlLexClass and adds nothing else. Everything else about how input is consumed is
 * inherited from DdlLexClass, apart from complete, which calls the base version but always answers
 * true. tokenToString reads no instance state. The write-only Parser property stores a
 * SqlServerYaccClass reference in mParser, and nothing here requires it to be set before the other
 * members are called.
 */
using com.rational.rose;


namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.sqlserver {
	//<<generated>>
	using SSVParseLib;

	//<<generated>>
	internal class SqlServerLexClass:DdlLexClass {

#region //<<generated expression constants>>

		/// <summary>
		/// Expression numbers run from 0 to 12 with no gaps, unlike the token codes below. Token
		/// codes start at 52, so an expression number and a token code never share a value.
		/// </summary>
		public const int SqlServerLexExprMain = 0;
		public const int SqlServerLexExprMLComment = 1;
		public const int SqlServerLexExprSLComment = 2;
		public const int SqlServerLexExprSQuote = 3;
		public const int SqlServerLexExprNSQuote = 4;
		public const int SqlServerLexExprDQuote = 5;
		/// <summary>
		/// Each quote kind has two expression numbers: 3 and 6 for single quotes, 4 and 7 for the
		/// N-prefixed form, 5 and 8 for double quotes. Code choosing between them compares the
		/// exact number, so the pairs are not interchangeable.
		/// </summary>
		public const int SqlServerLexExprSQuoteInProc = 6;
		public const int SqlServerLexExprNSQuoteInProc = 7;
		public const int SqlServerLexExprDQuoteInProc = 8;
		public const int SqlServerLexExprBracketedIdentifier = 9;
		public const int SqlServerLexExprBeginEndBlock = 10;
		/// <summary>
		/// FilterTillGO (11) and FilterTillGOSemicolon (12) are separate values, and neither is a
		/// flag combined with the other.
		/// </summary>
		public const int SqlServerLexExprFilterTillGO = 11;
		public const int SqlServerLexExprFilterTillGOSemicolon = 12;

#endregion

#region //<<generated tokens>>
		/// <summary>
		/// Token codes begin at 52 and are not contiguous. Each constant must match the literal
		/// case label for the same number in tokenToString, because that switch uses raw numbers
		/// rather than these names. Renumbering a constant without editing the switch makes
		/// tokenToString print another name, or 'Token Not Found', for it.
		/// </summary>
		public const int SqlServerLexTokenNAKEDIDENTIFIER = 52;
		public const int SqlServerLexTokenINTEGERCONST = 53;
		public const int SqlServerLexTokenREALCONST = 54;
		public const int SqlServerLexTokenMONEY_LITERAL = 55;
		public const int SqlServerLexTokenSYSTEMVAR = 56;
		public const int SqlServerLexTokenTEMPVAR = 57;
		public const int SqlServerLexTokenNOT_FOR_REPLICATION = 58;
		/// <summary>
		/// The begin codes (59, 60) and the part and end codes (103 to 106) for the same string
		/// kinds sit in separate ranges, so a range test over one block won't include the other.
		/// </summary>
		public const int SqlServerLexTokenSTRINGBEGIN = 59;
		public const int SqlServerLexTokenNSTRINGBEGIN = 60;
		/// <summary>
		/// Codes 61 and 62 are skipped; tokenToString(61) and tokenToString(62) fall through to the
		/// default and return 'Token Not Found'.
		/// </summary>
		public const int SqlServerLexTokenBEGIN = 63;
		public const int SqlServerLexTokenPRINT = 64;
		public const int SqlServerLexTokenSETUSER = 65;
		public const int SqlServerLexTokenGRANT = 66;
		public const int SqlServerLexToken_CREATE_DATABASE_ = 67;
		public const int SqlServerLexToken_DROP_DATABASE_ = 68;
		public const int SqlServerLexTokenREADONLY = 69;
		public const int SqlServerLexToken_ALTER_DATABASE_ = 70;
		/// <summary>
		/// Punctuation and operator codes run without gaps from 71 to 95. tokenToString returns the
		/// symbol itself for most of them, e.g. 71 gives '(' and 93 gives '&lt;&gt;', but returns a
		/// word for 76, 77 and 84.
		/// </summary>
		public const int SqlServerLexTokenLParen = 71;
		public const int SqlServerLexTokenRParen = 72;
		public const int SqlServerLexTokenSemicolon = 73;
		public const int SqlServerLexTokenDot = 74;
		public const int SqlServerLexTokenComma = 75;
		/// <summary>
		/// Positive (76) and Negative (77) are distinct from Plus (79) and Minus (80), so a
		/// comparison against SqlServerLexTokenPlus won't match a token reported as 76.
		/// </summary>
		public const int SqlServerLexTokenPositive = 76;
		public const int SqlServerLexTokenNegative = 77;
		public const int SqlServerLexTokenBitNot = 78;
		public const int SqlServerLexTokenPlus = 79;
		public const int SqlServerLexTokenMinus = 80;
		public const int SqlServerLexTokenMul = 81;
		public const int SqlServerLexTokenDiv = 82;
		public const int SqlServerLexTokenModulo = 83;
		/// <summary>
		/// Assign (84) and Eq (88) are separate codes; only 88 prints as '=' in tokenToString.
		/// </summary>
		public const int SqlServerLexTokenAssign = 84;
		public const int SqlServerLexTokenBitAnd = 85;
		public const int SqlServerLexTokenBitOr = 86;
		public const int SqlServerLexTokenBitXOr = 87;
		public const int SqlServerLexTokenEq = 88;
		public const int SqlServerLexTokenGt = 89;
		public const int SqlServerLexTokenLt = 90;
		public const int SqlServerLexTokenGe = 91;
		public const int SqlServerLexTokenLe = 92;
		public const int SqlServerLexTokenNe = 93;
		/// <summary>
		/// OldRight (94) and OldLeft (95) print as '=*' and '*=' respectively, not as their names.
		/// </summary>
		public const int SqlServerLexTokenOldRight = 94;
		public const int SqlServerLexTokenOldLeft = 95;
		
		/// <summary>
		/// Codes 96 to 102 are unassigned, so this block starts at 103; each of those seven values
		/// gives 'Token Not Found'.
		/// </summary>
		public const int SqlServerLexTokenSTRINGPART = 103;
		public const int SqlServerLexTokenSTRINGEND = 104;
		public const int SqlServerLexTokenNSTRINGPART = 105;
		public const int SqlServerLexTokenNSTRINGEND = 106;
		public const int SqlServerLexTokenQUOTEDIDENTIFIERPART = 107;
		/// <summary>
		/// Codes 108 to 116 are unassigned, leaving a gap between QUOTEDIDENTIFIERPART at 107 and
		/// BRACKETEDIDENTIFIERPART at 117.
		/// </summary>
		public const int SqlServerLexTokenBRACKETEDIDENTIFIERPART = 117;
		public const int SqlServerLexTokenBRACKETEDNAKEDIDENTIFIER = 118;
		/// <summary>
		/// Code 119 is unassigned. Codes 120 to 129 name multi-word phrases joined by underscores,
		/// and tokenToString returns the same underscored text, e.g. 126 gives
		/// '_NATIONAL_CHAR_VARYING_'.
		/// </summary>
		public const int SqlServerLexToken_CURSOR_VARYING = 120;
		public const int SqlServerLexToken_DOUBLE_PRECISION_ = 121;
		public const int SqlServerLexToken_CHAR_VARYING_ = 122;
		public const int SqlServerLexToken_CHARACTER_VARYING_ = 123;
		public const int SqlServerLexToken_NATIONAL_CHAR_ = 124;
		public const int SqlServerLexToken_NATIONAL_CHARACTER_ = 125;
		public const int SqlServerLexToken_NATIONAL_CHAR_VARYING_ = 126;
		public const int SqlServerLexToken_NATIONAL_CHARACTER_VARYING_ = 127;
		public const int SqlServerLexToken_NATIONAL_TEXT_ = 128;
		public const int SqlServerLexToken_BINARY_VARYING_ = 129;
		public const int SqlServerLexTokenBEGINENDBLOCKPART = 130;
		/// <summary>
		/// Codes 131 and 132 are unassigned, and so are 136 to 141 after BEGINNING; END, GO and
		/// BEGINNING take 133, 134 and 135.
		/// </summary>
		public const int SqlServerLexTokenEND = 133;
		public const int SqlServerLexTokenGO = 134;
		public const int SqlServerLexTokenBEGINNING = 135;
		/// <summary>
		/// FILTERPART (142) and GOING (143) are followed by another gap at 144 and 145, before the
		/// keyword run begins.
		/// </summary>
		public const int SqlServerLexTokenFILTERPART = 142;
		public const int SqlServerLexTokenGOING = 143;
		/// <summary>
		/// From ACTION at 146 to WITH at 377, every value is assigned, one keyword per code, 232
		/// codes in all. The order is mostly alphabetical but not strictly: VIEW_METADATA sits at
		/// 208 and OUTER (295) precedes OUT (296). Don't infer a code from its alphabetical
		/// position.
		/// </summary>
		public const int SqlServerLexTokenACTION = 146;
		public const int SqlServerLexTokenADD = 147;
		public const int SqlServerLexTokenAFTER = 148;
		public const int SqlServerLexTokenALL = 149;
		public const int SqlServerLexTokenALTER = 150;
		public const int SqlServerLexTokenAND = 151;
		public const int SqlServerLexTokenANY = 152;
		public const int SqlServerLexTokenAPPEND = 153;
		public const int SqlServerLexTokenAS = 154;
		public const int SqlServerLexTokenASC = 155;
		public const int SqlServerLexTokenAVG = 156;
		public const int SqlServerLexTokenBETWEEN = 157;
		public const int SqlServerLexTokenBIGINT = 158;
		public const int SqlServerLexTokenBINARY = 159;
		public const int SqlServerLexTokenBIT = 160;
		public const int SqlServerLexTokenBROWSE = 161;
		public const int SqlServerLexTokenBY = 162;
		public const int SqlServerLexTokenCASCADE = 163;
		public const int SqlServerLexTokenCASE = 164;
		public const int SqlServerLexTokenCHAR = 165;
		public const int SqlServerLexTokenCHARACTER = 166;
		public const int SqlServerLexTokenCHECK = 167;
		public const int SqlServerLexTokenCHECKPOINT = 168;
		public const int SqlServerLexTokenCLUSTERED = 169;
		public const int SqlServerLexTokenCOLLATE = 170;
		public const int SqlServerLexTokenCOLUMN = 171;
		public const int SqlServerLexTokenCOMMIT = 172;
		public const int SqlServerLexTokenCOMPUTE = 173;
		public const int SqlServerLexTokenCONCAT = 174;
		public const int SqlServerLexTokenCONSTRAINT = 175;
		public const int SqlServerLexTokenCONTAINSTABLE = 176;
		public const int SqlServerLexTokenCONTINUE = 177;
		public const int SqlServerLexTokenCOUNT = 178;
		public const int SqlServerLexTokenCREATE = 179;
		public const int SqlServerLexTokenCROSS = 180;
		public const int SqlServerLexTokenCUBE = 181;
		public const int SqlServerLexTokenCURRENT = 182;
		public const int SqlServerLexTokenCURRENT_DATE = 183;
		public const int SqlServerLexTokenCURRENT_TIME = 184;
		public const int SqlServerLexTokenCURRENT_TIMESTAMP = 185;
		public const int SqlServerLexTokenCURRENT_USER = 186;
		public const int SqlServerLexTokenCURSOR = 187;
		public const int SqlServerLexTokenDATABASE = 188;
		public const int SqlServerLexTokenDATETIME = 189;
		public const int SqlServerLexTokenDBCC = 190;
		public const int SqlServerLexTokenDEALLOCATE = 191;
		/// <summary>
		/// Short and long spellings get their own codes: DEC 192 and DECIMAL 193, and likewise EXEC
		/// and EXECUTE 213 and 214, INT and INTEGER 248 and 250, PROC and PROCEDURE 307 and 308.
		/// Code that treats the two spellings alike must test both values.
		/// </summary>
		public const int SqlServerLexTokenDEC = 192;
		public const int SqlServerLexTokenDECIMAL = 193;
		public const int SqlServerLexTokenDECLARE = 194;
		public const int SqlServerLexTokenDEFAULT = 195;
		public const int SqlServerLexTokenDELETE = 196;
		public const int SqlServerLexTokenDESC = 197;
		public const int SqlServerLexTokenDISABLE = 198;
		public const int SqlServerLexTokenDISTINCT = 199;
		public const int SqlServerLexTokenDISTRIBUTED = 200;
		public const int SqlServerLexTokenDOUBLE = 201;
		public const int SqlServerLexTokenDROP = 202;
		public const int SqlServerLexTokenDROP_EXISTING = 203;
		public const int SqlServerLexTokenEACH = 204;
		public const int SqlServerLexTokenELSE = 205;
		public const int SqlServerLexTokenENABLE = 206;
		public const int SqlServerLexTokenENCRYPTION = 207;
		public const int SqlServerLexTokenVIEW_METADATA = 208;
		public const int SqlServerLexTokenERRLVL = 209;
		public const int SqlServerLexTokenERROREXIT = 210;
		public const int SqlServerLexTokenESCAPE = 211;
		public const int SqlServerLexTokenEXCEPT = 212;
		public const int SqlServerLexTokenEXEC = 213;
		public const int SqlServerLexTokenEXECUTE = 214;
		public const int SqlServerLexTokenEXISTS = 215;
		public const int SqlServerLexTokenEXIT = 216;
		public const int SqlServerLexTokenFAST = 217;
		public const int SqlServerLexTokenFASTFIRSTROW = 218;
		public const int SqlServerLexTokenFETCH = 219;
		public const int SqlServerLexTokenFILE = 220;
		public const int SqlServerLexTokenFILLFACTOR = 221;
		public const int SqlServerLexTokenFILEGROUP = 222;
		public const int SqlServerLexTokenFILEGROWTH = 223;
		public const int SqlServerLexTokenFLOAT = 224;
		public const int SqlServerLexTokenFLOPPY = 225;
		public const int SqlServerLexTokenFOR = 226;
		public const int SqlServerLexTokenFORCE = 227;
		public const int SqlServerLexTokenFOREIGN = 228;
		public const int SqlServerLexTokenFROM = 229;
		public const int SqlServerLexTokenFULL = 230;
		public const int SqlServerLexTokenFUNCTION = 231;
		public const int SqlServerLexTokenGETDATE = 232;
		public const int SqlServerLexTokenGROUP = 233;
		public const int SqlServerLexTokenHACK = 234;
		public const int SqlServerLexTokenHASH = 235;
		public const int SqlServerLexTokenHAVING = 236;
		public const int SqlServerLexTokenIDENTITY = 237;
		public const int SqlServerLexTokenIDENTITYCOL = 238;
		public const int SqlServerLexTokenIF = 239;
		public const int SqlServerLexTokenIGNORE_DUP_KEY = 240;
		public const int SqlServerLexTokenIGNORE_DUP_ROW = 241;
		public const int SqlServerLexTokenIMAGE = 242;
		public const int SqlServerLexTokenIN = 243;
		public const int SqlServerLexTokenINDEX = 244;
		public const int SqlServerLexTokenINNER = 245;
		public const int SqlServerLexTokenINSERT = 246;
		public const int SqlServerLexTokenINSTEAD = 247;
		public const int SqlServerLexTokenINT = 248;
		public const int SqlServerLexTokenINTO = 249;
		public const int SqlServerLexTokenINTEGER = 250;
		public const int SqlServerLexTokenIS = 251;
		public const int SqlServerLexTokenJOIN = 252;
		public const int SqlServerLexTokenKB = 253;
		public const int SqlServerLexTokenKEEP = 254;
		public const int SqlServerLexTokenKEY = 255;
		public const int SqlServerLexTokenLEFT = 256;
		public const int SqlServerLexTokenLEVEL = 257;
		public const int SqlServerLexTokenLIKE = 258;
		public const int SqlServerLexTokenLOG = 259;
		public const int SqlServerLexTokenLOOP = 260;
		public const int SqlServerLexTokenMATCH = 261;
		public const int SqlServerLexTokenMAX = 262;
		public const int SqlServerLexTokenMAXDUP = 263;
		public const int SqlServerLexTokenMAXDOP = 264;
		public const int SqlServerLexTokenMAXSIZE = 265;
		public const int SqlServerLexTokenMB = 266;
		public const int SqlServerLexTokenMERGE = 267;
		public const int SqlServerLexTokenMODE = 268;
		public const int SqlServerLexTokenMIN = 269;
		public const int SqlServerLexTokenMODIFY = 270;
		public const int SqlServerLexTokenMONEY = 271;
		public const int SqlServerLexTokenNAME = 272;
		public const int SqlServerLexTokenNATIONAL = 273;
		public const int SqlServerLexTokenNATURAL = 274;
		public const int SqlServerLexTokenNCHAR = 275;
		public const int SqlServerLexTokenNEW = 276;
		public const int SqlServerLexTokenNEW_TABLE = 277;
		public const int SqlServerLexTokenNO = 278;
		public const int SqlServerLexTokenNOCHECK = 279;
		public const int SqlServerLexTokenNOLOCK = 280;
		public const int SqlServerLexTokenNONCLUSTERED = 281;
		public const int SqlServerLexTokenNOT = 282;
		public const int SqlServerLexTokenNTEXT = 283;
		public const int SqlServerLexTokenNULL = 284;
		public const int SqlServerLexTokenNUMERIC = 285;
		public const int SqlServerLexTokenNVARCHAR = 286;
		public const int SqlServerLexTokenOF = 287;
		public const int SqlServerLexTokenOFF = 288;
		public const int SqlServerLexTokenOLD = 289;
		public const int SqlServerLexTokenOLD_TABLE = 290;
		public const int SqlServerLexTokenON = 291;
		public const int SqlServerLexTokenOPTION = 292;
		public const int SqlServerLexTokenOR = 293;
		public const int SqlServerLexTokenORDER = 294;
		public const int SqlServerLexTokenOUTER = 295;
		public const int SqlServerLexTokenOUT = 296;
		public const int SqlServerLexTokenOUTPUT = 297;
		public const int SqlServerLexTokenOVERLAPS = 298;
		public const int SqlServerLexTokenPAD_INDEX = 299;
		public const int SqlServerLexTokenPARTIAL = 300;
		public const int SqlServerLexTokenPAGLOCK = 301;
		public const int SqlServerLexTokenPERCENT = 302;
		public const int SqlServerLexTokenPLAN = 303;
		public const int SqlServerLexTokenPRECISION = 304;
		public const int SqlServerLexTokenPREPARE = 305;
		public const int SqlServerLexTokenPRIMARY = 306;
		public const int SqlServerLexTokenPROC = 307;
		public const int SqlServerLexTokenPROCEDURE = 308;
		public const int SqlServerLexTokenQUOTED_IDENTIFIER = 309;
		public const int SqlServerLexTokenREADCOMMITTED = 310;
		public const int SqlServerLexTokenREADPAST = 311;
		public const int SqlServerLexTokenREADUNCOMMITTED = 312;
		public const int SqlServerLexTokenREADWRITE = 313;
		public const int SqlServerLexTokenREAL = 314;
		public const int SqlServerLexTokenRECOMPILE = 315;
		public const int SqlServerLexTokenREFERENCES = 316;
		public const int SqlServerLexTokenREFERENCING = 317;
		public const int SqlServerLexTokenREMOTE = 318;
		public const int SqlServerLexTokenREMOVE = 319;
		public const int SqlServerLexTokenREPEATABLEREAD = 320;
		public const int SqlServerLexTokenREPLICATION = 321;
		public const int SqlServerLexTokenRETURNS = 322;
		public const int SqlServerLexTokenRIGHT = 323;
		public const int SqlServerLexTokenROBUST = 324;
		public const int SqlServerLexTokenROLLUP = 325;
		public const int SqlServerLexTokenROW = 326;
		public const int SqlServerLexTokenROWGUIDCOL = 327;
		public const int SqlServerLexTokenROWLOCK = 328;
		public const int SqlServerLexTokenRULE = 329;
		public const int SqlServerLexTokenSCHEMABINDING = 330;
		public const int SqlServerLexTokenSELECT = 331;
		public const int SqlServerLexTokenSESSION_USER = 332;
		public const int SqlServerLexTokenSET = 333;
		public const int SqlServerLexTokenSIZE = 334;
		public const int SqlServerLexTokenSMALLDATETIME = 335;
		public const int SqlServerLexTokenSMALLINT = 336;
		public const int SqlServerLexTokenSMALLMONEY = 337;
		public const int SqlServerLexTokenSOME = 338;
		public const int SqlServerLexTokenSTATEMENT = 339;
		/// <summary>
		/// STATISTIC_NORECOMPUTE (340) and STATISTICS_NORECOMPUTE (341) differ by one letter and
		/// are two distinct codes, each printed with its own spelling.
		/// </summary>
		public const int SqlServerLexTokenSTATISTIC_NORECOMPUTE = 340;
		public const int SqlServerLexTokenSTATISTICS_NORECOMPUTE = 341;
		public const int SqlServerLexTokenSTDEV = 342;
		public const int SqlServerLexTokenSTDEVP = 343;
		public const int SqlServerLexTokenSUM = 344;
		public const int SqlServerLexTokenSYNONYM = 345;
		public const int SqlServerLexTokenSYSTEM_USER = 346;
		public const int SqlServerLexTokenTABLE = 347;
		public const int SqlServerLexTokenTABLOCK = 348;
		public const int SqlServerLexTokenTABLOCKX = 349;
		public const int SqlServerLexTokenTEXT = 350;
		public const int SqlServerLexTokenTEXTIMAGE_ON = 351;
		public const int SqlServerLexTokenTHEN = 352;
		public const int SqlServerLexTokenTIES = 353;
		public const int SqlServerLexTokenTIMESTAMP = 354;
		public const int SqlServerLexTokenTINYINT = 355;
		public const int SqlServerLexTokenTO = 356;
		public const int SqlServerLexTokenTOP = 357;
		public const int SqlServerLexTokenTRIGGER = 358;
		public const int SqlServerLexTokenUNION = 359;
		public const int SqlServerLexTokenUNIQUE = 360;
		public const int SqlServerLexTokenUNIQUEIDENTIFIER = 361;
		public const int SqlServerLexTokenUNLIMITED = 362;
		public const int SqlServerLexTokenUPDATE = 363;
		public const int SqlServerLexTokenUPDLOCK = 364;
		public const int SqlServerLexTokenUSE = 365;
		public const int SqlServerLexTokenUSER = 366;
		public const int SqlServerLexTokenUSER_NAME = 367;
		public const int SqlServerLexTokenVALUES = 368;
		public const int SqlServerLexTokenVAR = 369;
		public const int SqlServerLexTokenVARBINARY = 370;
		public const int SqlServerLexTokenVARCHAR = 371;
		public const int SqlServerLexTokenVARP = 372;
		public const int SqlServerLexTokenVARYING = 373;
		public const int SqlServerLexTokenVIEW = 374;
		public const int SqlServerLexTokenWHEN = 375;
		public const int SqlServerLexTokenWHERE = 376;
		/// <summary>
		/// WITH at 377 is the highest code defined here, so tokenToString returns 'Token Not Found'
		/// for 378 and every larger value.
		/// </summary>
		public const int SqlServerLexTokenWITH = 377;

#endregion

		/// <summary>
		/// Set only through the Parser property. Nothing in the constructor assigns it, so it holds
		/// null until that setter runs.
		/// </summary>
		private SqlServerYaccClass mParser;

		/// <summary>
		/// Passes the table and consumer straight to DdlLexClass and does nothing more; mParser
		/// stays null until Parser is assigned.
		/// </summary>
		public SqlServerLexClass(SSLexTable q_table, SSLexConsumer q_consumer):base(q_table, q_consumer) {}


		//<<generated>>
		public string tokenToString(int q_token) {
			// Every branch of the switch, default included, assigns this variable, which satisfies
			// definite assignment and leaves a single return at the end.
			string retVal;
			// Maps a token code to text by exact match on literal case labels. Named tokens give
			// their name, most punctuation gives its symbol, and -2 and -1 give '%error' and
			// 'eof'. Anything else, including the gaps 61–62, 96–102, 108–116, 119, 131–132,
			// 136–141 and 144–145, gives 'Token Not Found'. No field is read, so this works
			// whether or not Parser has been set.
			switch (q_token) {
				// Trace: tokenToString(SqlServerLexTokenNAKEDIDENTIFIER) passes 52, matches this
				// label and returns 'NAKEDIDENTIFIER', the constant's name without its prefix.
				case 52:
					retVal ="NAKEDIDENTIFIER";
					break;
				case 53:
					retVal ="INTEGERCONST";
					break;
				case 54:
					retVal ="REALCONST";
					break;
				case 55:
					retVal ="MONEY_LITERAL";
					break;
				case 56:
					retVal ="SYSTEMVAR";
					break;
				case 57:
					retVal ="TEMPVAR";
					break;
				case 58:
					retVal ="NOT_FOR_REPLICATION";
					break;
				case 59:
					retVal ="STRINGBEGIN";
					break;
				case 60:
					retVal ="NSTRINGBEGIN";
					break;
				case 63:
					retVal ="BEGIN";
					break;
				case 64:
					retVal ="PRINT";
					break;
				case 65:
					retVal ="SETUSER";
					break;
				case 66:
					retVal ="GRANT";
					break;
				case 67:
					retVal ="_CREATE_DATABASE_";
					break;
				case 68:
					retVal ="_DROP_DATABASE_";
					break;
				case 69:
					retVal ="READONLY";
					break;
				case 70:
					retVal ="_ALTER_DATABASE_";
					break;
				// Codes 71 to 75 return the punctuation character itself rather than the
				// constant's suffix, so 72 gives ')' and not 'RParen'.
				case 71:
					retVal ="(";
					break;
				case 72:
					retVal =")";
					break;
				case 73:
					retVal =";";
					break;
				case 74:
					retVal =".";
					break;
				case 75:
					retVal =",";
					break;
				// Codes 76 and 77 return the words 'Positive' and 'Negative'; the single
				// characters '+' and '-' are returned only for 79 and 80.
				case 76:
					retVal ="Positive";
					break;
				case 77:
					retVal ="Negative";
					break;
				case 78:
					retVal ="~";
					break;
				case 79:
					retVal ="+";
					break;
				case 80:
					retVal ="-";
					break;
				case 81:
					retVal ="*";
					break;
				case 82:
					retVal ="/";
					break;
				case 83:
					retVal ="%";
					break;
				// Code 84 returns the word 'Assign', while '=' is returned only for code 88 below,
				// so the two never print alike.
				case 84:
					retVal ="Assign";
					break;
				case 85:
					retVal ="&";
					break;
				case 86:
					retVal ="|";
					break;
				case 87:
					retVal ="^";
					break;
				case 88:
					retVal ="=";
					break;
				case 89:
					retVal =">";
					break;
				case 90:
					retVal ="<";
					break;
				case 91:
					retVal =">=";
					break;
				case 92:
					retVal ="<=";
					break;
				case 93:
					retVal ="<>";
					break;
				// Codes 94 and 95 return the two-character operators rather than the names
				// OldRight and OldLeft used by their constants.
				case 94:
					retVal ="=*";
					break;
				case 95:
					retVal ="*=";
					break;
				case 103:
					retVal ="STRINGPART";
					break;
				case 104:
					retVal ="STRINGEND";
					break;
				case 105:
					retVal ="NSTRINGPART";
					break;
				case 106:
					retVal ="NSTRINGEND";
					break;
				case 107:
					retVal ="QUOTEDIDENTIFIERPART";
					break;
				case 117:
					retVal ="BRACKETEDIDENTIFIERPART";
					break;
				case 118:
					retVal ="BRACKETEDNAKEDIDENTIFIER";
					break;
				// Unlike 121 to 129, the text for 120 has a leading underscore and no trailing
				// one, matching its constant name _CURSOR_VARYING exactly.
				case 120:
					retVal ="_CURSOR_VARYING";
					break;
				case 121:
					retVal ="_DOUBLE_PRECISION_";
					break;
				case 122:
					retVal ="_CHAR_VARYING_";
					break;
				case 123:
					retVal ="_CHARACTER_VARYING_";
					break;
				case 124:
					retVal ="_NATIONAL_CHAR_";
					break;
				case 125:
					retVal ="_NATIONAL_CHARACTER_";
					break;
				case 126:
					retVal ="_NATIONAL_CHAR_VARYING_";
					break;
				case 127:
					retVal ="_NATIONAL_CHARACTER_VARYING_";
					break;
				case 128:
					retVal ="_NATIONAL_TEXT_";
					break;
				case 129:
					retVal ="_BINARY_VARYING_";
					break;
				case 130:
					retVal ="BEGINENDBLOCKPART";
					break;
				case 133:
					retVal ="END";
					break;
				case 134:
					retVal ="GO";
					break;
				case 135:
					retVal ="BEGINNING";
					break;
				case 142:
					retVal ="FILTERPART";
					break;
				case 143:
					retVal ="GOING";
					break;
				case 146:
					retVal ="ACTION";
					break;
				case 147:
					retVal ="ADD";
					break;
				case 148:
					retVal ="AFTER";
					break;
				case 149:
					retVal ="ALL";
					break;
				case 150:
					retVal ="ALTER";
					break;
				case 151:
					retVal ="AND";
					break;
				case 152:
					retVal ="ANY";
					break;
				case 153:
					retVal ="APPEND";
					break;
				case 154:
					retVal ="AS";
					break;
				case 155:
					retVal ="ASC";
					break;
				case 156:
					retVal ="AVG";
					break;
				case 157:
					retVal ="BETWEEN";
					break;
				case 158:
					retVal ="BIGINT";
					break;
				case 159:
					retVal ="BINARY";
					break;
				case 160:
					retVal ="BIT";
					break;
				case 161:
					retVal ="BROWSE";
					break;
				case 162:
					retVal ="BY";
					break;
				case 163:
					retVal ="CASCADE";
					break;
				case 164:
					retVal ="CASE";
					break;
				case 165:
					retVal ="CHAR";
					break;
				case 166:
					retVal ="CHARACTER";
					break;
				case 167:
					retVal ="CHECK";
					break;
				case 168:
					retVal ="CHECKPOINT";
					break;
				case 169:
					retVal ="CLUSTERED";
					break;
				case 170:
					retVal ="COLLATE";
					break;
				case 171:
					retVal ="COLUMN";
					break;
				case 172:
					retVal ="COMMIT";
					break;
				case 173:
					retVal ="COMPUTE";
					break;
				case 174:
					retVal ="CONCAT";
					break;
				case 175:
					retVal ="CONSTRAINT";
					break;
				case 176:
					retVal ="CONTAINSTABLE";
					break;
				case 177:
					retVal ="CONTINUE";
					break;
				case 178:
					retVal ="COUNT";
					break;
				case 179:
					retVal ="CREATE";
					break;
				case 180:
					retVal ="CROSS";
					break;
				case 181:
					retVal ="CUBE";
					break;
				case 182:
					retVal ="CURRENT";
					break;
				case 183:
					retVal ="CURRENT_DATE";
					break;
				case 184:
					retVal ="CURRENT_TIME";
					break;
				case 185:
					retVal ="CURRENT_TIMESTAMP";
					break;
				case 186:
					retVal ="CURRENT_USER";
					break;
				case 187:
					retVal ="CURSOR";
					break;
				case 188:
					retVal ="DATABASE";
					break;
				case 189:
					retVal ="DATETIME";
					break;
				case 190:
					retVal ="DBCC";
					break;
				case 191:
					retVal ="DEALLOCATE";
					break;
				case 192:
					retVal ="DEC";
					break;
				case 193:
					retVal ="DECIMAL";
					break;
				case 194:
					retVal ="DECLARE";
					break;
				case 195:
					retVal ="DEFAULT";
					break;
				case 196:
					retVal ="DELETE";
					break;
				case 197:
					retVal ="DESC";
					break;
				case 198:
					retVal ="DISABLE";
					break;
				case 199:
					retVal ="DISTINCT";
					break;
				case 200:
					retVal ="DISTRIBUTED";
					break;
				case 201:
					retVal ="DOUBLE";
					break;
				case 202:
					retVal ="DROP";
					break;
				case 203:
					retVal ="DROP_EXISTING";
					break;
				case 204:
					retVal ="EACH";
					break;
				case 205:
					retVal ="ELSE";
					break;
				case 206:
					retVal ="ENABLE";
					break;
				case 207:
					retVal ="ENCRYPTION";
					break;
				case 208:
					retVal ="VIEW_METADATA";
					break;
				case 209:
					retVal ="ERRLVL";
					break;
				case 210:
					retVal ="ERROREXIT";
					break;
				case 211:
					retVal ="ESCAPE";
					break;
				case 212:
					retVal ="EXCEPT";
					break;
				case 213:
					retVal ="EXEC";
					break;
				case 214:
					retVal ="EXECUTE";
					break;
				case 215:
					retVal ="EXISTS";
					break;
				case 216:
					retVal ="EXIT";
					break;
				case 217:
					retVal ="FAST";
					break;
				case 218:
					retVal ="FASTFIRSTROW";
					break;
				case 219:
					retVal ="FETCH";
					break;
				case 220:
					retVal ="FILE";
					break;
				case 221:
					retVal ="FILLFACTOR";
					break;
				case 222:
					retVal ="FILEGROUP";
					break;
				case 223:
					retVal ="FILEGROWTH";
					break;
				case 224:
					retVal ="FLOAT";
					break;
				case 225:
					retVal ="FLOPPY";
					break;
				case 226:
					retVal ="FOR";
					break;
				case 227:
					retVal ="FORCE";
					break;
				case 228:
					retVal ="FOREIGN";
					break;
				case 229:
					retVal ="FROM";
					break;
				case 230:
					retVal ="FULL";
					break;
				case 231:
					retVal ="FUNCTION";
					break;
				case 232:
					retVal ="GETDATE";
					break;
				case 233:
					retVal ="GROUP";
					break;
				case 234:
					retVal ="HACK";
					break;
				case 235:
					retVal ="HASH";
					break;
				case 236:
					retVal ="HAVING";
					break;
				case 237:
					retVal ="IDENTITY";
					break;
				case 238:
					retVal ="IDENTITYCOL";
					break;
				case 239:
					retVal ="IF";
					break;
				case 240:
					retVal ="IGNORE_DUP_KEY";
					break;
				case 241:
					retVal ="IGNORE_DUP_ROW";
					break;
				case 242:
					retVal ="IMAGE";
					break;
				case 243:
					retVal ="IN";
					break;
				case 244:
					retVal ="INDEX";
					break;
				case 245:
					retVal ="INNER";
					break;
				case 246:
					retVal ="INSERT";
					break;
				case 247:
					retVal ="INSTEAD";
					break;
				case 248:
					retVal ="INT";
					break;
				case 249:
					retVal ="INTO";
					break;
				case 250:
					retVal ="INTEGER";
					break;
				case 251:
					retVal ="IS";
					break;
				case 252:
					retVal ="JOIN";
					break;
				case 253:
					retVal ="KB";
					break;
				case 254:
					retVal ="KEEP";
					break;
				case 255:
					retVal ="KEY";
					break;
				case 256:
					retVal ="LEFT";
					break;
				case 257:
					retVal ="LEVEL";
					break;
				case 258:
					retVal ="LIKE";
					break;
				case 259:
					retVal ="LOG";
					break;
				case 260:
					retVal ="LOOP";
					break;
				case 261:
					retVal ="MATCH";
					break;
				case 262:
					retVal ="MAX";
					break;
				case 263:
					retVal ="MAXDUP";
					break;
				case 264:
					retVal ="MAXDOP";
					break;
				case 265:
					retVal ="MAXSIZE";
					break;
				case 266:
					retVal ="MB";
					break;
				case 267:
					retVal ="MERGE";
					break;
				case 268:
					retVal ="MODE";
					break;
				case 269:
					retVal ="MIN";
					break;
				case 270:
					retVal ="MODIFY";
					break;
				case 271:
					retVal ="MONEY";
					break;
				case 272:
					retVal ="NAME";
					break;
				case 273:
					retVal ="NATIONAL";
					break;
				case 274:
					retVal ="NATURAL";
					break;
				case 275:
					retVal ="NCHAR";
					break;
				case 276:
					retVal ="NEW";
					break;
				case 277:
					retVal ="NEW_TABLE";
					break;
				case 278:
					retVal ="NO";
					break;
				case 279:
					retVal ="NOCHECK";
					break;
				case 280:
					retVal ="NOLOCK";
					break;
				case 281:
					retVal ="NONCLUSTERED";
					break;
				case 282:
					retVal ="NOT";
					break;
				case 283:
					retVal ="NTEXT";
					break;
				case 284:
					retVal ="NULL";
					break;
				case 285:
					retVal ="NUMERIC";
					break;
				case 286:
					retVal ="NVARCHAR";
					break;
				case 287:
					retVal ="OF";
					break;
				case 288:
					retVal ="OFF";
					break;
				case 289:
					retVal ="OLD";
					break;
				case 290:
					retVal ="OLD_TABLE";
					break;
				case 291:
					retVal ="ON";
					break;
				case 292:
					retVal ="OPTION";
					break;
				case 293:
					retVal ="OR";
					break;
				case 294:
					retVal ="ORDER";
					break;
				case 295:
					retVal ="OUTER";
					break;
				case 296:
					retVal ="OUT";
					break;
				case 297:
					retVal ="OUTPUT";
					break;
				case 298:
					retVal ="OVERLAPS";
					break;
				case 299:
					retVal ="PAD_INDEX";
					break;
				case 300:
					retVal ="PARTIAL";
					break;
				case 301:
					retVal ="PAGLOCK";
					break;
				case 302:
					retVal ="PERCENT";
					break;
				case 303:
					retVal ="PLAN";
					break;
				case 304:
					retVal ="PRECISION";
					break;
				case 305:
					retVal ="PREPARE";
					break;
				case 306:
					retVal ="PRIMARY";
					break;
				case 307:
					retVal ="PROC";
					break;
				case 308:
					retVal ="PROCEDURE";
					break;
				case 309:
					retVal ="QUOTED_IDENTIFIER";
					break;
				case 310:
					retVal ="READCOMMITTED";
					break;
				case 311:
					retVal ="READPAST";
					break;
				case 312:
					retVal ="READUNCOMMITTED";
					break;
				case 313:
					retVal ="READWRITE";
					break;
				case 314:
					retVal ="REAL";
					break;
				case 315:
					retVal ="RECOMPILE";
					break;
				case 316:
					retVal ="REFERENCES";
					break;
				case 317:
					retVal ="REFERENCING";
					break;
				case 318:
					retVal ="REMOTE";
					break;
				case 319:
					retVal ="REMOVE";
					break;
				case 320:
					retVal ="REPEATABLEREAD";
					break;
				case 321:
					retVal ="REPLICATION";
					break;
				case 322:
					retVal ="RETURNS";
					break;
				case 323:
					retVal ="RIGHT";
					break;
				case 324:
					retVal ="ROBUST";
					break;
				case 325:
					retVal ="ROLLUP";
					break;
				case 326:
					retVal ="ROW";
					break;
				case 327:
					retVal ="ROWGUIDCOL";
					break;
				case 328:
					retVal ="ROWLOCK";
					break;
				case 329:
					retVal ="RULE";
					break;
				case 330:
					retVal ="SCHEMABINDING";
					break;
				case 331:
					retVal ="SELECT";
					break;
				case 332:
					retVal ="SESSION_USER";
					break;
				case 333:
					retVal ="SET";
					break;
				case 334:
					retVal ="SIZE";
					break;
				case 335:
					retVal ="SMALLDATETIME";
					break;
				case 336:
					retVal ="SMALLINT";
					break;
				case 337:
					retVal ="SMALLMONEY";
					break;
				case 338:
					retVal ="SOME";
					break;
				case 339:
					retVal ="STATEMENT";
					break;
				case 340:
					retVal ="STATISTIC_NORECOMPUTE";
					break;
				case 341:
					retVal ="STATISTICS_NORECOMPUTE";
					break;
				case 342:
					retVal ="STDEV";
					break;
				case 343:
					retVal ="STDEVP";
					break;
				case 344:
					retVal ="SUM";
					break;
				case 345:
					retVal ="SYNONYM";
					break;
				case 346:
					retVal ="SYSTEM_USER";
					break;
				case 347:
					retVal ="TABLE";
					break;
				case 348:
					retVal ="TABLOCK";
					break;
				case 349:
					retVal ="TABLOCKX";
					break;
				case 350:
					retVal ="TEXT";
					break;
				case 351:
					retVal ="TEXTIMAGE_ON";
					break;
				case 352:
					retVal ="THEN";
					break;
				case 353:
					retVal ="TIES";
					break;
				case 354:
					retVal ="TIMESTAMP";
					break;
				case 355:
					retVal ="TINYINT";
					break;
				case 356:
					retVal ="TO";
					break;
				case 357:
					retVal ="TOP";
					break;
				case 358:
					retVal ="TRIGGER";
					break;
				case 359:
					retVal ="UNION";
					break;
				case 360:
					retVal ="UNIQUE";
					break;
				case 361:
					retVal ="UNIQUEIDENTIFIER";
					break;
				case 362:
					retVal ="UNLIMITED";
					break;
				case 363:
					retVal ="UPDATE";
					break;
				case 364:
					retVal ="UPDLOCK";
					break;
				case 365:
					retVal ="USE";
					break;
				case 366:
					retVal ="USER";
					break;
				case 367:
					retVal ="USER_NAME";
					break;
				case 368:
					retVal ="VALUES";
					break;
				case 369:
					retVal ="VAR";
					break;
				case 370:
					retVal ="VARBINARY";
					break;
				case 371:
					retVal ="VARCHAR";
					break;
				case 372:
					retVal ="VARP";
					break;
				case 373:
					retVal ="VARYING";
					break;
				case 374:
					retVal ="VIEW";
					break;
				case 375:
					retVal ="WHEN";
					break;
				case 376:
					retVal ="WHERE";
					break;
				case 377:
					retVal ="WITH";
					break;
				// Negative codes are handled too: -2 gives '%error' here and -1 gives 'eof' below.
				// No constant in this class holds either value.
				case -2:
					retVal ="%error";
					break;
				case -1:
					retVal ="eof";
					break;
				// Every unlisted value ends here; 0, 61, 100 and 378 all return 'Token Not Found'.
				// The method therefore never throws for any int and never returns null.
				default:
					retVal ="Token Not Found";
					break;
				}
			return retVal;
			}

		/// <summary>
		/// Hands the lexeme to the base implementation, discards whatever that call returns and
		/// always answers true. Any false the base produces is therefore not passed on to callers
		/// of this override.
		/// </summary>
		public override bool complete(SSVParseLib.SSLexLexeme aLexeme) {
			// Runs before the return, so the base class processes the lexeme first; if it throws,
			// the exception propagates and no result is returned.
			base.complete(aLexeme);
			return true;
		}

		/// <summary>
		/// Write-only: there is no getter, so outside code can attach a SqlServerYaccClass but
		/// cannot read it back through this property.
		/// </summary>
		public SqlServerYaccClass Parser {
			set {
				// Each assignment replaces the previous reference with no check; assigning null is
				// accepted and returns the field to its initial state.
				mParser = value;
			}
		}
	}
}
