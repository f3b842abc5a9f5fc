/*
 * Holds the text of IEC 61131-3 keywords, delimiters and literal markers as public static strings.
 * It also builds fragments from them with spaces, tabs and newlines for writing declarations.
 * Keywords gathers the reserved words into one array. All fields are plain mutable statics, set
 * once during type initialization in textual order.
 */
using System;

namespace qualelia.qualeliaLogic.IEC.Parser
{
	public class IecKeyword
	{
        /// <summary>
        /// Environment.NewLine is "\r\n" on Windows and "\n" elsewhere, so every fragment built
        /// from Crlf differs by platform.
        /// </summary>
        public static string Crlf = System.Environment.NewLine;
		public static int	 SizeStrDflt	= 32;
		public static int	 SizeStrMax	= 251;
		public static string Action			= "ACTION";
		public static string EndAction		= "END_ACTION";
		public static string Array			= "ARRAY";
		public static string Of				= "OF";
		public static string At				= "AT";
		public static string Case			= "CASE";
		public static string Else			= "ELSE";
		public static string EndCase		= "END_CASE";
		public static string Config			= "CONFIGURATION";
		public static string EndConfig		= "END_CONFIGURATION";
		public static string Const			= "CONSTANT";
		public static string En				= "EN";
		public static string Eno			= "ENO";
		public static string Exit			= "EXIT";
		public static string False			= "FALSE";
		public static string FEdge			= "F_EDGE";
		public static string For			= "FOR";
		public static string To				= "TO";
		public static string By				= "BY";
		public static string Do				= "DO";
		public static string EndFor			= "END_FOR";
		public static string Fnct			= "FUNCTION";
		public static string EndFnct		= "END_FUNCTION";
		public static string FnctBlck		= "FUNCTION_BLOCK";
		public static string EndFnctBlck	= "END_FUNCTION_BLOCK";
		public static string If				= "IF";
		public static string Then			= "THEN";
		public static string ElseIf			= "ELSIF";
		public static string EndIf			= "END_IF";
		public static string InitStep		= "INITIAL_STEP";
		public static string EndStep		= "END_STEP";
		public static string Not			= "NOT";
		public static string Mod			= "MOD";
		public static string And			= "AND";
		public static string Xor			= "XOR";
		public static string Or				= "OR";
		public static string Prog			= "PROGRAM";
		public static string With			= "WITH";
		public static string EndProg		= "END_PROGRAM";
		public static string REdge			= "R_EDGE";
		public static string ReadOnly		= "READ_ONLY";
		public static string ReadWrite		= "READ_WRITE";
		public static string Repeat			= "REPEAT";
		public static string Until			= "UNTIL";
		public static string EndRepeat		= "END_REPEAT";
		public static string Rsrc			= "RESOURCE";
		public static string On				= "ON";
		public static string EndRsrc		= "END_RESOURCE";
		public static string Retain			= "RETAIN";
		public static string Return			= "RETURN";
		public static string Step			= "STEP";
		public static string Struct			= "STRUCT";
		public static string EndStruct		= "END_STRUCT";
		public static string Task			= "TASK";
		public static string Trans			= "TRANSITION";
		public static string From			= "FROM";
		public static string EndTrans		= "END_TRANSITION";
		public static string True			= "TRUE";
		public static string Type			= "TYPE";
		public static string EndType		= "END_TYPE";
		public static string Var			= "VAR";
		public static string EndVar			= "END_VAR";
		public static string VarIn			= "VAR_INPUT";
		public static string VarOut			= "VAR_OUTPUT";
		public static string VarInOut		= "VAR_IN_OUT";
		public static string VarExt			= "VAR_EXTERNAL";
		public static string VarAcc			= "VAR_ACCESS";
		public static string VarGlob		= "VAR_GLOBAL";
		public static string While			= "WHILE";
		public static string EndWhile		= "END_WHILE";
		public static string Time			= "TIME";
		/// <summary>
		/// Short form of TIME, written before NumericSign in duration literals such as T#1h30m.
		/// </summary>
		public static string TimeSc			= "T";
		public static string Underscore		= "_";
		public static string NumericSign	= "#";
		public static string Plus			= "+";
		public static string Minus			= "-";
		/// <summary>
		/// Several begin/end pairs share one character: "[" for sizes, array inits and subscripts,
		/// and "(" for ranges, multiple inits and enum lists. Changing one field leaves its twins
		/// unchanged.
		/// </summary>
		public static string SizeBegin		= "[";
		public static string SizeEnd		= "]";
		public static string ArrayInitBegin	= "[";
		public static string ArrayInitEnd	= "]";
		public static string ArraySubscriptBegin	= "[";
		public static string ArraySubscriptEnd		= "]";
		public static string RangeBegin		= "(";
		public static string RangeEnd		= ")";
		public static string MultipleInitBegin	= "(";
		public static string MultipleInitEnd= ")";
		public static string EnumListBegin	= "(";
		public static string EnumListEnd	= ")";
		public static string SurString		= "'";
		public static string SurWString		= "\"";
		public static string SepDecl		= ";";
		public static string SepVal			= ",";
		public static string SepType		= ":";
		public static string SepDflt		= ":=";
		public static string SepRange		= "..";
		public static string SepDecimal		= ".";
		/// <summary>
		/// SepMs starts with the same letter as SepMins. In T#5ms, matching "m" alone would read a
		/// minutes unit and leave a stray "s".
		/// </summary>
		public static string SepExponent	= "e";
		public static string SepDays		= "d";
		public static string SepHours		= "h";
		public static string SepMins		= "m";
		public static string SepSecs		= "s";
		public static string SepMs			= "ms";
		/// <summary>
		/// These fragments read the fields above during static initialization, in textual order.
		/// Moving one above a field it uses makes that field read as null, so RangeBeginWs would
		/// become just " ". Reassigning a base field later does not update them.
		/// </summary>
		public static string RangeBeginWs	= " " + RangeBegin;
		public static string SepDfltWs		= " " + SepDflt + " ";
		public static string SepTypeWs		= " " + SepType + " ";
		public static string SepValWs		= SepVal + " ";
		/// <summary>
		/// A comma, a space, then a newline, so each following list item starts on a fresh line.
		/// </summary>
		public static string SepValCrlf		= SepVal + " " + Crlf;
		/// <summary>
		/// ArrayBeg and ArrayEnd wrap a range and precede the element type: "ARRAY [" + "1..10" +
		/// "] OF " + "INT" gives "ARRAY [1..10] OF INT".
		/// </summary>
		public static string ArrayBeg		= Array + " " + ArraySubscriptBegin;
		public static string ArrayEnd		= ArraySubscriptEnd + " " + Of + " ";
		/// <summary>
		/// Produces " : ", a newline, a tab and "(", so an enum list starts on an indented line
		/// after the colon. EnumEnd closes it with ")" alone.
		/// </summary>
		public static string EnumBeg		= SepTypeWs + Crlf + "\t" + EnumListBegin;
		public static string EnumEnd		= EnumListEnd;
		/// <summary>
		/// Puts STRUCT on its own indented line after " : ". StructEnd ends the block with a tab,
		/// END_STRUCT, ";" and a newline.
		/// </summary>
		public static string StructBeg		= SepTypeWs + Crlf + "\t" + Struct + Crlf;
		public static string StructEnd		= "\t" + EndStruct + SepDecl + Crlf;
		public static string Indent			= "\t";
		public static string Indent2		= "\t\t";

