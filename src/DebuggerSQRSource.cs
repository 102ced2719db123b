/*
 * Generates the SQR text of a debugger runtime and appends it, one line at a time, to the
 * StringBuilder passed to the constructor. WriteSource emits every procedure of that runtime, and
 * each line passes through WriteSQR. WriteSQR trims the line, renames the runtime's own variables
 * to numbered short names, squeezes the spaces around operators and replaces the debugproc_
 * prefixes with Global.SQRProcName. The emitted procedures talk to the debugger through two files,
 * opened as 61781 for writing and 61782 for reading. Rows from _variableRows are turned into
 * per-row get/put code, which is how the runtime reads and sets the debuggee's variables.
 */
using System;
using System.Text;

namespace SQRDebug
{
	internal class DebuggerSQRSource
	{
		/// <summary>
		/// Sentinel value for #where_. When it is passed, the generated code flushes history and
		/// profile data but does not stop, does not record history and does not start profile
		/// timing.
		/// </summary>
		public const int FLUSH_LINE = 99999999;
		/// <summary>
		/// Output buffer, shared with the caller. WriteSQR only appends to it and never clears it.
		/// </summary>
		private System.Text.StringBuilder _execSource;
		/// <summary>
		/// Index 0 is never read, because every loop starts at 1. Each row is a space-separated
		/// list of variable names. A row that contains " * " is an array row: tokens before the
		/// star map to char fields and tokens after it map to numeric fields.
		/// </summary>
		private String[] _variableRows;
		/// <summary>
		/// Compared with the exact strings "No Database Login", "Sybase" and "Informix" to choose
		/// how commit code is emitted.
		/// </summary>
		private String _databaseType;
		/// <summary>
		/// Counts of char and numeric fields in the generated DBG-_ array. Char fields are
		/// f1..f_charCols and numeric fields follow them.
		/// </summary>
		private int _charCols;
		private int _numCols;
		/// <summary>
		/// When true, WriteSQR keeps ", " sequences. It is set only while the row-specific SetVar
		/// and Load code built from _variableRows is written, and reset afterwards.
		/// </summary>
		private bool _preserveCommaSpace = false;

		public DebuggerSQRSource(System.Text.StringBuilder execSource,
		                         String[] variableRows,
		                         String databaseType,
		                         int charCols,
		                         int numCols)
		{
			_execSource = execSource;
			_variableRows = variableRows;
			_databaseType = databaseType;
			_charCols = charCols;
			_numCols = numCols;
		}
        
		private void Skip()
		{
		}

