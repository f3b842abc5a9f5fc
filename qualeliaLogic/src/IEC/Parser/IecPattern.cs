/*
 * Builds the regular-expression source strings for IEC type names, literals, initializers and type
 * declarations, all held in public static fields that the static constructor fills once. Each
 * pattern is a string concatenation of earlier fields and IecKeyword tokens, so the constructor's
 * statement order is the dependency order: a field read before its own assignment is still null
 * and adds nothing. The finished text is copied into the larger patterns, so reassigning a small
 * pattern at run time leaves the composed ones unchanged. Pieces are marked with (?{n} prefixes,
 * and the larger specs number their own marks past those of the pieces they embed.
 */
namespace qualelia.qualeliaLogic.IEC.Parser
{
    /// <summary>
    /// Holds only static pattern strings; no instance of the class is needed to read them.
    /// </summary>
    public class IecPattern
    {
        public static string Letter              ;
        public static string Digit               ;
        public static string LetterOrDigit       ;
        public static string Bit                 ;
        public static string OctalDigit          ;
        public static string HexDigit            ;
        public static string Identifier          ;

        public static string BitStringTypeName   ;
        public static string SignedIntegerTypeName;
        public static string UnsignedIntegerTypeName;
        public static string IntegerTypeName;
        public static string RealTypeName        ;
        public static string NumericTypeName     ;
        public static string DateTypeName        ;
        public static string ElemStrTypeName     ;
        public static string ElementaryTypeName  ;

        public static string SimpleTypeName      ;
        public static string StringTypeName      ;
        public static string SubrangeTypeName    ;
        public static string ArrayTypeName       ;
        public static string EnumTypeName        ;
        public static string StructTypeName      ;
        public static string SingleElemTypeName  ;
        public static string DerivedTypeName     ;

        public static string NonGenericTypeName  ;

        public static string CommonCharRep       ;
        public static string SingleByteCharRep   ;
        public static string DoubleByteCharRep   ;
        public static string SingleByteCharString;
        public static string DoubleByteCharString;
        public static string CharString          ;
        public static string Integer             ;
        public static string PlusOrMinus         ;
        public static string SignedInteger       ;
        public static string UnsignedInteger     ;
        public static string BinaryInteger       ;
        public static string OctalInteger        ;
        public static string HexInteger          ;
        public static string FixedPoint          ;
        public static string Millisecs           ;
        public static string Seconds             ;
        public static string Minutes             ;
        public static string Hours               ;
        public static string Days                ;
        public static string Interval            ;
        public static string Duration            ;
        public static string DaySecond           ;
        public static string DayMinute           ;
        public static string DayHour             ;
        public static string DayTime             ;
        public static string Day                 ;
        public static string Month               ;
        public static string Year                ;
        public static string DateLiteral         ;
        public static string Date                ;
        public static string TimeOfDay           ;
        public static string DateAndTime         ;
        public static string TimeLiteral         ;
        public static string IntegerLiteral      ;
        public static string BooleanLiteral      ;
        public static string BitStringLiteral    ;
        public static string Exponent            ;
        public static string RealLiteral         ;
        public static string NumericLiteral      ;
        public static string Constant            ;
        public static string ArrayInitGnrl       ;
        public static string StructInitGnrl      ;
        public static string EnumValue           ;
        public static string Initialization      ;
        public static string ArrayInitElems      ;
        public static string ArrayInit           ;
        public static string StructElemInit      ;
        public static string StructInit          ;
        public static string Subrange            ;
        public static string ArraySpec           ;
        public static string EnumSpec            ;
        public static string StructElemDecl      ;
        public static string StructSpec          ;
        public static string DataTypeDeclSect    ;
        public static string DataTypeDecl        ;

        public static string SimpleTypeSpecInit  ;
        public static string StringTypeSpecInit  ;
        public static string SubrangeTypeSpecInit;
        public static string ArrayTypeSpecInit   ;
        public static string EnumTypeSpecInit    ;

