/*
 * Runs the procedures in process, without the REST hosts. Each test builds a procedure object and
 * either calls executeUdp for its return value or calls executeSubmit to queue it on the thread
 * pool. The detail-level test gives two calls one GxContext, so a list the test stores in that
 * context's session is what the second call reads.
 */
using System;
using System.Linq;
using System.Threading;
using GeneXus.Application;
using GeneXus.Programs.sdplusbaseobjects;
using GeneXus.Utils;
using Xunit;

// The rules that the services rest on, through the procedures as their callers run them.
public class ProcedureTests
{
   /// <summary>
   /// Expects at most eight hex digits, read without regard to case after trimming. FFFFFFFF wraps
   /// to -1 as a 32-bit int, while nine digits, an empty text or a non-hex character such as G each
   /// give 0.
   /// </summary>
   [Theory]
   [InlineData("1f", 31)]
   [InlineData(" 1F ", 31)]
   [InlineData("FFFFFFFF", -1)]
   [InlineData("", 0)]
   [InlineData("G1", 0)]
   [InlineData("123456789", 0)]
   public void HexTextGivesItsInteger( string hex, int expected )
   {
      Assert.Equal( expected, new sdpgetdecimalfromhex( ).executeUdp( hex));
   }

   [Fact]
   public void SampleFieldsComeInTheCodesOrder( )
   {
      // The first loader gives fifteen fields, Field1 to Field12 and then the three combo fields;
      // the second gives six of them, in the same relative order.
      GXBaseCollection<SdtMDFDynamicField> fields = new mdfloadsamplefields( ).executeUdp( );
      Assert.Equal( new[] { "Field1", "Field2", "Field3", "Field4", "Field5", "Field6", "Field7", "Field8", "Field9", "Field10", "Field11", "Field12", "FieldCombo1", "FieldCombo2", "FieldCombo3Dis" }, fields.Cast<SdtMDFDynamicField>( ).Select( field => field.gxTpr_Mdfdynamicfieldname));
      GXBaseCollection<SdtMDFDynamicField> fields2 = new mdfloadsamplefields2( ).executeUdp( );
      Assert.Equal( new[] { "Field2", "Field3", "Field5", "Field7", "Field10", "FieldCombo2" }, fields2.Cast<SdtMDFDynamicField>( ).Select( field => field.gxTpr_Mdfdynamicfieldname));
   }

   [Fact]
   public void DetailLevelReadsTheListCachedForItsGxid( )
   {
      GxContext context = new GxContext( );
      SdtDynamicFormSample_Level_DetailSdt first = new dynamicformsample_level_detail( context).executeUdp( 7);
      // Renaming the first field marks this list, so the later comparison can tell the cached list
      // from a freshly built one, which would still say Field1.
      first.gxTpr_Dynamicformfields.Item( 1).gxTpr_Mdfdynamicfieldname = "Cached";
      string cached = first.gxTpr_Dynamicformfields.ToJSonString( false);
      // The key holds the gxid 7 right-aligned in eight characters, as Str with len 8 and dec 0
      // writes it. If it differs from the key the procedure reads, the second call finds nothing
      // cached and the equality fails.
      context.GetSession( ).Set( "gxid_       7gxvar_Dynamicformfields", cached);
      SdtDynamicFormSample_Level_DetailSdt second = new dynamicformsample_level_detail( context).executeUdp( 7);
      Assert.Equal( cached, second.gxTpr_Dynamicformfields.ToJSonString( false));
      // The tenth field, Field10, still holds today's date after passing through the cached JSON
      // text.
      Assert.Equal( DateTime.Today, second.gxTpr_Dynamicformfields.Item( 10).gxTpr_Mdfdynamicfieldvaluedate);
   }

   [Fact]
   public void RandomChartValuesStayWithinTheirBase( )
   {
      GXBaseCollection<SdtSDPlusChartDataSample> points = new sdpsamplechartdata( ).executeUdp( true);
      // Each point is paired with its base and must lie from 0 up to it; Zip stops at the shorter
      // sequence, so points beyond four are not checked.
      Assert.All( points.Cast<SdtSDPlusChartDataSample>( ).Zip( new[] { 120, 140, 100, 90 }, ( point, bound ) => point.gxTpr_Serie1 <= bound && point.gxTpr_Serie1 >= 0), Assert.True);
   }

   [Fact]
   public void SubmittedProceduresRunOnThePool( )
   {
      GXBaseCollection<SdtMDFDynamicField> fields = new mdfloadsamplefields( ).executeUdp( );
      GXBaseCollection<SdtSDPlusCalendarEntry> entries = new GXBaseCollection<SdtSDPlusCalendarEntry>( );
      int decimalValue;
      string text;
      decimal number;
      GXBaseCollection<SdtMDFDynamicField> outFields;
      GXBaseCollection<SdtMessages_Message> messages;
      GXBaseCollection<SdtSDPlusChartDataSample> points;
      SdtDynamicFormSample_Level_DetailSdt detail;
      GXBaseCollection<GeneXus.Core.genexus.common.SdtGeolocationInfo> mapItems;
      GXBaseCollection<SdtSDPlusCalendarEntry> filtered;
      GXBaseCollection<SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem> rows;
      // Each call only queues its procedure, and no out value is asserted: the test passes as long
      // as the process survives the queued runs.
      new sdpgetdecimalfromhex( ).executeSubmit( "1F", out decimalValue);
      new sdpgetunicodefromhex( ).executeSubmit( "41", out text);
      new sdpfieldstojson( ).executeSubmit( fields, out text);
      new RequiredFieldsCheck( ).executeSubmit( fields, out messages);
      new sdpsamplechartdata( ).executeSubmit( true, out points);
      new mdfloadsamplefields( ).executeSubmit( out outFields);
      new mdfloadsamplefields2( ).executeSubmit( out outFields);
      new dynamicformsample_level_detail( ).executeSubmit( 1, out detail);
      new sdplistlocationssetmap( ).executeSubmit( "1,2", "here", out mapItems);
      // The entries collection is empty, so the filter runs over nothing.
      new sdpcalendarfilterevents( ).executeSubmit( entries, 2026, 5, out filtered);
      new sdpwebserversessionset( ).executeSubmit( "k", "1");
      new sdpcategorylistdp( ).executeSubmit( out rows);
      new sdpwebserversessionnumget( ).executeSubmit( "k", out number);
      // A failure on the pool ends the process, and with it the test run.
      int maxThreads, ports, idleThreads;
      // Available worker threads equal the maximum only when no pool work is running, so the loop
      // waits at most 100 × 50 ms, five seconds, for the queued procedures to finish.
      ThreadPool.GetMaxThreads( out maxThreads, out ports);
      for ( int i = 0; i < 100; i++ )
      {
         Thread.Sleep( 50);
         ThreadPool.GetAvailableThreads( out idleThreads, out ports);
         if ( idleThreads == maxThreads )
         {
            break;
         }
      }
   }
}