		private void WriteSQR(String s)
		{
			// The counter restarts at 0 on each call and advances on every Replace, whether or not
			// that Replace matches. So a given name always gets the same number: "#where_" always
			// becomes "#0", "$where_" "$1" and "#initialized_" "#2", which keeps references
			// consistent across lines.
			int shortNameNo = 0;
			s = s.Trim();

			// there is a conflict if the procedure name is too close to 
			// "_where_" because of the way "_where_" is munged.  Here is our
			// very dirty 'workaround'.
			if (s.Contains("_"))
			{
				// All renames are plain substring replacements on the whole line, string literals
				// included. A name that contains another listed name as a substring would depend
				// on this order.
				s = s.Replace("#where_", "#" + shortNameNo++);
				s = s.Replace("$where_", "$" + shortNameNo++);
				s = s.Replace("#initialized_", "#" + shortNameNo++);
				s = s.Replace("#dummy_", "#" + shortNameNo++);
				s = s.Replace("#savewhere_", "#" + shortNameNo++);
				s = s.Replace("#stepping_", "#" + shortNameNo++);
				s = s.Replace("#checkbreaks_", "#" + shortNameNo++);
				s = s.Replace("#profiling_", "#" + shortNameNo++);
				s = s.Replace("$profile_", "$" + shortNameNo++);
				s = s.Replace("$prfstmt_", "$" + shortNameNo++);
				s = s.Replace("#prftime_", "#" + shortNameNo++);
				s = s.Replace("#breakfound_", "#" + shortNameNo++);
				s = s.Replace("#maxlen_", "#" + shortNameNo++);
				s = s.Replace("$breakpoints_", "$" + shortNameNo++);
				s = s.Replace("$tempbreakrangefrom_", "$" + shortNameNo++);
				s = s.Replace("#tempbreakrangefrom_", "#" + shortNameNo++);
				s = s.Replace("$tempbreakrangethru_", "$" + shortNameNo++);
				s = s.Replace("#tempbreakrangethru_", "#" + shortNameNo++);
				s = s.Replace("$remove_", "$" + shortNameNo++);
				s = s.Replace("#start_", "#" + shortNameNo++);
				s = s.Replace("#watchlen_", "#" + shortNameNo++);
				s = s.Replace("$watches_", "$" + shortNameNo++);
				s = s.Replace("$var_", "$" + shortNameNo++);
				s = s.Replace("$stored_", "$" + shortNameNo++);
				s = s.Replace("$oper_", "$" + shortNameNo++);
				s = s.Replace("$compare_", "$" + shortNameNo++);
				s = s.Replace("#totallength_", "#" + shortNameNo++);
				s = s.Replace("#next_", "#" + shortNameNo++);
				s = s.Replace("#complen_", "#" + shortNameNo++);
				s = s.Replace("$val_", "$" + shortNameNo++);
				s = s.Replace("#type_", "#" + shortNameNo++);
				s = s.Replace("#valn_", "#" + shortNameNo++);
				s = s.Replace("#comparen_", "#" + shortNameNo++);
				s = s.Replace("$out_", "$" + shortNameNo++);
				s = s.Replace("#p_", "#" + shortNameNo++);
				s = s.Replace("$dummy_", "$" + shortNameNo++);
				s = s.Replace("$history_", "$" + shortNameNo++);
				s = s.Replace("$in_", "$" + shortNameNo++);
				s = s.Replace("$line_", "$" + shortNameNo++);
				s = s.Replace("$varspec_", "$" + shortNameNo++);
				s = s.Replace("#inct_", "#" + shortNameNo++);
				s = s.Replace("#pollstat_", "#" + shortNameNo++);
				s = s.Replace("#space_", "#" + shortNameNo++);
				s = s.Replace("$seq_", "$" + shortNameNo++);
				s = s.Replace("$t_", "$" + shortNameNo++);
				s = s.Replace("#i_", "#" + shortNameNo++);
				s = s.Replace("#j_", "#" + shortNameNo++);
				s = s.Replace("#row_", "#" + shortNameNo++);
				s = s.Replace("#col_", "#" + shortNameNo++);
				s = s.Replace("#sub1_", "#" + shortNameNo++);
				s = s.Replace("#sub2_", "#" + shortNameNo++);
				s = s.Replace("#val_", "#" + shortNameNo++);
				s = s.Replace("$s_", "$" + shortNameNo++);
				s = s.Replace("#p2_", "#" + shortNameNo++);
				s = s.Replace("#len_", "#" + shortNameNo++);
				s = s.Replace("#lastwatch_", "#" + shortNameNo++);
				s = s.Replace("$watchspec_", "$" + shortNameNo++);
				s = s.Replace("#entry_", "#" + shortNameNo++);
				s = s.Replace("#break_", "#" + shortNameNo++);
				s = s.Replace("$tag_", "$" + shortNameNo++);
				s = s.Replace("$modifier_", "$" + shortNameNo++);
				s = s.Replace("$hex_", "$" + shortNameNo++);
				s = s.Replace("#length_", "#" + shortNameNo++);
				s = s.Replace("$out1_", "$" + shortNameNo++);
				s = s.Replace("$out2_", "$" + shortNameNo++);
				s = s.Replace("$out3_", "$" + shortNameNo++);
				s = s.Replace("$out4_", "$" + shortNameNo++);
				s = s.Replace("$colvar1_", "$" + shortNameNo++);
				s = s.Replace("$colvar2_", "$" + shortNameNo++);
				s = s.Replace("$colvar3_", "$" + shortNameNo++);
				s = s.Replace("$colvar4_", "$" + shortNameNo++);
				s = s.Replace("$colvar5_", "$" + shortNameNo++);
				s = s.Replace("$colvar6_", "$" + shortNameNo++);
				s = s.Replace("$colvar7_", "$" + shortNameNo++);
				s = s.Replace("$colvar8_", "$" + shortNameNo++);
				s = s.Replace("$colvar9_", "$" + shortNameNo++);
				s = s.Replace("$colvar10_", "$" + shortNameNo++);
				s = s.Replace("$colvar11_", "$" + shortNameNo++);
				s = s.Replace("$colvar12_", "$" + shortNameNo++);
				s = s.Replace("$colvar13_", "$" + shortNameNo++);
				s = s.Replace("$colvar14_", "$" + shortNameNo++);
				s = s.Replace("$temp_", "$" + shortNameNo++);
				s = s.Replace("#temp_", "#" + shortNameNo++);
			}
			// The operator compaction below still applies even when comma spaces are preserved.
			if (!_preserveCommaSpace)
			{
				s = s.Replace(", ", ","); ;
			}
			s = s.Replace(" = ", "=");
			s = s.Replace(" + ", "+");
			s = s.Replace(" - ", "-");
			s = s.Replace(" < ", "<");
			s = s.Replace(" > ", ">");
			s = s.Replace(" <= ", "<=");
			s = s.Replace(" >= ", ">=");
			s = s.Replace(" <> ", "<>");
            s = s.Replace(" || ", "||");
            s = s.Replace(" % ", "%");
            
            // The specific names must be mapped to SQRProcName plus a letter before the general
            // prefix replacement on the following line runs. Otherwise "debugproc_GetVar" would
            // become SQRProcName followed by "GetVar".
            if( s.Contains("debugproc_") )
            {
                s = s.Replace("debugproc_CheckCommonInput", Global.SQRProcName + "A");
                s = s.Replace("debugproc_GetVar", Global.SQRProcName + "B");
                s = s.Replace("debugproc_SetVar", Global.SQRProcName + "C");
                s = s.Replace("debugproc_Load", Global.SQRProcName + "D");
                s = s.Replace("debugproc_WriteAccumulatedData", Global.SQRProcName + "E");
                s = s.Replace("debugproc_WriteVariable", Global.SQRProcName + "F");
                s = s.Replace("debugproc_WaitForInput", Global.SQRProcName + "G");
                s = s.Replace("debugproc_ReadInputFile", Global.SQRProcName + "H");
                s = s.Replace("debugproc_WriteOutputFile", Global.SQRProcName + "I");
                s = s.Replace("debugproc_WriteInputStatementNotification", Global.SQRInputNotificationProcName);
            }
			// The remaining uses get the bare name: "debugproc_1" becomes SQRProcName + "1", and
			// the main "debugproc_(" becomes SQRProcName + "(".
			s = s.Replace("debugproc_", Global.SQRProcName);
			// Every emitted line gets one leading space and ends with a newline.
			_execSource.Append(" " + s + "\n");
		}