        /// <summary>
        /// Runs once, before the first access to any field, so every field is already composed when
        /// read from outside.
        /// </summary>
        static IecPattern()
        {
            Letter        = @"[A-Za-z]";
            Digit         = @"[0-9]";
            LetterOrDigit = @"(" + Letter + @"|" + Digit + @")";
            Bit           = @"[01]";
            OctalDigit    = @"[0-7]";
            HexDigit      = @"[0-9A-Fa-f]";
            // An identifier starts with a letter, or with an Underscore followed by a letter or
            // digit; after that, at most one Underscore may come before each letter or digit, so
            // two in a row or one at the end cannot match.
            Identifier    = @"(" + Letter + @"|(" + IecKeyword.Underscore + LetterOrDigit + @"))(" + IecKeyword.Underscore + @"?" + LetterOrDigit + @")*";

            BitStringTypeName    = @"(" + "BOOL" + @"|BYTE|DWORD|LWORD|WORD)";
            SignedIntegerTypeName    = @"(" + "SINT" + @"|DINT|LINT|INT)";
            UnsignedIntegerTypeName  = @"(" + @"USINT"+@"|UDINT|ULINT|UINT)";
            IntegerTypeName          = @"(" + UnsignedIntegerTypeName + @"|" + SignedIntegerTypeName + @")";
            RealTypeName             = @"(" + @"LREAL"+@"|REAL)";
            NumericTypeName          = @"(" + RealTypeName + @"|" + IntegerTypeName + @")";
            // DATE_AND_TIME comes before DATE, so the leftmost-first alternation takes the whole
            // word instead of stopping after its shorter prefix.
            DateTypeName             = @"(" + @"TIME_OF_DAY"+@"|TOD|DATE_AND_TIME|DT|DATE)";
            ElemStrTypeName          = @"(" + @"WSTRING"+@"|STRING)";
            // TIME comes last, after the date names that include TIME_OF_DAY.
            ElementaryTypeName       = @"(" + BitStringTypeName + @"|" + DateTypeName + @"|" + NumericTypeName + @"|" + ElemStrTypeName + @"|TIME)";

            SimpleTypeName       = Identifier;
            StringTypeName       = Identifier;
            SubrangeTypeName     = Identifier;
            ArrayTypeName        = Identifier;
            EnumTypeName         = Identifier;
            StructTypeName       = Identifier;
            // Each derived kind reuses the Identifier pattern, so these alternations cannot tell
            // an enum name from a subrange or simple name; they only accept the identifier form.
            SingleElemTypeName   = @"(" + EnumTypeName + @"|" + SubrangeTypeName + @"|" + SimpleTypeName + @")";
            DerivedTypeName      = @"(" + StringTypeName + @"|" + StructTypeName + @"|" + ArrayTypeName + @"|" + SingleElemTypeName + @")";
            NonGenericTypeName   = @"(" + DerivedTypeName + @"|" + ElementaryTypeName + @")";

            // Accepts any character except the dollar sign, the two string delimiters and the
            // control characters listed, or a dollar sign followed by one of the letters L, N, P,
            // R, T in either case or by a second dollar sign.
            CommonCharRep        = @"([^\$"+ IecKeyword.SurWString +IecKeyword.SurString + @"\f\n\r\t\v]|(\$[\$LNPRTlnprt]))";
            // A single-byte string also allows its own delimiter only when escaped with a dollar
            // sign, the wide delimiter as is, and a dollar sign with exactly two hex digits; the
            // wide form below mirrors this with four hex digits.
            SingleByteCharRep    = @"(" + CommonCharRep + @"|\$" + IecKeyword.SurString + @"|" + IecKeyword.SurWString + @"|\$" + HexDigit + HexDigit + @")";
            DoubleByteCharRep    = @"(" + CommonCharRep + @"|\$" + IecKeyword.SurWString + @"|" + IecKeyword.SurString + @"|\$" + HexDigit + HexDigit + HexDigit + HexDigit + @")";
            // The repetition is zero or more, so a pair of delimiters with nothing between them
            // matches as an empty string.
            SingleByteCharString = @"(" + IecKeyword.SurString + @"(" + SingleByteCharRep + @"*)" + IecKeyword.SurString + @")";
            DoubleByteCharString = @"(" + IecKeyword.SurWString + @"(" + DoubleByteCharRep + @"*)" + IecKeyword.SurWString + @")";
            CharString           = @"(" + SingleByteCharString + @"|" + DoubleByteCharString + @")";

            // Digits may be grouped by single Underscores between them, never leading or trailing.
            Integer           = @"(" + Digit + @"(" + IecKeyword.Underscore + @"?" + Digit + @")*)";
            PlusOrMinus       = @"[" + IecKeyword.Plus + IecKeyword.Minus + @"]";
            SignedInteger     = @"(" + PlusOrMinus + @"?" + Integer + @")";
            UnsignedInteger   = Integer;
            // The radix is written as the literal digits 2, 8 or 16 before NumericSign, and only
            // digits of that base may follow.
            BinaryInteger     = @"(" + @"2" + IecKeyword.NumericSign + Bit + @"(" + IecKeyword.Underscore + @"?" + Bit + @")*)";
            OctalInteger      = @"(" + @"8" + IecKeyword.NumericSign + OctalDigit + @"(" + IecKeyword.Underscore + @"?" + OctalDigit + @")*)";
            HexInteger        = @"(" + @"16" + IecKeyword.NumericSign + HexDigit + @"(" + IecKeyword.Underscore + @"?" + HexDigit + @")*)";

            // The fractional part is optional, so a plain Integer also matches; the backslash
            // makes the first character of SepDecimal literal.
            FixedPoint        = @"(" + Integer + @"(\" + IecKeyword.SepDecimal + Integer + @")?)";
            Millisecs         = @"(" + FixedPoint + IecKeyword.SepMs + @")";
            // Each unit level either holds an Integer followed by the next finer level or ends
            // with a FixedPoint value in that unit, so only the last unit written may carry a
            // fraction.
            Seconds           = @"((" + Integer + IecKeyword.SepSecs + IecKeyword.Underscore + @"?" + Millisecs + @")|(" + FixedPoint + IecKeyword.SepSecs + @"))";
            Minutes           = @"((" + Integer + IecKeyword.SepMins + IecKeyword.Underscore + @"?" + Seconds + @")|(" + FixedPoint + IecKeyword.SepMins + @"))";
            Hours             =  @"((" + Integer + IecKeyword.SepHours + IecKeyword.Underscore + @"?" + Minutes + @")|(" + FixedPoint + IecKeyword.SepHours + @"))";
            Days              = @"((" + Integer + IecKeyword.SepDays + IecKeyword.Underscore + @"?" + Hours + @")|(" + FixedPoint + IecKeyword.SepDays + @"))";
            Interval          = @"(" + Millisecs + @"|" + Seconds + @"|" + Minutes + @"|" + Hours + @"|" + Days + @")";
            // An optional Minus may come after NumericSign, before the interval.
            Duration          = @"((" + IecKeyword.Time + @"|" + IecKeyword.TimeSc + @")" + IecKeyword.NumericSign + @"(" + IecKeyword.Minus + @"?" + Interval + @"))";
            DaySecond         = FixedPoint;
            DayMinute         = Integer;
            DayHour           = Integer;
            // For 12:30:15, DayHour matches 12, DayMinute 30 and DaySecond 15 with its fraction
            // omitted; the values are not range-checked here.
            DayTime           = @"(" + DayHour + @":" + DayMinute + @":" + DaySecond + @")";
            Day               = Integer;
            Month             = Integer;
            Year              = Integer;
            // Year, month and day are plain Integers joined by hyphens, with no range checks.
            DateLiteral       = @"(" + Year + @"-" + Month + @"-" + Day + @")";
            Date              = @"((" + "D" + @"|" + "DATE" + @")" + IecKeyword.NumericSign + DateLiteral + @")";
            TimeOfDay         = @"((" + @"TOD" + @"|" + @"TIME_OF_DAY" + @")" + IecKeyword.NumericSign + DayTime + @")";
            // The date and the time of day are joined by a literal hyphen.
            DateAndTime       = @"((" + @"DT" + @"|" + @"DATE_AND_TIME" + @")" + IecKeyword.NumericSign + DateLiteral + @"-" + DayTime + @")";
            TimeLiteral       = @"(" + DateAndTime + @"|" + Date + @"|" + TimeOfDay + @"|" + Duration + @")";