		/// <summary>
		/// Seventy reserved words, excluding TIME, T and all punctuation. The array holds the
		/// strings as they were at initialization. Every entry is uppercase, so a case-sensitive
		/// comparison against it matches only uppercase source text.
		/// </summary>
		public static string[] Keywords = new string[]
		{
			Action,
			EndAction,
			Array,
			Of,
			At,
			Case,
			Else,
			EndCase,
			Config,
			EndConfig,
			Const,
			En,
			Eno,
			Exit,
			False,
			FEdge,
			For,
			To,
			By,
			Do,
			EndFor,
			Fnct,
			EndFnct,
			FnctBlck,
			EndFnctBlck,
			If,
			Then,
			ElseIf,
			EndIf,
			InitStep,
			EndStep,
			Not,
			Mod,
			And,
			Xor,
			Or,
			Prog,
			With,
			EndProg,
			REdge,
			ReadOnly,
			ReadWrite,
			Repeat,
			Until,
			EndRepeat,
			Rsrc,
			On,
			EndRsrc,
			Retain,
			Return,
			Step,
			Struct,
			EndStruct,
			Task,
			Trans,
			From,
			EndTrans,
			True,
			Type,
			EndType,
			Var,
			EndVar,
			VarIn,
			VarOut,
			VarInOut,
			VarExt,
			VarAcc,
			VarGlob,
			While,
			EndWhile
		};
	}
}