		public void WriteSource()
		{
			// Characters that mark a token in an array row as needing get/put syntax instead of
			// the plain let form. The list has no '.'.
			char[] punct = "`~@#$%^&*()-=+[]\\|;:'\",<>/?".ToCharArray();
			// Number of watch slots, used both as the occurrence count of the ws and wv fields and
			// as the append limit in the 'W' command.
			int maxWatches = 100;
			// Record length of both communication files and of each read. The profile is flushed
			// once it reaches 32 characters short of this length (7968).
			int busBufferLen = 8000;
			int maxProfileLen = busBufferLen - 32;
			// WriteVariable sends values in pieces of this many characters; after hex encoding,
			// each piece is twice as long.
			int maxMessage = 1000;
			int index;
			String[] args;
			String varList;
			int tokenIndex;
			int col;
			bool numeric;
			int i;
			int firstArrayRow = -1;

			// Finds the first array row, starting at 1. It stays -1 when no row contains " * ",
			// and then the echo of set array values is not emitted.
			for (index = 1; index < _variableRows.Length; index++)
			{
				if (_variableRows[index].IndexOf(" * ") >= 0)
				{
					firstArrayRow = index;
					break;
				}
			}

			WriteSQR("!");
			WriteSQR("! Copyright (c) 2004-2014 SelbeRio Technologies, Inc.  All Rights Reserved");
			WriteSQR("!");

			WriteSQR("begin-procedure debugproc_1");
			WriteSQR("  do debugproc_(-1)");
			WriteSQR("end-procedure");
			Skip();

			WriteSQR("begin-procedure debugproc_2");
			WriteSQR("  do debugproc_(-2)");
			WriteSQR("end-procedure");
			Skip();

			WriteSQR("begin-procedure debugproc_3");
			WriteSQR("  do debugproc_(-3)");
			WriteSQR("end-procedure");
			Skip();

			// Main hook, called with a statement number. Its negative values are decoded below;
			// the 1, 2 and 3 wrappers above pass -1, -2 and -3.
			WriteSQR("begin-procedure debugproc_(#where_)");
			// Closes the timing of the previous statement: its number and the elapsed time since
			// #prftime_ are appended to $profile_ as 8-digit fields.
			WriteSQR("  if #profiling_");
			WriteSQR("    let $profile_ = $profile_ || $prfstmt_ || edit(to_number(edit(datenow(), 'SSSSSNNN')) - #prftime_, '00000000')");
			WriteSQR("  end-if");
			Skip();

			// The debugger's own reads of file 61782 change #_end-file, so the debuggee's value is
			// saved here and restored before the procedure returns.
			WriteSQR("  move #_end-file to #_DBG-_SaveEOF");
			WriteSQR("  if not #initialized_");
			WriteSQR("    let #dummy_ = delete('[[[EXECFILE]]]')");
			WriteSQR("    let #dummy_ = delete('[[[SETUPFILE]]]')");
			WriteSQR("    open '[[[COMMFILES2D]]]' as 61781 for-writing record=" + busBufferLen.ToString() + ":vary");
			WriteSQR("    open '[[[COMMFILED2S]]]' as 61782 for-reading record=" + busBufferLen.ToString() + ":vary");
			// The first call always stops, because stepping starts on. -1 means no watches and no
			// temporary break range.
			WriteSQR("    move 1 to #stepping_");
			WriteSQR("    move 1 to #checkbreaks_");
			WriteSQR("    move -1 to #lastwatch_");
			WriteSQR("    move -1 to #tempbreakrangethru_");
			WriteSQR("    move 1 to #initialized_");
			// Builds a one-row array. For example, with _charCols 3 and _numCols 2, the fields are
			// f1..f3 char, f4 and f5 number, then ws and wv, each with maxWatches occurrences.
			StringBuilder arrayDefinition = new StringBuilder(520);
			arrayDefinition.Append("    create-array name=DBG-_ size=1");
			for (index = 1; index <= _charCols; index++)
			{
				arrayDefinition.Append(" field=f");
				arrayDefinition.Append(index);
				arrayDefinition.Append(":char");
			}
			for (index = 1; index <= _numCols; index++)
			{
				arrayDefinition.Append(" field=f");
				arrayDefinition.Append(_charCols + index);
				arrayDefinition.Append(":number");
			}
			arrayDefinition.Append(" field=ws:char:");
			arrayDefinition.Append(maxWatches);
			arrayDefinition.Append(" field=wv:char:");
			arrayDefinition.Append(maxWatches);
			WriteSQR(arrayDefinition.ToString());
			// Announces the start of the session to the debugger with the '***' tag.
			WriteSQR("    do debugproc_WriteOutputFile('***', '', '', '')");
			WriteSQR("  end-if");
			Skip();

			// change the '-#' STOPPED responses to numeric offsets
			WriteSQR("  if #where_ < 0");
			// -999 reports an unhandled SQL error. It forces a stop, and setting #where_ to 0
			// makes the next step resolve to the last saved position.
			WriteSQR("    if #where_ = -999");
			WriteSQR("      move 1 to #stepping_");
			WriteSQR("      show ' '");
			WriteSQR("      show 'UNHANDLED SQL ERROR'");
			WriteSQR("      show '  Error code reported by database: ' #_sql-status");
			WriteSQR("      show '  Description: ' $_sql-error");
			WriteSQR("      show ' '");
			WriteSQR("      do debugproc_WriteOutputFile('SQ', '', '', '')");
			WriteSQR("      let #where_ = 0");
			WriteSQR("    end-if");
			// Other negative values are offsets from the last position. For example, #savewhere_
			// 120 and #where_ -2 give 122.
			WriteSQR("    let #where_ = #savewhere_ - #where_");
			WriteSQR("  end-if");
			WriteSQR("  move #where_ to #savewhere_");
			Skip();

			WriteSQR("  move 0 to #breakfound_");
			WriteSQR("  if #checkbreaks_");
			// Stops either inside the temporary from/thru range or, when no range is active (thru
			// = -1), when the number, formatted with the '88888888' mask and wrapped in slashes,
			// appears in $breakpoints_. A range hit clears the range, so it fires once.
			WriteSQR("    if (#tempbreakrangefrom_ <= #where_ and #where_ <= #tempbreakrangethru_) or (#tempbreakrangethru_ = -1 and instr($breakpoints_, '/' || edit(#where_, '88888888') || '/', 1))");
			WriteSQR("      move 1 to #stepping_");
			WriteSQR("      move 1 to #breakfound_");
			WriteSQR("      move -1 to #tempbreakrangethru_");
			WriteSQR("    end-if");
			Skip();

			WriteSQR("    move -1 to #i_");
			WriteSQR("    while #i_ < #lastwatch_");
			WriteSQR("      add 1 to #i_");
			WriteSQR("      get $watchspec_ from DBG-_(0) ws(#i_)");
			WriteSQR("      if $watchspec_ <> ''");
			// Watch spec layout: characters 1-23 are the varspec, 24-25 the operator and 26
			// onwards the comparison text. This matches the 'W' command, which stores its input
			// from character 3.
			WriteSQR("        let $oper_ = substr($watchspec_, 24, 2)");
			WriteSQR("        let $compare_ = substr($watchspec_, 26, 9999)");
			WriteSQR("        let #complen_ = length($compare_)");
			WriteSQR("        do debugproc_GetVar($watchspec_, $val_, #type_)");
			// A condition is tested only when the value differs from the last stored one, and the
			// stored value is then updated. Each change is therefore reported at most once, and
			// 'CH' fires on any change.
			WriteSQR("        if $val_ <> DBG-_.wv(0, #i_)");
			WriteSQR("          if #type_ = 1");
			WriteSQR("            move $val_ to #valn_");
			WriteSQR("            move $compare_ to #comparen_");
			WriteSQR("          end-if");
			WriteSQR("          if ($oper_ = 'CH')");
			WriteSQR("          or ($oper_ = '= ' and ((#type_ = 0 and $val_ =  $compare_) or (#type_ = 1 and #valn_ =  #comparen_)))");
			WriteSQR("          or ($oper_ = '<>' and ((#type_ = 0 and $val_ <> $compare_) or (#type_ = 1 and #valn_ <> #comparen_)))");
			WriteSQR("          or ($oper_ = '< ' and ((#type_ = 0 and $val_ <  $compare_) or (#type_ = 1 and #valn_ <  #comparen_)))");
			WriteSQR("          or ($oper_ = '> ' and ((#type_ = 0 and $val_ >  $compare_) or (#type_ = 1 and #valn_ >  #comparen_)))");
			WriteSQR("          or ($oper_ = '<=' and ((#type_ = 0 and $val_ <= $compare_) or (#type_ = 1 and #valn_ <= #comparen_)))");
			WriteSQR("          or ($oper_ = '>=' and ((#type_ = 0 and $val_ >= $compare_) or (#type_ = 1 and #valn_ >= #comparen_)))");
			// 'BE' compares only the leading characters of the value, as many as the comparison
			// text is long.
			WriteSQR("          or ($oper_ = 'BE' and substr($val_, 1, #complen_) = $compare_)");
			WriteSQR("            move 1 to #stepping_");
			WriteSQR("            let $varspec_ = substr($watchspec_, 1, 23)");
			WriteSQR("            do debugproc_WriteVariable('V', 'W', $varspec_, $val_)");
			WriteSQR("          end-if");
			WriteSQR("          let DBG-_.wv(0, #i_) = $val_");
			WriteSQR("        end-if");
			WriteSQR("      end-if");
			WriteSQR("    end-while");
			WriteSQR("  end-if");
			Skip();

			// Stops here unless this is a flush call. Pending history and profile data are sent
			// first, then a 'Z ' or 'ZB' record with the 8-digit position.
			WriteSQR("  if #stepping_ and #where_ <> " + FLUSH_LINE);
			WriteSQR("    do debugproc_WriteAccumulatedData('H', $history_)");
			WriteSQR("    do debugproc_WriteAccumulatedData('P', $profile_)");
			Skip();

			WriteSQR("    let $where_ = edit(#where_, '00000000')");
			WriteSQR("    let $tag_ = cond(#breakfound_, 'ZB', 'Z ')");
			WriteSQR("    do debugproc_WriteOutputFile($tag_, $where_, '', '')");
			Skip();

			// Blocks on commands until CheckCommonInput sets #break_ (step, run, go, or the end of
			// a temporary-range request).
			WriteSQR("    while 1");
			WriteSQR("      do debugproc_WaitForInput($in_, #inct_)");
			WriteSQR("      let $tag_ = substr($in_, 1, 1)");
			Skip();

			WriteSQR("      do debugproc_CheckCommonInput($in_, $breakpoints_, #tempbreakrangefrom_, #tempbreakrangethru_, #lastwatch_, #stepping_, #checkbreaks_, #profiling_, #break_)");
			WriteSQR("      if #break_");
			WriteSQR("        break");
			WriteSQR("      end-if");
			Skip();
            if (_databaseType != "No Database Login")
            {
                // Commit command. #_sql-count is saved and restored around the commit so the
                // debuggee still sees its own count.
                WriteSQR("  if $tag_ = 'C'");
                WriteSQR("    move #_sql-count to #temp_");

                if (_databaseType == "Sybase")
                {
                    WriteSQR("begin-sql");
                    WriteSQR("COMMIT TRANSACTION;");
                    WriteSQR("BEGIN TRANSACTION;");
                    WriteSQR("end-sql");
                }
                else if (_databaseType == "Informix")
                {
                    WriteSQR("begin-sql");
                    WriteSQR("COMMIT WORK;");
                    WriteSQR("BEGIN WORK;");
                    WriteSQR("end-sql");
                }
                else
                {
                    WriteSQR("commit");
                }
                WriteSQR("    move #temp_ to #_sql-count");
                WriteSQR("  end-if");
                Skip();
            }
			WriteSQR("    end-while");
			WriteSQR("  else");
			// While running without stepping, commands already sent are still drained without
			// blocking, so breakpoints and watches can change during the run.
			WriteSQR("    while 1");
			WriteSQR("      do debugproc_ReadInputFile($in_, #inct_)");
			WriteSQR("      if #_end-file");
			WriteSQR("        break");
			WriteSQR("      end-if");
			Skip();

			WriteSQR("      do debugproc_CheckCommonInput($in_, $breakpoints_, #tempbreakrangefrom_, #tempbreakrangethru_, #lastwatch_, #stepping_, #checkbreaks_, #profiling_, #break_)");
			WriteSQR("    end-while");
			WriteSQR("  end-if");
			Skip();

			WriteSQR("  if #where_ = " + FLUSH_LINE);
			WriteSQR("    do debugproc_WriteAccumulatedData('H', $history_)");
			WriteSQR("    do debugproc_WriteAccumulatedData('P', $profile_)");
			WriteSQR("  end-if");
			// Keeps at most 99 earlier 8-digit entries by dropping the oldest 8 characters. After
			// the append below, the history holds at most 100 entries (800 characters).
			WriteSQR("  if length($history_) > 792");
			WriteSQR("    let $history_ = substr($history_, 9, 792)");
			WriteSQR("  end-if");
			WriteSQR("  if length($profile_) >= " + maxProfileLen + "");
			WriteSQR("    do debugproc_WriteAccumulatedData('P', $profile_)");
			WriteSQR("  end-if");
			Skip();

			WriteSQR("  if #where_ <> " + FLUSH_LINE);
			WriteSQR("    let $history_ = $history_ || edit(#where_, '00000000')");
			WriteSQR("  end-if");
			Skip();

			WriteSQR("  move #_DBG-_SaveEOF to #_end-file");
			Skip();

			// Starts timing for this statement; the next call closes it at the top of the
			// procedure.
			WriteSQR("  if #profiling_ and #where_ <> " + FLUSH_LINE);
			WriteSQR("    let $prfstmt_ = edit(#where_, '00000000')");
			WriteSQR("    let #prftime_ = to_number(edit(datenow(), 'SSSSSNNN'))");
			WriteSQR("  end-if");
			WriteSQR("end-procedure");
			Skip();

			// Parses one command record: character 1 is the tag and character 2 the modifier.
			// Parameters marked with a colon are returned to the caller.
			WriteSQR("begin-procedure debugproc_CheckCommonInput($in_, :$breakpoints_, :#tempbreakrangefrom_, :#tempbreakrangethru_, :#lastwatch_, :#stepping_, :#checkbreaks_, :#profiling_, :#break_)");
			WriteSQR("  move 0 to #break_");
			WriteSQR("  let $tag_ = substr($in_, 1, 1)");
			WriteSQR("  let $modifier_ = substr($in_, 2, 1)");
			Skip();

			WriteSQR("  if $tag_ = 'A'");
			// 'A' dumps an array: characters 3-9 give flag, row and column, followed by two
			// 8-digit upper bounds. Both indexes run from 0 up to and including their bound.
			WriteSQR("    let $varspec_ = substr($in_, 3, 7)");
			WriteSQR("    let #sub1_ = to_number(substr($in_, 10, 8))");
			WriteSQR("    let #sub2_ = to_number(substr($in_, 18, 8))");
			WriteSQR("    move 0 to #i_");
			WriteSQR("    while #i_ <= #sub1_");
			WriteSQR("      move 0 to #j_");
			WriteSQR("      while #j_ <= #sub2_");
			WriteSQR("        let $s_ = $varspec_ || edit(#i_, '00000000') || edit(#j_, '00000000')");
			WriteSQR("        do debugproc_GetVar($s_, $val_, #type_)");
			// Skips empty strings and zero numbers. A closing record with 16 nines in the
			// subscript positions ends the dump.
			WriteSQR("        if (#type_ = 0 and $val_ <>  '') or (#type_ = 1 and $val_ <> '0.000000')");
			WriteSQR("          do debugproc_WriteVariable('A', ' ', $s_, $val_)");
			WriteSQR("        end-if");
			WriteSQR("        add 1 to #j_");
			WriteSQR("      end-while");
			WriteSQR("      add 1 to #i_");
			WriteSQR("    end-while");
			WriteSQR("    let $s_ = $varspec_ || '9999999999999999'");
			WriteSQR("    do debugproc_WriteVariable('A', ' ', $s_, '')");
			WriteSQR("  end-if");
			Skip();

			WriteSQR("  if $tag_ = 'V'");
			WriteSQR("    let $varspec_ = substr($in_, 3, 23)");
			// Setting a value: each record carries hex text. A first varspec character of '1'
			// marks the last piece, matching the flag WriteVariable puts on its own output.
			WriteSQR("    if $modifier_ = 'S'");
			WriteSQR("      move '' to $val_");
			WriteSQR("      while 1");
			WriteSQR("        let $hex_ = substr($in_, 26, 99999)");
			WriteSQR("        move '' to $s_");
			WriteSQR("        move 0 to #i_");
			WriteSQR("        let #length_ = length($hex_)");
			WriteSQR("        while #i_ < #length_");
			WriteSQR("          add 2 to #i_");
			// Decodes one hex pair through its position in the digit string. For example, "4A"
			// gives (5-1)*16 + (11-1) = 74.
			WriteSQR("          let $s_ = $s_ || chr((instr('0123456789ABCDEF', substr($hex_, #i_  - 1, 1), 1) - 1) * 16 + instr('0123456789ABCDEF', substr($hex_, #i_, 1), 1) - 1)");
			WriteSQR("        end-while");
			WriteSQR("        let $val_ = $val_ || $s_");
			WriteSQR("        if substr($varspec_, 1, 1) = '1'");
			WriteSQR("          break");
			WriteSQR("        end-if");
			WriteSQR("        do debugproc_WaitForInput($in_, #inct_)");
			WriteSQR("        let $varspec_ = substr($in_, 3, 23)");
			WriteSQR("      end-while");
			WriteSQR("      do debugproc_SetVar($varspec_, $val_)");
			if (firstArrayRow != -1)
			{
				// For array rows, the stored value is read back and sent as an 'A' record so the
				// debugger's display follows the change.
				WriteSQR("      if to_number(substr($varspec_, 2, 4)) >= " + firstArrayRow);
				WriteSQR("        do debugproc_GetVar($varspec_, $val_, #type_)");
				WriteSQR("        do debugproc_WriteVariable('A', ' ', $varspec_, $val_)");
				WriteSQR("      end-if");
			}
			WriteSQR("    else");
			WriteSQR("      do debugproc_GetVar($varspec_, $val_, #type_)");
			// The P and N modifiers get a value cut to 100 characters plus '...'.
			WriteSQR("      if ($modifier_ = 'P' or $modifier_ = 'N') and length($val_) > 100");
			WriteSQR("        let $val_ = substr($val_, 1, 100) || '...'");
			WriteSQR("      end-if");
			WriteSQR("      do debugproc_WriteVariable('V', $modifier_, $varspec_, $val_)");
			WriteSQR("    end-if");
			WriteSQR("  end-if");
			Skip();

			WriteSQR("  if $tag_ = 'B'");
			// 'BT' carries "from/thru" and runs until that range is reached. Any other 'B'
			// replaces the whole breakpoint list.
			WriteSQR("    if $modifier_ = 'T'");
			WriteSQR("      let $s_ = substr($in_, 3, 99)");
			WriteSQR("      unstring $s_ by '/' into $tempbreakrangefrom_ $tempbreakrangethru_");
			WriteSQR("      let #tempbreakrangefrom_ = to_number($tempbreakrangefrom_)");
			WriteSQR("      let #tempbreakrangethru_ = to_number($tempbreakrangethru_)");
			WriteSQR("      move 0 to #stepping_");
			WriteSQR("      move 1 to #checkbreaks_");

			WriteSQR("      move 1 to #break_");
			WriteSQR("    else");
			WriteSQR("      let $breakpoints_ = substr($in_, 3, 99999)");
			WriteSQR("    end-if");
			WriteSQR("  end-if");
			Skip();

			WriteSQR("  if $tag_ = 'W'");
			WriteSQR("    let $varspec_ = substr($in_, 3, 23)");
			WriteSQR("    let $oper_ = substr($in_, 26, 2)");
			WriteSQR("    let $compare_ = substr($in_, 28, 99)");
			// 'WC' with an empty varspec drops all watches by resetting the count. Cleared slots
			// stay in the array but are skipped because they are empty.
			WriteSQR("    if $modifier_ = 'C' and $varspec_ = ''");
			WriteSQR("      move -1 to #lastwatch_");
			WriteSQR("    else");
			WriteSQR("      move -1 to #entry_");
			WriteSQR("      move -1 to #i_");
			WriteSQR("      while #i_ < #lastwatch_");
			WriteSQR("        add 1 to #i_");
			WriteSQR("        get $watchspec_ from DBG-_(0) ws(#i_)");
			// A slot with the same varspec wins over an earlier empty slot. Only the first empty
			// slot is remembered.
			WriteSQR("        if (substr($watchspec_, 1, 23) = $varspec_) or ($watchspec_ = '' and #entry_ = -1)");
			WriteSQR("          move #i_ to #entry_");
			WriteSQR("        end-if");
			WriteSQR("      end-while");
			// A new slot is appended only for a non-clear command while fewer than maxWatches
			// slots are used.
			WriteSQR("      if #entry_ = -1 and $modifier_ <> 'C' and #lastwatch_ < " + (maxWatches - 1));
			WriteSQR("        add 1 to #lastwatch_");
			WriteSQR("        move #lastwatch_ to #entry_");
			WriteSQR("      end-if");
			WriteSQR("      if #entry_ <> -1");
			// Storing the current value at once means the watch fires only on a later change.
			WriteSQR("        let DBG-_.ws(0, #entry_) = cond($modifier_ = 'C', '', substr($in_, 3, 999))");
			WriteSQR("        do debugproc_GetVar($varspec_, $val_, #type_)");
			WriteSQR("        let DBG-_.wv(0, #entry_) = $val_");
			WriteSQR("      end-if");
			WriteSQR("    end-if");
			WriteSQR("  end-if");
			Skip();

			WriteSQR("  if $tag_ = 'P'");
			// The modifier character, for example '1' or '0', becomes the numeric profiling flag.
			WriteSQR("    move $modifier_ to #profiling_");
			WriteSQR("  end-if");
			Skip();

			WriteSQR("  if $tag_ = 'S'");
			WriteSQR("    move 1 to #stepping_");
			WriteSQR("    move 1 to #break_");
			WriteSQR("  end-if");
			Skip();

			// 'R' runs with breakpoint and watch checks off; 'G' below runs with them on.
			WriteSQR("  if $tag_ = 'R'");
			WriteSQR("    move 0 to #stepping_");
			WriteSQR("    move 0 to #checkbreaks_");
			WriteSQR("    move 1 to #break_");
			WriteSQR("  end-if");
			Skip();

			WriteSQR("  if $tag_ = 'G'");
			WriteSQR("    move 0 to #stepping_");
			WriteSQR("    move 1 to #checkbreaks_");
			WriteSQR("    move 1 to #break_");
			WriteSQR("  end-if");
			Skip();

			// 'Z' turns stepping on without leaving the command loop.
			WriteSQR("  if $tag_ = 'Z'");
			WriteSQR("    move 1 to #stepping_");
			WriteSQR("  end-if");
			Skip();

			// 'E' closes the output file and ends the program.
			WriteSQR("  if $tag_ = 'E'");
			WriteSQR("    close 61781");
			WriteSQR("    stop quiet");
			WriteSQR("  end-if");
			WriteSQR("end-procedure");
			Skip();

			// Load first copies the addressed row of debuggee variables into DBG-_(0). The
			// column's field is then read, and numeric fields come back as text with #type_ 1.
			WriteSQR("begin-procedure debugproc_GetVar($varspec_, :$val_, :#type_)");
			WriteSQR("  do debugproc_Load($varspec_, #row_, #col_, #sub1_, #sub2_)");
			if (_variableRows != null)
			{
				WriteSQR("  evaluate #col_");
				for (index = 1; index <= _charCols; index++)
				{
					WriteSQR("    when = " + index);
					WriteSQR("      get $val_ from DBG-_(0) f" + index);
				}
				for (; index <= _charCols + _numCols; index++)
				{
					WriteSQR("    when = " + index);
					WriteSQR("      get #val_ from DBG-_(0) f" + index);
				}
				WriteSQR("  end-evaluate");
				WriteSQR("  move 0 to #type_");
				WriteSQR("  if #col_ > " + _charCols);
				WriteSQR("    move #val_ to $val_");
				WriteSQR("    move 1 to #type_");
				WriteSQR("  end-if");
			}
			WriteSQR("end-procedure");
			Skip();

			// Load runs first, so every field of the row holds the current value before one field
			// is overwritten. The row write-back below then leaves the row's other variables
			// unchanged.
			WriteSQR("begin-procedure debugproc_SetVar($varspec_, $val_)");
			WriteSQR("  do debugproc_Load($varspec_, #row_, #col_, #sub1_, #sub2_)");
			if (_variableRows != null)
			{
				WriteSQR("  if #col_ > " + _charCols);
				WriteSQR("    move $val_ to #val_");
				WriteSQR("  end-if");
				WriteSQR("  evaluate #col_");
				for (index = 1; index <= _charCols; index++)
				{
					WriteSQR("    when = " + index);
					WriteSQR("      put $val_ into DBG-_(0) f" + index);
				}
				for (; index <= _charCols + _numCols; index++)
				{
					WriteSQR("    when = " + index);
					WriteSQR("      put #val_ into DBG-_(0) f" + index);
				}
				WriteSQR("  end-evaluate");
			}

			if (_variableRows != null)
			{
				_preserveCommaSpace = true;
				WriteSQR("  evaluate #row_");
				char[] s = new char[] { ' ' };
				for (index = 1; index < _variableRows.Length; index++)
				{
					WriteSQR("    when = " + index);
					
					args = _variableRows[index].Split(s);
					if (_variableRows[index].IndexOf(" * ") == -1)
					{
						varList = "";
						for (i = 0; i < args.Length; i++)
						{
							if (args[i].StartsWith("&"))
							{
								// Names starting with '&' are read into $dummy_ and are not
								// written back.
								varList += "$dummy_ ";
							}
							else if (args[i] == "#_END-FILE")
							{
								// The #_END-FILE entry targets the saved copy, which is restored
								// into #_end-file when the main procedure returns.
								varList += "#_DBG-_SaveEOF ";
							}
							else
							{
								varList = varList + args[i] + " ";
							}
						}
						WriteSQR("      get " + varList + " from DBG-_(0)");
					}
					else
					{
						// Char tokens take f1 onwards, and the star jumps to the numeric block.
						// For example, with _charCols 3, "a b * c" maps a to f1, b to f2 and c to
						// f4.
						col = 0;
						numeric = false;
						for (tokenIndex = 0; tokenIndex < args.Length; tokenIndex++)
						{
							if (args[tokenIndex] == "*")
							{
								col = _charCols;
								numeric = true;
							}
							else if (args[tokenIndex].Trim().Length > 0)
							{
								if (args[tokenIndex].IndexOfAny(punct) >= 0)
								{
									WriteSQR("      get " + (numeric ? "#" : "$") + "temp_ from DBG-_(0) f" + ++col);
									// A token such as "arr.$f" becomes "arr(#sub1_) $f(#sub2_)" in
									// a put statement, going through #temp_ or $temp_.
									WriteSQR("      put " + (numeric ? "#" : "$") + "temp_ into " + args[tokenIndex].Replace(".", "(#sub1_) ") + "(#sub2_)");
								}
								else
								{
									WriteSQR("      let " + args[tokenIndex] + "(#sub1_, #sub2_) = DBG-_.f" + ++col + "(0)");
								}
							}
						}
					}
				}
				WriteSQR("  end-evaluate");
				_preserveCommaSpace = false;
			}
			WriteSQR("end-procedure");
			Skip();

			// Varspec layout: character 1 is the flag, 2-5 the row, 6-7 the column, 8-15 the first
			// subscript and 16-23 the second.
			WriteSQR("begin-procedure debugproc_Load($varspec_, :#row_, :#col_, :#sub1_, :#sub2_)");
			WriteSQR("  let #row_ = to_number(substr($varspec_, 2, 4))");
			WriteSQR("  let #col_ = to_number(substr($varspec_, 6, 2))");
			WriteSQR("  let #sub1_ = to_number(substr($varspec_, 8, 8))");
			WriteSQR("  let #sub2_ = to_number(substr($varspec_, 16, 8))");
			if (_variableRows != null)
			{
				_preserveCommaSpace = true;
				WriteSQR("  evaluate #row_");
				char[] separators = new char[] { ' ' };
				for (index = 1; index < _variableRows.Length; index++)
				{
					WriteSQR("    when = " + index);
					String[] tokens = _variableRows[index].Split(separators);
					if (_variableRows[index].IndexOf(" * ") == -1)
					{
						String buffer = "";
						int colvarNo = 0;
						for( int g = 0; g < tokens.Length; g++ )
						{
							if (tokens[g].StartsWith("&"))
							{
								colvarNo++;
								// Each '&' name is copied into a numbered $colvarN_. WriteSQR
								// renames only $colvar1_ to $colvar14_.
								WriteSQR("      move " + tokens[g] + " to $colvar" + colvarNo + "_");
								buffer += "$colvar" + colvarNo + "_ ";
							}
							else if (tokens[g] == "#_END-FILE")
							{
								buffer += "#_DBG-_SaveEOF ";
							}
							else
							{
								buffer = buffer + tokens[g] + " ";
							}
						}
						WriteSQR("      put " + buffer + " into DBG-_(0)");
					}
					else
					{
						col = 0;
						numeric = false;
						for (tokenIndex = 0; tokenIndex < tokens.Length; tokenIndex++)
						{
							if (tokens[tokenIndex] == "*")
							{
								col = _charCols;
								numeric = true;
							}
							else if (tokens[tokenIndex].Trim().Length > 0)
							{
								if (tokens[tokenIndex].IndexOfAny(punct) >= 0)
								{
									WriteSQR("      get " + (numeric ? "#" : "$") + "temp_ from " + tokens[tokenIndex].Replace(".", "(#sub1_) ") + "(#sub2_)");
									WriteSQR("      put " + (numeric ? "#" : "$") + "temp_ into DBG-_(0) f" + ++col);
								}
								else
								{
									WriteSQR("      let DBG-_.f" + ++col + "(0) = " + tokens[tokenIndex] + "(#sub1_, #sub2_)");
								}
							}
						}
					}
				}
				WriteSQR("  end-evaluate");
				_preserveCommaSpace = false;
			}
			WriteSQR("end-procedure");
			Skip();

			// Sends the accumulated text only when it is not empty, and clears the caller's
			// variable through the by-reference parameter.
			WriteSQR("begin-procedure debugproc_WriteAccumulatedData($tag_, :$val_)");
			WriteSQR("  if $val_ <> ''");
			WriteSQR("    do debugproc_WriteOutputFile($tag_, ' ', $val_, '')");
			WriteSQR("    move '' to $val_");
			WriteSQR("  end-if");
			WriteSQR("end-procedure");
			Skip();

			WriteSQR("begin-procedure debugproc_WriteVariable($tag_, $modifier_, $varspec_, $out_)");
			// The loop runs at least once, so an empty value still sends one record.
			WriteSQR("  while 1");
			WriteSQR("    let $val_ = substr($out_, 1, " + maxMessage + ")");
			WriteSQR("    let $out_ = substr($out_, " + (maxMessage + 1) + ", 99999)");
			WriteSQR("    if $modifier_ <> 'P' and $modifier_ <> 'N'");
			// The first varspec character becomes '1' on the last piece and '0' otherwise. P and N
			// keep their varspec as it is.
			WriteSQR("      let $varspec_ = cond($out_ = '', '1', '0') || substr($varspec_, 2, 99)");
			WriteSQR("    end-if");
			WriteSQR("    move '' to $hex_");
			WriteSQR("    move 0 to #i_");
			WriteSQR("    let #length_ = length($val_)");
			WriteSQR("    while #i_ < #length_");
			WriteSQR("      add 1 to #i_");
			WriteSQR("      let #j_ = ascii(substr($val_, #i_, 1))");
			// Each character becomes two hex digits. For example, code 74 gives floor(74/16)=4, so
			// '4', and 74%16=10, so 'A'.
			WriteSQR("      let $hex_ = $hex_ || substr('0123456789ABCDEF', floor(#j_ / 16) + 1, 1) || substr('0123456789ABCDEF', (#j_ % 16) + 1, 1)");
			WriteSQR("    end-while");
			WriteSQR("    do debugproc_WriteOutputFile($tag_, $modifier_, $varspec_, $hex_)");
			WriteSQR("    if $out_ = ''");
			WriteSQR("      break");
			WriteSQR("    end-if");
			WriteSQR("  end-while");
			WriteSQR("end-procedure");
			Skip();

			WriteSQR("begin-procedure debugproc_WaitForInput(:$in_, :#inct_)");
			WriteSQR("  while 1");
			WriteSQR("    do debugproc_ReadInputFile($in_, #inct_)");
			WriteSQR("    if not #_end-file");
			WriteSQR("      break");
			WriteSQR("    end-if");
			// At end of file, runs sqrdbgp.exe with the byte count consumed so far and the input
			// file name, waits for it, and then tries reading again.
			WriteSQR("    let $s_ = 'cmd /c \"" + Global.AppPath + "\\sqrdbgp.exe\" ' || edit(#inct_, '888888888888') || ' [[[COMMFILED2S]]]'");
			WriteSQR("    call system using $s_ #pollstat_ WAIT");
			WriteSQR("  end-while");
			WriteSQR("end-procedure");
			Skip();

			WriteSQR("begin-procedure debugproc_ReadInputFile(:$in_, :#inct_)");
			WriteSQR("  read 61782 into $in_:" + busBufferLen);
			WriteSQR("  if not #_end-file");
			// The byte count grows by each record's length plus 2.
			WriteSQR("    let #inct_ = #inct_ + length($in_) + 2");
			WriteSQR("  end-if");
			WriteSQR("end-procedure");
			Skip();

			WriteSQR("begin-procedure debugproc_WriteOutputFile($out1_, $out2_, $out3_, $out4_)");
			// All four fields are written as one record.
			WriteSQR("  write 61781 from $out1_ $out2_ $out3_ $out4_");
			WriteSQR("end-procedure");
			Skip();

            WriteSQR("begin-procedure debugproc_WriteInputStatementNotification");
            // Written through the name from Global.SQRInputNotificationProcName; it sends only the
            // tag 'I '.
            WriteSQR("  write 61781 from 'I '");
            WriteSQR("end-procedure");
		}
	}
}
