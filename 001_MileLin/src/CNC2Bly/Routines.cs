using System;
using System.Globalization;

namespace CNC2Bly
{
    public static class Routines
    {
        public static double Str2Double(string s)
        {
            // The group separator and the program's "." both become the decimal one, so "10.5"
            // parses whatever the culture's separators are.
            s = s.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            return double.Parse(s);
        }
    }
}
