/*
 * Builds, when the type is first used, a case-sensitive Hashtable that maps keyword, directive and
 * predefined-variable names to Symbol descriptors, plus an array of Variable objects for the
 * predefined names. The static constructor registers every entry through addSymbol. addSymbol also
 * appends a Variable whenever the new Symbol reports PredefinedVariable, so PredefinedVariables
 * must be allocated before the first such registration. GetSymbol reads the table and maps an
 * unregistered name starting with "#DEBUG" onto the #DEBUG entry. VariableIsModifiedByStatement
 * combines a keyword's ModifiesVarValues flag with per-keyword position rules to decide whether a
 * token position in a tokenized statement counts as modified.
 */
namespace SQRDebug
{
	using System;
	using System.Collections;

	/// <summary>
	/// All state is static and is filled once by the static constructor. Callers share one table
	/// and one predefined-variable array for the whole process.
	/// </summary>
	public class SymbolTable
	{
		/// <summary>
		/// Keys use default string equality, so lookups must match the upper-case spellings
		/// registered below exactly. The capacity of 1000 is only an initial size, and the
		/// Hashtable grows if more entries are added. readonly stops the field from being
		/// reassigned but not the table from being changed.
		/// </summary>
		public static readonly Hashtable Symbols= new Hashtable(1000);
		/// <summary>
		/// Assigned only in the static constructor, with one slot per name in preDefPosVar, filled
		/// by addSymbol in registration order. The elements themselves stay mutable.
		/// </summary>
		public static readonly Variable[] PredefinedVariables;
		/// <summary>
		/// Static field initializers (Symbols, iPredef) run before this body, so the table and
		/// counter are ready for the first addSymbol. Any exception here, such as a duplicate key,
		/// makes the whole type fail with TypeInitializationException.
		/// </summary>
		static SymbolTable()
		{				
			// Directive block: every entry shares one flag pattern and
			// TokenizerRule.CompilerGroup. Each gets its own Symbol instance, so changing one
			// entry never affects another.
			addSymbol("#DEBUG", new Symbol(true, false, false, false, false, false, false, TokenizerRule.CompilerGroup));				
			((Symbol) Symbols["#DEBUG"]).IsDEBUG= true;
			addSymbol("#DEFINE", new Symbol(true, false, false, false, false, false, false, TokenizerRule.CompilerGroup));				
			addSymbol("#ELSE", new Symbol(true, false, false, false, false, false, false, TokenizerRule.CompilerGroup));				
			addSymbol("#ENDIF", new Symbol(true, false, false, false, false, false, false, TokenizerRule.CompilerGroup));
			addSymbol("#END-IF", new Symbol(true, false, false, false, false, false, false, TokenizerRule.CompilerGroup));												 
			addSymbol("#IF", new Symbol(true, false, false, false, false, false, false, TokenizerRule.CompilerGroup));												 
			addSymbol("#IFDEF", new Symbol(true, false, false, false, false, false, false, TokenizerRule.CompilerGroup));												 
			addSymbol("#IFNDEF", new Symbol(true, false, false, false, false, false, false, TokenizerRule.CompilerGroup));
			addSymbol("#INCLUDE", new Symbol(true, false, false, false, false, false, false, TokenizerRule.CompilerGroup));
			// ASK uses the directives' CompilerGroup rule but differs from them in the second
			// flag.
			addSymbol("ASK", new Symbol(true, true, false, false, false, false, false, TokenizerRule.CompilerGroup));				
			// Statement block. The last constructor flag is true for exactly ADD, CALL, CONCAT,
			// DIVIDE, ENCODE, EXECUTE, EXTRACT, FIND, GET, INPUT, LET, LOOKUP, LOWERCASE, MOVE,
			// MULTIPLY, OPEN, READ, STRING, SUBTRACT, UNSTRING and UPPERCASE. All of these except
			// EXECUTE are the cases handled in VariableIsModifiedByStatement's switch.
			addSymbol("ADD", new Symbol(false, true, true, false, false, false, true, TokenizerRule.DefaultGroup));				
			addSymbol("ALTER-LOCALE", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));				
			addSymbol("ALTER-COLOR-MAP", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));									 
			addSymbol("ALTER-CONNECTION", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("ALTER-PRINTER", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));			
			addSymbol("ALTER-REPORT", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));										
			addSymbol("ARRAY-ADD", new Symbol(false, true, true, false, false, false, false, TokenizerRule.ArrayGroup));
			addSymbol("ARRAY-DIVIDE", new Symbol(false, true, true, false, false, false, false, TokenizerRule.ArrayGroup));
			addSymbol("ARRAY-MULTIPLY", new Symbol(false, true, true, false, false, false, false, TokenizerRule.ArrayGroup));									 
			addSymbol("ARRAY-SUBTRACT", new Symbol(false, true, true, false, false, false, false, TokenizerRule.ArrayGroup));																												 
			addSymbol("BEGIN-DOCUMENT", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("BEGIN-SELECT", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("BEGIN-SQL", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("BREAK", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));																												 
			addSymbol("CALL", new Symbol(false, true, true, false, false, false, true, TokenizerRule.DefaultGroup));
			addSymbol("CLOSE", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("COLUMNS", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("COMMIT", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("CONCAT", new Symbol(false, true, true, false, false, false, true, TokenizerRule.DefaultGroup));
			addSymbol("CONNECT", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("CLEAR-ARRAY", new Symbol(false, true, true, false, false, false, false, TokenizerRule.ArrayGroup));																	 
			addSymbol("CREATE-COLOR-PALETTE", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("DATE-TIME", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("DIVIDE", new Symbol(false, true, true, false, false, false, true, TokenizerRule.DefaultGroup));
			addSymbol("DO", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DoProcGroup));
			addSymbol("DISPLAY", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("ENCODE", new Symbol(false, true, true, false, false, false, true, TokenizerRule.DefaultGroup));
			addSymbol("EVALUATE", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("END-DOCUMENT", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("END-FOOTING", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("END-HEADING", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("END-PROCEDURE", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("END-PROGRAM", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("END-REPORT", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			// EXECUTE carries the same last-flag value as the switch's keywords, but it has no
			// case there, so VariableIsModifiedByStatement returns false for it through the
			// default branch.
			addSymbol("EXECUTE", new Symbol(false, true, true, false, false, false, true, TokenizerRule.ExecuteGroup));
			addSymbol("EXIT-SELECT", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("EXTRACT", new Symbol(false, true, true, false, false, false, true, TokenizerRule.DefaultGroup));
			addSymbol("FIND", new Symbol(false, true, true, false, false, false, true, TokenizerRule.DefaultGroup));
			addSymbol("GET", new Symbol(false, true, true, false, false, false, true, TokenizerRule.ArrayGroup));
			addSymbol("GET-COLOR", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));	
			addSymbol("GOTO", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			// The fifth flag is true for GRAPHIC, LAST-PAGE, NEW-PAGE, NEW-REPORT, NEXT-COLUMN,
			// NEXT-LISTING, PAGE-NUMBER, POSITION and the PRINT entries other than PRINT-DIRECT.
			// The NEW- and NEXT- entries among them use DefaultGroup rather than PrintGroup.
			addSymbol("GRAPHIC", new Symbol(false, true, true, false, true, false, false, TokenizerRule.PrintGroup));
			addSymbol("IF", new Symbol(false, true, true, false, false, false, false, TokenizerRule.LetGroup));
			addSymbol("INPUT", new Symbol(false, true, true, false, false, false, true, TokenizerRule.DefaultGroup));
			addSymbol("LAST-PAGE", new Symbol(false, true, true, false, true, false, false, TokenizerRule.PrintGroup));
			addSymbol("LET", new Symbol(false, true, true, false, false, false, true, TokenizerRule.LetGroup));
			addSymbol("LOAD-LOOKUP", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));			
			addSymbol("LOOKUP", new Symbol(false, true, true, false, false, false, true, TokenizerRule.DefaultGroup));
			addSymbol("LOWERCASE", new Symbol(false, true, true, false, false, false, true, TokenizerRule.DefaultGroup));
			addSymbol("MOVE", new Symbol(false, true, true, false, false, false, true, TokenizerRule.DefaultGroup));
			addSymbol("MULTIPLY", new Symbol(false, true, true, false, false, false, true, TokenizerRule.DefaultGroup));
			addSymbol("MSTOSBS", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("NEW-PAGE", new Symbol(false, true, true, false, true, false, false, TokenizerRule.DefaultGroup));
			addSymbol("NEW-REPORT", new Symbol(false, true, true, false, true, false, false, TokenizerRule.DefaultGroup));
			addSymbol("NEXT-COLUMN", new Symbol(false, true, true, false, true, false, false, TokenizerRule.DefaultGroup));
			addSymbol("NEXT-LISTING", new Symbol(false, true, true, false, true, false, false, TokenizerRule.DefaultGroup));																				 
			addSymbol("OPEN", new Symbol(false, true, true, false, false, false, true, TokenizerRule.DefaultGroup));
			addSymbol("PAGE-NUMBER", new Symbol(false, true, true, false, true, false, false, TokenizerRule.PrintGroup));
			addSymbol("POSITION", new Symbol(false, true, true, false, true, false, false, TokenizerRule.PrintGroup));
			addSymbol("PRINT", new Symbol(false, true, true, false, true, false, false, TokenizerRule.PrintGroup));
			addSymbol("PRINT-BAR-CODE", new Symbol(false, true, true, false, true, false, false, TokenizerRule.PrintGroup));
			addSymbol("PRINT-CHART", new Symbol(false, true, true, false, true, false, false, TokenizerRule.PrintGroup));
			addSymbol("PRINT-DIRECT", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("PRINT-IMAGE", new Symbol(false, true, true, false, true, false, false, TokenizerRule.PrintGroup));
			addSymbol("PUT", new Symbol(false, true, true, false, false, false, false, TokenizerRule.ArrayGroup));
			addSymbol("READ", new Symbol(false, true, true, false, false, false, true, TokenizerRule.DefaultGroup));
			addSymbol("ROLLBACK", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("SBTOMBS", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("SECURITY", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("SET-COLOR", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("SET-DELAY-PRINT", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));									 
			addSymbol("SET-GENERATIONS", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("SET-LEVELS", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("SET-MEMBERS", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("SHOW", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("STOP", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("STRING", new Symbol(false, true, true, false, false, false, true, TokenizerRule.DefaultGroup));
			addSymbol("SUBTRACT", new Symbol(false, true, true, false, false, false, true, TokenizerRule.DefaultGroup));									 
			addSymbol("TOC-ENTRY", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("UNSTRING", new Symbol(false, true, true, false, false, false, true, TokenizerRule.DefaultGroup));
			addSymbol("UPPERCASE", new Symbol(false, true, true, false, false, false, true, TokenizerRule.DefaultGroup));
			addSymbol("USE-COLUMN", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("USE-PRINTER-TYPE", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("USE-PROCEDURE", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("USE-REPORT", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("WHILE", new Symbol(false, true, true, false, false, false, false, TokenizerRule.LetGroup));
			addSymbol("WRITE", new Symbol(false, true, true, false, false, false, false, TokenizerRule.DefaultGroup));
						
			// Only this block sets the fourth flag. "[LABEL]" is stored under that literal
			// bracketed text, so a lookup must pass the brackets too.
			addSymbol("[LABEL]", new Symbol(false, true, true, true, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("BEGIN-FOOTING", new Symbol(false, true, true, true, false, false, false, TokenizerRule.DefaultGroup));								
			addSymbol("BEGIN-HEADING", new Symbol(false, true, true, true, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("BEGIN-PROCEDURE", new Symbol(false, true, true, true, false, false, false, TokenizerRule.DoProcGroup));
			addSymbol("BEGIN-PROGRAM", new Symbol(false, true, true, true, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("BEGIN-REPORT", new Symbol(false, true, true, true, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("ELSE", new Symbol(false, true, true, true, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("END-EVALUATE", new Symbol(false, true, true, true, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("END-IF", new Symbol(false, true, true, true, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("END-SELECT", new Symbol(false, true, true, true, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("END-SQL", new Symbol(false, true, true, true, false, false, false, TokenizerRule.DefaultGroup));												 
			addSymbol("END-WHILE", new Symbol(false, true, true, true, false, false, false, TokenizerRule.DefaultGroup));									
			
			// This block differs from the statement block in having the third flag false.
			// CREATE-ARRAY is the only one here using ArrayGroup.
			addSymbol("BEGIN-SETUP", new Symbol(false, true, false, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("CREATE-ARRAY", new Symbol(false, true, false, false, false, false, false, TokenizerRule.ArrayGroup));
			addSymbol("DECLARE", new Symbol(false, true, false, false, false, false, false, TokenizerRule.DefaultGroup));																				 
			addSymbol("DECLARE-CHART", new Symbol(false, true, false, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("DECLARE-COLOR-MAP", new Symbol(false, true, false, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("DECLARE-CONNECTION", new Symbol(false, true, false, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("DECLARE-IMAGE", new Symbol(false, true, false, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("DECLARE-LAYOUT", new Symbol(false, true, false, false, false, false, false, TokenizerRule.DefaultGroup));									 
			addSymbol("DECLARE-PRINTER", new Symbol(false, true, false, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("DECLARE-PROCEDURE", new Symbol(false, true, false, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("DECLARE-REPORT", new Symbol(false, true, false, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("DECLARE-TOC", new Symbol(false, true, false, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("DECLARE-VARIABLE", new Symbol(false, true, false, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("END-DECLARE", new Symbol(false, true, false, false, false, false, false, TokenizerRule.DefaultGroup));
			addSymbol("END-SETUP", new Symbol(false, true, false, false, false, false, false, TokenizerRule.DefaultGroup));
			
			// FROM is the only entry in this group with TokenizerRule.Unknown. The GET rule in
			// VariableIsModifiedByStatement compares token text with "FROM" directly and does not
			// consult this entry.
			addSymbol("FROM", new Symbol(false, true, false, false, false, false, false, TokenizerRule.Unknown));
			// WHEN shares LetGroup with IF, LET and WHILE, while WHEN-OTHER uses DefaultGroup.
			addSymbol("WHEN", new Symbol(false, true, false, false, false, false, false, TokenizerRule.LetGroup));									 
			addSymbol("WHEN-OTHER", new Symbol(false, true, false, false, false, false, false, TokenizerRule.DefaultGroup));	
			
			
			// Plain keywords: every flag is false and the rule is Unknown. Names containing '%',
			// '/', '_' or leading digits are stored exactly as written. Because Hashtable.Add
			// rejects duplicates, repeating any name here or elsewhere in the constructor throws
			// ArgumentException and breaks type initialization.
			foreach (string name in new string[]{"100%-AREA", "100%-BAR", "3D-EFFECTS", "ABS", "ACOS", "AFTER", "AFTER-BOLD", "AFTER-PAGE", "AFTER-REPORT", 												 
													 "AFTER-TOC", "ALL", "ALWAYS", "AND", "APPEND", "AREA", "ARRAY", "AS", "ASCII", "ASCIIC", "ASIN", "AT-END", "ATAN", "AUTOSCALE",
													 "BACKGROUND", "BAR", "BATCH-MODE", "BEEP", "BEFORE", "BEFORE-BOLD", "BEFORE-PAGE", "BEFORE-REPORT", "BEFORE-TOC", "BLINK", "BMP-FILE", "BOLD",
													 "BORDER", "BOTH", "BOTTOM-MARGIN", "BOX", "BY", "CAPTION", "CEIL", "CENTER", "CENTER-LEFT", "CENTER-RIGHT", "CHANGE", "CHANGE/TOP-PAGE",
													 "CHAR", "CHAR-SIZE", "CHAR-WIDTH", "CHARS-INCH", "CHART-SIZE", "CHECKSUM", "CHR", "CLEAR-SCREEN", "CLEAR-LINE", "CL", "CODE", "CODE-PRINTER", "COLOR",
													 "COLOR_1", "COLOR_2", "COLOR_3", "COLOR_4", "COLOR_5", "COLOR_6", "COLOR_7", "COLOR_8", "COLOR_9", "COLOR_10", 
													 "COLOR-PALETTE", "COMMAND", "COMMAND_LINE", "COND", "CONNECTION", "COS", "COSH", "CROSSHATCH", "CS", "DATA-ARRAY", "DATA-ARRAY-COLUMN-COUNT", "DATA-ARRAY-ROW-COUNT", 
													 "DATA-LABELS", "DATE", "DATE-EDIT-MASK", "DATE-SEPARATOR", "DATEADD", "DATEDIFF", "DATENOW", "DATETOSTR", "DAY-OF-WEEK-CASE", "DAY-OF-WEEK-FULL", "DAY-OF-WEEK-SHORT", "DC",
													 "DECIMAL", "DECIMAL-SEPARATOR", "DEFAULT", "DEFAULT-NUMERIC", "DEG", "DELAY", "DELETE", "DI", "DISTINCT", "DOLLAR-SYMBOL", "DOT-LEADER",
													 "E10", "EDIT", "EDIT-OPTION-NA", "EDIT-OPTION-AM", "EDIT-OPTION-PM", "EDIT-OPTION-BC", "EDIT-OPTION-AD", 													 
													 "ENTRY", "EPS-FILE", "ERASE-PAGE", "EXISTS", "EXP", "EXTENT", "FIELD", "FILL", "FIXED", "FIXED_NOLF", "FLOAT", "FLOATING-BAR", "FLOOR", "FONT",
													 "FONT-TYPE", "FOOTING", "FOOTING-SIZE", "FOREGROUND", "FORMAT", "FORMFEED", "FOR-APPEND", "FOR-READING", "FOR-REPORTS", "FOR-TOCS", "FOR-WRITING",													 
													 "FROM-PARAMETER", "FROM-ROWSETS", "GETDATA", "GETENV", "GIF-FILE", "GOTO-TOP", "GRAYSCALE", "HEADING", "HEADING-SIZE", "HEIGHT", "HEX", "HIGH", "HIGH-LOW-CLOSE", "HISTOGRAM", 
													 "HORZ-LINE", "HP", "HPGL-FILE", "HPLASERJET","HT", "HTML", "IMAGE-SIZE", "IN", "INDENTATION", "INIT-STRING", "INPUT-DATE-EDIT-MASK", "INSIDE", "INSTR", "INSTRB", "INTEGER", 
													 "INTO", "ISBLANK", "ISNULL", "ITEM-COLOR", "JPEG-FILE", "KEY", "LANDSCAPE", "LAYOUT", "LEFT", "LEFT-MARGIN", "LEGEND", "LEGEND-PLACEMENT", "LEGEND-PRESENTATION", "LEGEND-TITLE",
													 "LENGTH", "LENGTHB", "LENGTHP", "LENGTHT", "LEVEL", "LINE", "LINEAR", "LINEPRINTER", "LINE-HEIGHT", "LINE-SIZE", "LINE-WIDTH", "LINES-INCH", "LOCAL", "LOCALE", "LOG",
													 "LOG10", "LOOPS", "LOWER", "LOWER-CENTER", "LOWER-LEFT", "LOWER-RIGHT", "LP", "LPAD", "LTRIM", "MATCH", "MAX", "MAXLEN", "MAX-COLUMNS", "MAX-LINES", "MIN", "MOD", 
													 "MODE", "MONEY", "MONEY-EDIT-MASK", "MONEY-SIGN", "MONEY-SIGN-LOCATION", "MONEY-SYMBOL", "MONTHS-CASE", "MONTHS-SHORT", "NAME", "NEED", "NEVER", "NEWLINE", "NEWPAGE", "NO", "NO-ADVANCE", 
													 "NO-CHANGE", "NO-FORMFEED", "NOLF", "NOLINE", "NONE", "NOP", "NOPROMPT", "NORMAL", "NOT", "NUMBER", "NUMBER-EDIT-MASK", "NVL", "ON-BREAK", "ON-ERROR", "OR", "ORIENTATION", "OUTSIDE", 
													 "OVERLAPPED-BAR", "PAGE-DEPTH", "PAGE-SIZE", "PAPER-SIZE", "PARAMETERS", "PIE", "PIE-SEGMENT-EXPLODE", "PIE-SEGMENT-PERCENT-DISPLAY", "PIE-SEGMENT-QUANTITY-DISPLAY", "PITCH", "POINT-MARKERS", "POINT-SIZE", 
													 "PORTRAIT", "POSTSCRIPT", "POWER", "PRINT-TEXT-BACKGROUND", "PRINT-TEXT-FOREGROUND", "PRINTER", "PRINTER-DEINIT", "PRINTER-INIT", "PRINTER-TYPE", "PROCEDURE", "PROPORTIONAL", "PS", "QUIET", "RAD",
													 "RANGE", "RECOMPILE", "RECORD", "REMOVE", "RENAME", "RESET-STRING", "RETURN_VALUE", "REVERSE", "RIGHT", "RIGHT-MARGIN", "ROMAN", "ROUND", "ROWS", "RPAD", "RTRIM", "SAVE", "SC",
													 "SCHEMA", "SET", "SHADE", "SI", "SIGN", "SIN", "SINH", "SIZE", "SKIP", "SKIPLINES", "SORT", "SOURCE", "SQRT", "STACKED-AREA", "STACKED-BAR", "STARTUP-FILE", "STATUS", "STRTODATE",
													 "SUB-TITLE", "SUBSTR", "SUBSTRB", "SUBSTRP", "SUBSTRT", "SYMBOL-SET", "SYSTEM", "TABLE", "TAN", "TANH", "TEXT", "THOUSAND-SEPARATOR", "TIME-SEPARATOR", "TIMES", "TITLE",
													 "TO", "TO_CHAR", "TO_MULTI_BYTE", "TO_NUMBER", "TO_SINGLE_BYTE", "TOC", "TOP-MARGIN", "TOP-PAGE", "TRANSFORM", "TRANSLATE", "TRUNC", "TYPE", "UNDERLINE", "UPPER", "UPPER-CENTER",
													 "UPPER-LEFT", "UPPER-RIGHT", "URL", "URL-TARGET", "USE", "USE-3RD-DATA-COLUMN", "VALUE", "VARY", "VERT-LINE", "WARN", "WITH", "WRAP", "WRAPDEPTH", "X-AXIS-GRID", "X-AXIS-LABEL",
													 "X-AXIS-MAJOR-INCREMENT", "X-AXIS-MAJOR-TICK-MARKS", "X-AXIS-MAX-VALUE", "X-AXIS-MIN-VALUE", "X-AXIS-MINOR-INCREMENT", "X-AXIS-MINOR-TICK-MARKS", "X-AXIS-SCALE", "X-AXIS-TICK-MARK-PLACEMENT",
													 "XOR", "XY-SCATTER-PLOT", "Y-AXIS-GRID", "Y-AXIS-LABEL", "Y-AXIS-MAJOR-INCREMENT", "Y-AXIS-MAJOR-TICK-MARKS", "Y-AXIS-MAX-VALUE", "Y-AXIS-MIN-VALUE", "Y-AXIS-MINOR-INCREMENT",
													 "Y-AXIS-MINOR-TICK-MARKS", "Y-AXIS-SCALE", "Y-AXIS-TICK-MARK-PLACEMENT", "YES", "ZERO" })
			{
				// A fresh Symbol is created for each name rather than one being shared.
				addSymbol(name, new Symbol(false, false, false, false, false, false, false, TokenizerRule.Unknown));
			}
			
			// Each name starts with '#' or '$'. This loop is the only registration that passes
			// true in the sixth flag position.
			string[] preDefPosVar= new string[]{"#CURRENT-COLUMN", 
												   "$CURRENT-DATE", 
												   "#CURRENT-LINE", 
												   "#END-FILE",
												   "#PAGE-COUNT", 
												   "#RETURN-STATUS",
												   "#SQL-COUNT",
												   "$SQL-ERROR",
												   "#SQL-STATUS",
												   "$SQR-DATABASE",
												   "$SQR-LOCALE",
												   "#SQR-PID",
												   "$SQR-PLATFORM",
												   "$SQR-PROGRAM",
												   "$SQR-VER",											   											   
												   "$SQR-REPORT",
												   "$SQR-TOC-TEXT",
												   "#SQR-TOC-LEVEL",
												   "#SQR-TOC-PAGE",
												   "$SQR-DBCS",
												   "$SQR-ENCODING",
												   "$SQR-HOSTNAME",
												   "#SQR-MAX-LINES",
												   "#SQR-MAX-COLUMNS",
												   "$SQR-ENCODING-DATABASE",
												   "$SQR-ENCODING-FILE-INPUT",
												   "$SQR-ENCODING-FILE-OUTPUT",
												   "$SQR-ENCODING-REPORT-OUTPUT",
												   "$SQR-ENCODING-CONSOLE",
												   "$SQR-ENCODING-SOURCE",
												   "$USERNAME"};
			// Allocated after all other registrations and just before the loop that fills it.
			// addSymbol writes here for each Symbol reporting PredefinedVariable, so such a Symbol
			// registered earlier would hit a null array. More such Symbols than names in
			// preDefPosVar would overrun it with IndexOutOfRangeException.
			PredefinedVariables= new Variable[preDefPosVar.Length];
			// Iterates the list in order, so a Variable's index in PredefinedVariables follows
			// this order whenever each of these Symbols reports PredefinedVariable.
			foreach (string name in preDefPosVar)
			{								
				addSymbol(name, new Symbol(false, false, false, false, false, true, false, TokenizerRule.Unknown));				
			}									
		}
		/// <summary>
		/// Holds the next free slot in PredefinedVariables and is advanced only by addSymbol. Its
		/// initializer runs before the static constructor body, so counting starts at 0 even though
		/// the declaration sits below the constructor.
		/// </summary>
		static int iPredef= 0;
		/// <summary>
		/// Adds the Symbol under the exact name and, for predefined variables, also builds the
		/// matching Variable.
		/// </summary>
		static void addSymbol(string name, Symbol symbol)
		{			
			// Runs before the Variable is created. If Add throws on a duplicate name, no array
			// slot is consumed.
			Symbols.Add(name, symbol);							
			// The slot index is read and then incremented, so the first predefined name goes to
			// index 0, the second to index 1, and so on.
			if(symbol.PredefinedVariable)
			{
				// The Variable is given the same text as the table key, so a name found in Symbols
				// can be matched to its Variable by name.
				Variable predefVar= new Variable(name, VariableType.Variable, 0, 0, false);
				predefVar.Predefined= true;
				PredefinedVariables[iPredef++]= predefVar;
			}
		}
		/// <summary>
		/// Returns null for a name that is not registered. A null name makes the Hashtable indexer
		/// throw ArgumentNullException.
		/// </summary>
		public static Symbol GetSymbol(string name)
		{				
			Symbol symbol= (Symbol) Symbols[name];			
			// Fallback for names that are unregistered but begin with "#DEBUG". For example,
			// "#DEBUGX" misses the table and then resolves to the #DEBUG Symbol, whose IsDEBUG is
			// true. "#DEBUG" itself is found directly. StartsWith is case-sensitive here, so
			// "#debugx" still returns null.
			if(symbol==null && name.StartsWith("#DEBUG"))
			{				
				symbol= (Symbol) Symbols["#DEBUG"];
			}
			return symbol;
		}
		/// <summary>
		/// Returns true only when the statement's keyword is registered, its Symbol reports
		/// ModifiesVarValues, and the switch rule for that keyword accepts the position or
		/// preceding token. For any other keyword the answer is false.
		/// </summary>
		public static bool VariableIsModifiedByStatement(TokenizerLogicalStatementInfo currStatement, int positionWithinStatement)
		{
			// Uses the table directly rather than GetSymbol, so the "#DEBUG" prefix fallback does
			// not apply. An unregistered keyword yields null and then false.
			Symbol statement= (Symbol) Symbols[currStatement.StatementKeyword()];
			if(statement ==null || !statement.ModifiesVarValues)
			{
				return false;
			}
		
			// The switch matches the keyword text exactly and case-sensitively, the same way the
			// lookup above does.
			switch (currStatement.StatementKeyword())
			{
				// For these five keywords only position 1 counts: position 1 gives true, while
				// positions 2 and 3 give false.
				case "LET":
				case "INPUT":
				case "LOWERCASE":
				case "UPPERCASE":				
				case "EXTRACT":
					return positionWithinStatement==1;	
				// For these keywords only position 3 counts: positionWithinStatement 3 gives true,
				// while 1, 2 and 4 give false.
				case "MOVE":
				case "ADD":
				case "SUBTRACT":
				case "MULTIPLY":
				case "DIVIDE":
				case "CONCAT":
				case "LOOKUP":
				case "ENCODE":				
				case "READ":				
					return positionWithinStatement==3;											
				// CALL counts position 4 alone.
				case "CALL":
					return positionWithinStatement==4;					
				// FIND counts position 5 alone.
				case "FIND":
					return positionWithinStatement==5;								
				// UNSTRING counts every position from 5 upward. Positions 5, 6 and 9 give true,
				// while position 4 gives false.
				case "UNSTRING":
					return positionWithinStatement>=5;					
				// STRING ignores positionWithinStatement and tests only whether PrevTokenValue
				// returns exactly "INTO".
				case "STRING":
					return currStatement.PrevTokenValue()=="INTO";	
				// OPEN likewise ignores the position and tests whether PrevTokenValue returns
				// exactly "STATUS".
				case "OPEN":
					return currStatement.PrevTokenValue()=="STATUS";	
				// GET counts a position only if no token before it, down to index 1, reads "FROM".
				// Index 0 is never examined.
				case "GET":								
					// Example: at position 5 with "FROM" at index 3, the scan checks 4 and then 3
					// and returns false. At position 2 with "FROM" at index 3, only index 1 is
					// checked, so the result is true.
					for(int i=positionWithinStatement-1; i>=1; i--)
					{
						if(currStatement.Token(i).Token=="FROM")
						{
							return false;
						}
					}
					// Reached when no "FROM" is found. This includes position 1 or below, where
					// the loop body never runs.
					return true;				

				// Registered keywords that report ModifiesVarValues but have no case above, such
				// as EXECUTE, end here as false.
				default:
					return false;				
			}
		}
	}
}
