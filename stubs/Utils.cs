// Stand-in for the runtime library's text, number and date helpers (GeneXus.Utils): the members
// that this code calls. A null text reads as "".
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using GeneXus.Application;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      public static string Trim( string s ) { return (s ?? "").Trim( ); }

      public static string LTrim( string s ) { return (s ?? "").TrimStart( ); }

      public static string RTrim( string s ) { return (s ?? "").TrimEnd( ); }

      public static string Upper( string s ) { return (s ?? "").ToUpperInvariant( ); }

      public static int Len( string s ) { return (s ?? "").Length; }

      // One-based; a position outside the text gives "".
      public static string CharAt( string s, int position )
      {
         s = s ?? "";
         return position >= 1 && position <= s.Length ? s.Substring( position - 1, 1) : "";
      }

      // One-based position of the first match at or after start; 0 when there is none.
      public static int StringSearch( string s, string search, int start )
      {
         s = s ?? "";
         if ( start < 1 || start > s.Length + 1 )
         {
            return 0;
         }
         return s.IndexOf( search ?? "", start - 1, StringComparison.Ordinal) + 1;
      }

      public static string Chr( int code ) { return ((char)code).ToString( ); }

      public static string BoolToStr( bool value ) { return value ? "true" : "false"; }

      // The number with dec decimals, right-aligned in len characters.
      public static string Str( decimal value, int len, int dec )
      {
         return Math.Round( value, dec, MidpointRounding.AwayFromZero).ToString( "F" + dec, CultureInfo.InvariantCulture).PadLeft( len);
      }

      // Puts the parameters in place of %1 to %9.
      public static string Format( string value, params string[] parms )
      {
         return Regex.Replace( value ?? "", "%([1-9])", m => { int i = m.Groups[1].Value[0] - '1'; return i < parms.Length ? parms[i] ?? "" : m.Value; });
      }

      public static int StrCmp( string a, string b ) { return string.CompareOrdinal( a ?? "", b ?? ""); }

      public static string JSONEncode( string s ) { return HttpUtility.JavaScriptStringEncode( s ?? ""); }
   }

   public static class NumberUtil
   {
      static readonly Random random = new Random( );

      public static double Random( )
      {
         lock ( random )
         {
            return random.NextDouble( );
         }
      }

      // The number at the start of the trimmed text, with sep as its decimal separator; 0 when
      // there is none.
      public static decimal Val( string s, string sep )
      {
         Match m = Regex.Match( (s ?? "").Trim( ), @"^[-+]?\d*(" + Regex.Escape( sep) + @"\d*)?");
         decimal value;
         return decimal.TryParse( m.Value.Replace( sep, "."), NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0;
      }
   }

   public static class DateTimeUtil
   {
      public static DateTime Today( IGxContext context ) { return DateTime.Today; }
   }

   public static class GXUtil
   {
      public static void SaveToEventLog( string source, Exception e )
      {
         Console.Error.WriteLine( source + ": " + e);
      }
   }

   public class LocalUtil
   {
      // The code asks only for format 2, month, day and year; the empty date gives "".
      public string DToC( DateTime date, int format, string sep )
      {
         return date == DateTime.MinValue ? "" : date.ToString( "MM'" + sep + "'dd'" + sep + "'yyyy", CultureInfo.InvariantCulture);
      }
   }

   public static class GXDbFile
   {
      public static string PathToUrl( string path )
      {
         return string.Join( "/", (path ?? "").Replace( '\\', '/').Split( '/').Select( Uri.EscapeDataString));
      }
   }
}