            // The based forms are tried before SignedInteger; for a hex literal starting with 16,
            // SignedInteger would otherwise take the 16 alone and stop before NumericSign.
            IntegerLiteral    = @"((" + IntegerTypeName + IecKeyword.NumericSign + @")?(" + HexInteger + @"|" + OctalInteger + @"|" + BinaryInteger + @"|" + SignedInteger + @"))";
            // The value is 0, 1, TRUE or FALSE, with an optional BOOL prefix.
            BooleanLiteral    = @"((" + @"BOOL" + IecKeyword.NumericSign + @")?" + @"(" + Bit + @"|TRUE|FALSE))";
            BitStringLiteral  = @"(((" + @"BYTE" + @"|WORD|DWORD|LWORD" + @")" + IecKeyword.NumericSign + @")?(" + HexInteger + @"|" + OctalInteger + @"|" + BinaryInteger + @"|" + UnsignedInteger + @"))";
            Exponent          = @"([Ee]" + PlusOrMinus + @"?" + Integer + @")";
            // Digits are required on both sides of the point: 3.14E2 matches as SignedInteger 3,
            // the point, Integer 14 and Exponent E2, while 3. or .5 does not.
            RealLiteral       = @"((" + RealTypeName + IecKeyword.NumericSign + @")?(" + SignedInteger + @"\." + Integer + Exponent + @"?))";
            // RealLiteral is tried first because IntegerLiteral would match the 3 of 3.14 and
            // leave the fraction behind.
            NumericLiteral    = @"(" + RealLiteral + @"|" + IntegerLiteral + @")";
            Constant          = @"(" + NumericLiteral + @"|" + CharString + @"|" + TimeLiteral + @"|" + BitStringLiteral + @"|" + BooleanLiteral + @")";

