using System;
using System.Globalization;

namespace CNC2Bly
{
    public static class Routines
    {
        public static double Str2Double(string s)
        {
            // The group separator becomes the decimal one, so "10.5" parses where "." groups
            // digits.
            s = s.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            return double.Parse(s);
        }
    }
}
