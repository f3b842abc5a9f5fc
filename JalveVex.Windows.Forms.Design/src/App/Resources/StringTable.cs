/*
 * Serves a fixed set of static text accessors, each of which takes no argument and returns
 * string.Empty. Callers that build messages, names or labels from them therefore get nothing added
 * by this class. The class only groups the members and holds no state.
 */
using System;

namespace App.Resources
{
	/// <summary>
	/// Texts the obfuscator moved into its string pool (ReadText&lt;offset&gt;_&lt;length&gt; and the
	/// Greek-named accessors of FormatDialog). The pool is not in the source tree and its texts are
	/// not restored here: every member gives an empty string.
	/// </summary>
	internal sealed class StringTable
	{
		internal static string ReadText94_6() { return string.Empty; }
		internal static string ReadText356_18() { return string.Empty; }
		internal static string ReadText374_24() { return string.Empty; }
		internal static string ReadText514_10() { return string.Empty; }
		internal static string ReadText514_22() { return string.Empty; }
		internal static string ReadText578_14() { return string.Empty; }
		internal static string ReadText976_16() { return string.Empty; }
		internal static string ReadText1008_8() { return string.Empty; }
		internal static string ReadText1080_24() { return string.Empty; }
		internal static string ReadText1154_16() { return string.Empty; }
		internal static string ReadText1336_24() { return string.Empty; }
		internal static string ReadText1396_10() { return string.Empty; }
		internal static string ReadText1510_30() { return string.Empty; }
		internal static string ReadText1574_16() { return string.Empty; }
		internal static string ReadText1598_8() { return string.Empty; }
		internal static string ReadText1736_12() { return string.Empty; }
		internal static string ReadText1804_4() { return string.Empty; }
		internal static string ReadText1838_12() { return string.Empty; }
		internal static string ReadText2016_14() { return string.Empty; }
		internal static string ReadText2202_20() { return string.Empty; }
		internal static string ReadText2242_12() { return string.Empty; }
		internal static string ReadText2274_12() { return string.Empty; }
		internal static string ReadText2354_10() { return string.Empty; }
		internal static string ReadText2382_24() { return string.Empty; }
		internal static string ReadText2406_20() { return string.Empty; }
		internal static string ReadText2440_12() { return string.Empty; }
		internal static string ReadText2452_10() { return string.Empty; }
		/// <summary>
		/// The accessors from here on follow the same rule as those above: each one returns
		/// string.Empty.
		/// </summary>
		internal static string Έ() { return string.Empty; }
		internal static string Ή() { return string.Empty; }
		internal static string Ί() { return string.Empty; }
		internal static string Ό() { return string.Empty; }
		internal static string Ύ() { return string.Empty; }
		internal static string Ώ() { return string.Empty; }
		internal static string ΐ() { return string.Empty; }
		internal static string Α() { return string.Empty; }
		internal static string Β() { return string.Empty; }
		internal static string Γ() { return string.Empty; }
		internal static string Δ() { return string.Empty; }
		internal static string Ε() { return string.Empty; }
		internal static string Ζ() { return string.Empty; }
		internal static string Η() { return string.Empty; }
		internal static string Θ() { return string.Empty; }
		internal static string Ι() { return string.Empty; }
		internal static string Κ() { return string.Empty; }
		internal static string Λ() { return string.Empty; }
		internal static string Μ() { return string.Empty; }
		internal static string Ξ() { return string.Empty; }
		internal static string Ο() { return string.Empty; }
		internal static string Π() { return string.Empty; }
		internal static string Ρ() { return string.Empty; }
		internal static string Σ() { return string.Empty; }
		internal static string Τ() { return string.Empty; }
		internal static string Υ() { return string.Empty; }
		internal static string Φ() { return string.Empty; }
		internal static string Χ() { return string.Empty; }
		internal static string Ψ() { return string.Empty; }
		internal static string Ω() { return string.Empty; }
		internal static string Ϊ() { return string.Empty; }
		internal static string Ϋ() { return string.Empty; }
		internal static string ά() { return string.Empty; }
		internal static string έ() { return string.Empty; }
		internal static string ή() { return string.Empty; }
		internal static string ί() { return string.Empty; }
		internal static string ΰ() { return string.Empty; }
		internal static string α() { return string.Empty; }
		internal static string β() { return string.Empty; }
		internal static string γ() { return string.Empty; }
		internal static string δ() { return string.Empty; }
		internal static string ε() { return string.Empty; }
		internal static string ζ() { return string.Empty; }
		internal static string η() { return string.Empty; }
		internal static string θ() { return string.Empty; }
		internal static string ι() { return string.Empty; }
	}
}