            // After the opening character, at least one non-whitespace character is required, and
            // the lazy body ends at the first ArrayInitEnd character after it.
            ArrayInitGnrl     = @"\" + IecKeyword.ArrayInitBegin + @"\s*\S[\s\S]*?\" + IecKeyword.ArrayInitEnd;
            StructInitGnrl    = @"\" + IecKeyword.MultipleInitBegin + @"\s*\S[\s\S]*?\" + IecKeyword.MultipleInitEnd;
            // An enum value is an Identifier with an optional type-name prefix before NumericSign.
            EnumValue         = @"((" + EnumTypeName + @")" + IecKeyword.NumericSign + @")?(" + Identifier + @")";
            // Constant comes first, so words such as TRUE, which Identifier would also accept, are
            // taken as constants.
            Initialization    = @"(" + Constant + @")|(" + EnumValue + @")|(" + ArrayInitGnrl + @")|(" + StructInitGnrl + @")";
            // An element is either one initialization or a repeat form: an Integer count, then an
            // optional value between MultipleInitBegin and MultipleInitEnd.
            ArrayInitElems    = @"(?{1}" + Initialization + @")|((?{2}" + Integer + @")\s*\" + IecKeyword.MultipleInitBegin + @"\s*(?{1}" + Initialization + @")?\s*\" + IecKeyword.MultipleInitEnd + @")";
            // At least one element is required; further elements follow SepVal, each marked with
            // the same (?{0} prefix.
            ArrayInit         = @"\" + IecKeyword.ArrayInitBegin + @"\s*(?{0}" + ArrayInitElems + @")\s*(" + IecKeyword.SepVal + @"\s*(?{0}" + ArrayInitElems + @"?)\s*)*" + @"\s*\" + IecKeyword.ArrayInitEnd;
            StructElemInit    = @"(?{1}" + Identifier + @")\s*" + IecKeyword.SepDflt + @"\s*(?{2}" + Initialization + @")";
            // One or more element initializers, each an Identifier, SepDflt and value, joined by
            // SepVal.
            StructInit        = @"\" + IecKeyword.MultipleInitBegin + @"\s*(?{0}" + StructElemInit + @")\s*(" + IecKeyword.SepVal + @"\s*(?{0}" + StructElemInit + @")\s*)*" + @"\s*\" + IecKeyword.MultipleInitEnd;
            // Two SignedIntegers joined by a literal "..", whitespace allowed around each; 0..9
            // gives 0 and 9, and the lower bound is not checked against the upper.
            Subrange          = @"\s*(?{0}" + SignedInteger + @")\s*" + @"\.\." + @"\s*(?{1}" + SignedInteger + @")\s*";
            // One or more subranges are separated by SepVal; whitespace is required on both sides
            // of the Of keyword.
            ArraySpec         = @"\s*" + IecKeyword.Array + @"\s*\" + IecKeyword.ArraySubscriptBegin + Subrange + @"(" + IecKeyword.SepVal + Subrange + @")*\" + IecKeyword.ArraySubscriptEnd + @"\s+" + IecKeyword.Of + @"\s+(?{2}" + NonGenericTypeName + @")\s*";
            // One or more enum values are separated by SepVal inside the list delimiters.
            EnumSpec          = @"\s*\" + IecKeyword.EnumListBegin + @"\s*(?{0}" + EnumValue + @")\s*(" + IecKeyword.SepVal + @"\s*(?{0}" + EnumValue + @")\s*)*" + @"\" + IecKeyword.EnumListEnd + @"\s*";
            StructElemDecl    = @"\s*" + @"" + Identifier + @"" + @"\s*" + IecKeyword.SepType + @"\s*" + @"" + NonGenericTypeName + @"" + @"\s*(" + IecKeyword.SepDflt + @"\s*" + @"" + Initialization + @"" + @")?\s*";
            // Whitespace must follow the Struct keyword, and every element declaration, including
            // the last, ends with SepDecl before EndStruct.
            StructSpec        = @"\s*" + @"" + IecKeyword.Struct + @"" + @"\s+(?{0}" + StructElemDecl + @")\s*" + IecKeyword.SepDecl + @"\s*((?{0}" + StructElemDecl + @")\s*" + IecKeyword.SepDecl + @")*" + @"\s*" + @"" + IecKeyword.EndStruct + @"" + @"\s*";

            // Declarations are taken lazily up to each separator; a structure declaration runs on
            // to its end keyword. At least one whitespace character must come before the end keyword.
            DataTypeDeclSect  = @"\s*" + @"" + IecKeyword.Type + @"" + @"\s+((?{0}" + @"[^" + IecKeyword.SepDecl + @"]*?\b" + IecKeyword.Struct + @"\s[\s\S]+?\b" + IecKeyword.EndStruct + @"|[\s\S]+?" + @")" + IecKeyword.SepDecl + @"\s*)+?\s+" + @"" + IecKeyword.EndType + @"" + @"\s*";
            // The greedy body takes everything after SepType, so it also keeps trailing whitespace
            // and the final \s* matches nothing.
            DataTypeDecl      = @"\s*(?{0}" + Identifier + @")\s*" + IecKeyword.SepType + @"\s*(?{1}" + @"[\s\S]+" + @")\s*";

            // The default value after SepDflt is optional in each of these specs.
            SimpleTypeSpecInit   = @"\s*(?{0}" + NonGenericTypeName + @")\s*(" + IecKeyword.SepDflt + @"\s*(?{1}" + Constant + @"))?\s*";
            // The size between SizeBegin and SizeEnd is required, and only a string literal is
            // accepted as the default.
            StringTypeSpecInit   = @"\s*(?{0}" + ElemStrTypeName + @")\s*\" + IecKeyword.SizeBegin + @"\s*(?{1}" + Integer + @")\s*\" + IecKeyword.SizeEnd + @"\s*(" + IecKeyword.SepDflt + @"\s*(?{2}" + CharString + @"))?\s*";
            // The base type is marked 2 because the embedded Subrange already uses 0 and 1; the
            // default is 3.
            SubrangeTypeSpecInit = @"\s*(?{2}" + IntegerTypeName + @")\s*\" + IecKeyword.RangeBegin + Subrange + @"\" + IecKeyword.RangeEnd + @"\s*(" + IecKeyword.SepDflt + @"\s*(?{3}" + SignedInteger + @"))?\s*";
            // Mark 3 follows ArraySpec's subrange bounds and element type.
            ArrayTypeSpecInit    = ArraySpec + @"(" + IecKeyword.SepDflt + @"\s*(?{3}" + ArrayInitGnrl + @"))?\s*";
            // Mark 1 follows the enum values, which are all marked 0.
            EnumTypeSpecInit     = EnumSpec + @"(" + IecKeyword.SepDflt + @"\s*(?{1}" + EnumValue + @"))?\s*";
        }
    }
}
