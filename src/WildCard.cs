using System;

/// <summary>
/// A simple wildcard comparer.
/// </summary>
internal static class WildCard
{
    /// <summary>
    /// Determines whether the given <paramref name="input"/> string conforms to the specified <paramref name="pattern"/>.
    /// The pattern can contain any number or '*' and '?' as wildcards representing single or multiple characters.
    /// </summary>
    /// <param name="input">A <see cref="T:System.String"/>.</param>
    /// <param name="pattern">
    /// A pattern used to determine if <paramref name="input"/> is a match.
    /// This can include any number or wildcard characters ('*' and '?').
    /// </param>
    /// <param name="comparisonType">
    /// One of the enumeration values that specifies the rules for the search.
    /// </param>
    /// <returns>
    /// <c>true</c> if <paramref name="input"/> is a match to given <paramref name="pattern"/>; <c>false</c> otherwise.
    /// </returns>
    /// <remarks>
    /// This comparer recurses only to compare a run without '*' at one position. Otherwise it
    /// repeatedly compares the largest parts possible and uses other string methods.
    /// </remarks>
    public static bool IsMatch(string input, string pattern, StringComparison comparisonType)
    {
        // Walks the pattern once without recursion; currentMatchCount is the number of input
        // characters consumed so far.
        int patternLength;
        int inputLength;
        int ip = 0;
        int currentMatchCount = 0;

        if (input == null)
        {
            throw new ArgumentNullException();
        }

        if (pattern == null)
        {
            throw new ArgumentNullException();
        }

        patternLength = pattern.Length;
        inputLength = input.Length;

        // An empty pattern matches only an empty input.
        if (patternLength == 0) 
        {
            return inputLength == 0;
        }

        while (ip < patternLength)
        {
            // '?' consumes exactly one input character of any value.
            if (pattern[ip] == '?')
            {
                ip++;
                currentMatchCount++;
                continue;
            }

            if (pattern[ip] == '*')
            {
                // A trailing '*' accepts whatever input remains, once every '?' before it has had
                // a character.
                if (ip == patternLength - 1)
                {
                    return currentMatchCount <= inputLength;
                }

                ip++;

                int wildcardStart = ip;

                // proceed to next '*' (or end of string); a '?' belongs to the run.
                while (ip < patternLength && pattern[ip] != '*')
                {
                    ip++;
                }

                // The run after '*' is taken at the first position at or after the consumed one
                // where it matches, '?' standing for any one character; the next '*' takes
                // whatever a later position would have skipped. The run that ends the pattern must
                // end the input, so "a*b" against "axbyb" takes the last 'b'.
                if (wildcardStart != ip)
                {
                    string wildcard = pattern.Substring(wildcardStart, ip - wildcardStart);
                    int j = ip == patternLength ? Math.Max(inputLength - wildcard.Length, currentMatchCount) : currentMatchCount;

                    while (j + wildcard.Length <= inputLength && !IsMatch(input.Substring(j, wildcard.Length), wildcard, comparisonType))
                    {
                        j = ip == patternLength ? inputLength : j + 1;
                    }

                    if (j + wildcard.Length > inputLength)
                    {
                        return false;
                    }

                    currentMatchCount = j + wildcard.Length;
                }
            }
            else
            {
                int wildcardStart = ip;

                // proceed to next wildcard position (or end of string).
                while (ip < patternLength && pattern[ip] != '*' && pattern[ip] != '?')
                {
                    ip++;
                }

                string wildcard = pattern.Substring(wildcardStart, ip - wildcardStart);
                int wildCardLength = wildcard.Length;

                // A literal run must match exactly at the current position, and input that is too
                // short is rejected before Substring could throw.
                if (inputLength - currentMatchCount < wildcard.Length)
                {
                    return false;
                }

                string match = input.Substring(currentMatchCount, wildCardLength);

                if (string.Compare(match, wildcard, comparisonType) != 0)
                {
                    return false;
                }

                currentMatchCount += wildCardLength;
            }
        }

        // A match requires the whole input to be consumed.
        if (currentMatchCount == inputLength)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Determines whether the given <paramref name="input"/> string conforms to the specified <paramref name="pattern"/>.
    /// The pattern can contain any number or '*' and '?' as wildcards representing single or multiple characters.
    /// </summary>
    /// <param name="input">A <see cref="T:System.String"/>.</param>
    /// <param name="pattern">
    /// A pattern used to determine if <paramref name="input"/> is a match.
    /// This can include any number or wildcard characters ('*' and '?').
    /// </param>
    /// <returns>
    /// <c>true</c> if <paramref name="input"/> is a match to given <paramref name="pattern"/>; <c>false</c> otherwise.
    /// The strings are compared using <see cref="System.StringComparison.CurrentCulture"/> rules.
    /// </returns>
    public static bool IsMatch(string input, string pattern)
    {
        // Defaults to culture-sensitive, case-sensitive comparison.
        return IsMatch(input, pattern, StringComparison.CurrentCulture);
    }
}
