/*
 * Builds elementary types from one fixed table and validates literal defaults against them. Create
 * looks a name up case-insensitively and returns either a plain instance built from the matching
 * row or, for the BOOL row, an IecBool. IecBool reaches the same row through the protected
 * constructor's exact-name lookup. CheckDefault hands the literal to IsValid: string, boolean and
 * time kinds are judged by pattern alone, while numeric kinds must also convert and lie within the
 * row's minimum and maximum. A value that fails yields the row's initial value.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using qualelia.qualeliaLogic.IEC.Parser;

namespace qualelia.qualeliaLogic.IEC.DataTypes
{
    /// <summary>
    /// An elementary IEC type (BOOL, INT, REAL, TIME, STRING, ...)
    /// </summary>
    [Serializable]
    public class IecElementaryType : IecDataType
    {
        #region Type table

        /// <summary>
        /// Selects which patterns and which conversion IsValid applies; several names share a kind,
        /// e.g. TOD and TIME_OF_DAY.
        /// </summary>
        enum Kind { Bool, Signed, Unsigned, Real, Time, Date, TimeOfDay, DateAndTime, String, WString }

        // name, kind, minimum, maximum, initial value
        static readonly object[][] aTypes = new object[][]
        {
            new object[] { "BOOL",          Kind.Bool,        "FALSE", "TRUE", "FALSE" },
            new object[] { "SINT",          Kind.Signed,      "-128", "127", "0" },
            new object[] { "INT",           Kind.Signed,      "-32768", "32767", "0" },
            new object[] { "DINT",          Kind.Signed,      "-2147483648", "2147483647", "0" },
            new object[] { "LINT",          Kind.Signed,      "-9223372036854775808", "9223372036854775807", "0" },
            new object[] { "USINT",         Kind.Unsigned,    "0", "255", "0" },
            new object[] { "UINT",          Kind.Unsigned,    "0", "65535", "0" },
            new object[] { "UDINT",         Kind.Unsigned,    "0", "4294967295", "0" },
            new object[] { "ULINT",         Kind.Unsigned,    "0", "18446744073709551615", "0" },
            new object[] { "BYTE",          Kind.Unsigned,    "0", "255", "0" },
            new object[] { "WORD",          Kind.Unsigned,    "0", "65535", "0" },
            new object[] { "DWORD",         Kind.Unsigned,    "0", "4294967295", "0" },
            new object[] { "LWORD",         Kind.Unsigned,    "0", "18446744073709551615", "0" },
            new object[] { "REAL",          Kind.Real,        "-3.402823E+38", "3.402823E+38", "0.0" },
            new object[] { "LREAL",         Kind.Real,        "-1.7976931348623157E+308", "1.7976931348623157E+308", "0.0" },
            new object[] { "TIME",          Kind.Time,        null, null, "T#0s" },
            new object[] { "DATE",          Kind.Date,        null, null, "D#1970-01-01" },
            new object[] { "TIME_OF_DAY",   Kind.TimeOfDay,   null, null, "TOD#00:00:00" },
            new object[] { "TOD",           Kind.TimeOfDay,   null, null, "TOD#00:00:00" },
            new object[] { "DATE_AND_TIME", Kind.DateAndTime, null, null, "DT#1970-01-01-00:00:00" },
            new object[] { "DT",            Kind.DateAndTime, null, null, "DT#1970-01-01-00:00:00" },
            new object[] { "STRING",        Kind.String,      null, null, "''" },
            new object[] { "WSTRING",       Kind.WString,     null, null, "\"\"" },
        };

        /// <summary>
        /// Creates the elementary type of the given name, ignoring case; null if there is none.
        /// </summary>
        internal static IecElementaryType Create(string sName)
        {
            foreach (object[] aType in aTypes)
            {
                // Case-insensitive, so "int" finds the INT row while the Name set from the table
                // keeps the table's spelling.
                if (String.Compare((string)aType[0], sName, true, CultureInfo.InvariantCulture) != 0)
                    continue;
                // Only the BOOL row has Kind.Bool, so every BOOL object is an IecBool.
                if ((Kind)aType[1] == Kind.Bool)
                    return new IecBool();
                return new IecElementaryType(aType);
            }
            return null;
        }

        #endregion

        #region Construction

        /// <summary>
        /// Takes one table row; the row order is name, kind, minimum, maximum, initial value, as
        /// the column comment above the table lists them.
        /// </summary>
        IecElementaryType(object[] aType)
        {
            base.Name = (string)aType[0];
            ekKind = (Kind)aType[1];
            base.Minimum = (string)aType[2];
            base.Maximum = (string)aType[3];
            // Kept apart from Default: it is the fallback that CheckDefault returns, not a
            // declared value.
            sInitial = (string)aType[4];
        }

        /// <summary>
        /// Creates the elementary type of the given name
        /// </summary>
        protected IecElementaryType(string sName) : this(Array.Find(aTypes, delegate(object[] a) { return (string)a[0] == sName; }))
        {
        }

        #endregion

        #region Functions

        /// <summary>
        /// The initial value of a variable of this type when no default is given
        /// </summary>
        public string InitialValue
        {
            get { return sInitial; }
        }

        /// <summary>
        /// Checks the literal against the IEC syntax of the type and against its value range.
        /// </summary>
        public override string CheckDefault(string sValue)
        {
            return IsValid(sValue) ? sValue : sInitial;
        }

        /// <summary>
        /// Number of characters of a string literal ($-escapes count as one), -1 if it is none.
        /// </summary>
        internal int GetStringLength(string sValue)
        {
            // && binds tighter than ||, so -1 is returned for any non-string kind or for any
            // literal that fails IsValid.
            if (ekKind != Kind.String && ekKind != Kind.WString || !IsValid(sValue))
                return -1;
            string sRep = ekKind == Kind.String ? IecPattern.SingleByteCharRep : IecPattern.DoubleByteCharRep;
            // Strips the enclosing quotes from the trimmed literal and counts pattern matches,
            // e.g. 'ab' becomes ab and gives 2 matches.
            return Regex.Matches(sValue.Trim().Substring(1, sValue.Trim().Length - 2), sRep).Count;
        }

        public override string ToIL()
        {
            return Name;
        }

        bool IsValid(string sValue)
        {
            // A null default is never valid, so CheckDefault(null) yields the initial value;
            // IecArrayType relies on this to build its fill value.
            if (sValue == null)
                return false;
            string sLit = sValue.Trim();
            // Non-numeric kinds return here; only Signed, Unsigned and Real reach the range checks
            // below.
            switch (ekKind)
            {
                case Kind.Bool:         return Matches(sLit, IecPattern.BooleanLiteral);
                case Kind.Time:         return Matches(sLit, IecPattern.Duration);
                case Kind.Date:         return Matches(sLit, IecPattern.Date);
                case Kind.TimeOfDay:    return Matches(sLit, IecPattern.TimeOfDay);
                case Kind.DateAndTime:  return Matches(sLit, IecPattern.DateAndTime);
                case Kind.String:       return Matches(sLit, IecPattern.SingleByteCharString);
                case Kind.WString:      return Matches(sLit, IecPattern.DoubleByteCharString);
            }

            // Real also accepts integer and bit-string literals, so "5" is a valid REAL default.
            if (!(Matches(sLit, IecPattern.IntegerLiteral) || Matches(sLit, IecPattern.BitStringLiteral)
                || ekKind == Kind.Real && Matches(sLit, IecPattern.RealLiteral)))
                return false;
            // a typed literal (e.g. INT#16#FF) is converted without its type prefix
            if (Char.IsLetter(sLit[0]))
                sLit = sLit.Substring(sLit.IndexOf(IecKeyword.NumericSign) + 1);
            // Limits are reparsed from the table strings on every call.
            try
            {
                switch (ekKind)
                {
                    case Kind.Signed:
                        long lVal = IecConvert.ToInt64(sLit);
                        return lVal >= IecConvert.ToInt64(Minimum) && lVal <= IecConvert.ToInt64(Maximum);
                    case Kind.Unsigned:
                        // No lower-bound test is needed because every unsigned row has minimum 0;
                        // a leading minus is rejected outright.
                        return !sLit.StartsWith(IecKeyword.Minus) && IecConvert.ToUInt64(sLit) <= IecConvert.ToUInt64(Maximum);
                    default:
                        // A literal that still holds the numeric sign after the type prefix is
                        // removed is a based integer. It is converted as Int64 and widened to
                        // double before the range test.
                        double dVal = sLit.IndexOf(IecKeyword.NumericSign) == -1 ? IecConvert.ToDouble(sLit) : IecConvert.ToInt64(sLit);
                        return dVal >= IecConvert.ToDouble(Minimum) && dVal <= IecConvert.ToDouble(Maximum);
                }
            }
            catch (FormatException)
            {
                // A literal that matched a pattern but cannot be converted counts as invalid
                // rather than raising.
                return false;
            }
            catch (OverflowException)
            {
                // Covers values beyond the range of Int64 or UInt64, e.g. a 20-digit number for
                // LINT.
                return false;
            }
        }

        static bool Matches(string sText, string sPattern)
        {
            // Anchoring the whole wrapped pattern forces a match of the entire literal, and the
            // group keeps any alternation inside the pattern within the anchors.
            return Regex.IsMatch(sText, "^(" + sPattern + ")$", RegexOptions.IgnoreCase);
        }

        #endregion

        #region Class members
        Kind ekKind;
        string sInitial;
        #endregion
    }

    /// <summary>
    /// The elementary type BOOL
    /// </summary>
    [Serializable]
    public class IecBool : IecElementaryType
    {
        /// <summary>
        /// Resolves through the protected constructor, whose lookup compares names exactly, so
        /// "BOOL" must stay spelled as in the table.
        /// </summary>
        public IecBool() : base("BOOL")
        {
        }
    }
}
