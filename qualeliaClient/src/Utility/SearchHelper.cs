using System;

namespace qualelia.Utility
{
    public class SearchHelper
    {
        /// <summary>
        /// '?' matches one character and '*' any run, including none. Only s is upper-cased, so
        /// pattern letters must be upper case: "A*" matches "abc", "a*" does not. An empty pattern
        /// matches only an empty s.
        /// </summary>
        public static bool MatchString(string pattern, string s)
        {
            return DoMatch(pattern, 0, s, 0);
        }

        private static bool DoMatch(string pattern, int patternIndex, string s, int sIndex)
        {
            if (sIndex == s.Length)
            {
                // if we're at the end of the sequence and there are no non-asterisk
                // components left in the pattern, it's a match
                if (patternIndex == pattern.Length)
                {
                    return true;
                }

                // otherwise it's a match only if every remaining component is an asterisk
                return CheckAllAsterisks(pattern, patternIndex);
            }
            // The pattern is used up while s still has characters left.
            if (patternIndex == pattern.Length)
            {
                return false;
            }

            if (pattern[patternIndex] == '?')
            {
                return DoMatch(pattern, patternIndex + 1, s, sIndex + 1);
            }
            else if (pattern[patternIndex] == '*')
            {
                // if this is the end of the pattern it's an automatic match
                if (patternIndex == pattern.Length - 1)
                {
                    return true;
                }

                // proceed to the next step and keep trying
                else
                {
                    // First let '*' match nothing; if that fails, consume one character of s and
                    // keep the same '*'. Many stars on long input multiply the work.
                    bool matched = DoMatch(pattern, patternIndex + 1, s, sIndex);
                    if (!matched)
                    {
                        matched = DoMatch(pattern, patternIndex, s, sIndex + 1);
                    }
                    return matched;
                }
            }

            if (pattern[patternIndex] != Char.ToUpper(s[sIndex]))
                return false;
            return DoMatch(pattern, patternIndex + 1, s, sIndex + 1);
        }

        private static bool CheckAllAsterisks(string s, int index)
        {
            for (int i = index; i < s.Length; i++)
            {
                if (s[i] != '*')
                    return false;
            }

            return true;
        }
    }
}
