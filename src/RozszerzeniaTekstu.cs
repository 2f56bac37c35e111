using System;

namespace Obiadek43
{
    /// <summary>
    /// VB-style substring helpers for strings (Left, Right, Substr).
    /// </summary>
    public static class RozszerzeniaTekstu
    {
        /// <summary>
        /// The first n characters; fewer when the string is shorter, none when n is not positive.
        /// </summary>
        public static string Left(this string tekst, int n)
        {
            if (tekst == null || n <= 0) return "";
            return n >= tekst.Length ? tekst : tekst.Substring(0, n);
        }

        /// <summary>
        /// The last n characters; fewer when the string is shorter, none when n is not positive.
        /// </summary>
        public static string Right(this string tekst, int n)
        {
            if (tekst == null || n <= 0) return "";
            return n >= tekst.Length ? tekst : tekst.Substring(tekst.Length - n);
        }

        /// <summary>
        /// Substring from start of the given length. With rzucajWyjatek false a start or length
        /// outside the string is clamped to it (a negative length gives ""); with true
        /// String.Substring throws as usual.
        /// </summary>
        public static string Substr(this string tekst, int start, int dlugosc, bool rzucajWyjatek)
        {
            if (rzucajWyjatek) return tekst.Substring(start, dlugosc);
            if (tekst == null) return "";
            start = Math.Max(0, Math.Min(start, tekst.Length));
            dlugosc = Math.Max(0, Math.Min(dlugosc, tekst.Length - start));
            return tekst.Substring(start, dlugosc);
        }
    }
}
