// Part of the stand-ins in stubs/: the line format spoken between the stand-in client library
// (stubs/ltfsadminlib) and the stand-in admin server (stubs/LtfsAdminServerStub).
// A line is a list of tokens separated by single spaces, each token URI-escaped. A request is
// "action type id key=value ..."; an answer is "OK n" followed by n record lines of key=value
// tokens, or "ERR status reason".
using System;
using System.Collections.Generic;
using System.Linq;

namespace ltfsadminlib
{
    internal static class LineProtocol
    {
        public static string Format(IEnumerable<string> roTokens)
        {
            return String.Join(" ", roTokens.Select(str => Uri.EscapeDataString(str ?? "")));
        }

        public static string[] Parse(string strLine)
        {
            return strLine.Split(' ').Select(str => Uri.UnescapeDataString(str)).ToArray();
        }

        public static IEnumerable<string> FormatPairs(IDictionary<string, string> roPairs)
        {
            return (roPairs ?? new Dictionary<string, string>()).Select(kv => kv.Key + "=" + kv.Value);
        }

        public static Dictionary<string, string> ParsePairs(IEnumerable<string> roTokens)
        {
            Dictionary<string, string> roPairs = new Dictionary<string, string>();
            foreach (string strToken in roTokens)
            {
                int nPos = strToken.IndexOf('=');
                if (nPos > 0)
                {
                    roPairs[strToken.Substring(0, nPos)] = strToken.Substring(nPos + 1);
                }
            }
            return roPairs;
        }
    }
}
