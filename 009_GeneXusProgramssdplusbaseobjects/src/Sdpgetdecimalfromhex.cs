/*
 * Converts a hexadecimal string to an int. The text is trimmed, upper-cased and parsed with the
 * framework's base-16 conversion. If that leaves zero for non-empty text, the code walks the text
 * digit by digit against a sixteen-character table. execute returns the result through an out
 * parameter, executeUdp returns it as a value, and executeSubmit queues the work on the thread
 * pool; each path runs initialize before executePrivate.
 */
using System;
using System.Web.Services.Protocols;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.Types;
using GeneXus.Deploy;
using GeneXus.Messaging;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Searchable;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.WebControls;
using GeneXus.Security;
using GeneXus.XML;
namespace GeneXus.Programs.sdplusbaseobjects
{
   public class sdpgetdecimalfromhex : GXProcedure
   {
      /// <summary>
      /// Standalone use: builds its own context and marks itself main, so cleanup also closes that
      /// context's connections.
      /// </summary>
      public sdpgetdecimalfromhex( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Runs inside a caller's context; with IsMain false, cleanup leaves the caller's connections
      /// open.
      /// </summary>
      public sdpgetdecimalfromhex( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_HexadecimalValueIn ,
                           out int aP1_DecimalValue )
      {
         this.AV12HexadecimalValueIn = aP0_HexadecimalValueIn;
         this.AV9DecimalValue = 0 ;
         initialize();
         executePrivate();
         aP1_DecimalValue=this.AV9DecimalValue;
      }

      public int executeUdp( string aP0_HexadecimalValueIn )
      {
         // The out argument is a field nothing else reads; the result is returned from
         // AV9DecimalValue instead.
         execute(aP0_HexadecimalValueIn, out aP1_DecimalValue);
         return AV9DecimalValue ;
      }

      public void executeSubmit( string aP0_HexadecimalValueIn ,
                                 out int aP1_DecimalValue )
      {
         sdpgetdecimalfromhex objsdpgetdecimalfromhex;
         objsdpgetdecimalfromhex = new sdpgetdecimalfromhex();
         objsdpgetdecimalfromhex.AV12HexadecimalValueIn = aP0_HexadecimalValueIn;
         objsdpgetdecimalfromhex.AV9DecimalValue = 0 ;
         objsdpgetdecimalfromhex.context.SetSubmitInitialConfig(context);
         objsdpgetdecimalfromhex.initialize();
         // The queued worker is a separate instance with its own fields; the call returns without
         // waiting for it, and the out value below is read from this instance.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)),objsdpgetdecimalfromhex);
         aP1_DecimalValue=this.AV9DecimalValue;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((sdpgetdecimalfromhex)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Logs the failure, then rethrows it on the pool thread.
            GXUtil.SaveToEventLog("Upgrades for Test", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         AV11HexadecimalValue = StringUtil.Trim( StringUtil.Upper( AV12HexadecimalValueIn));
         try
         {
            // Text the conversion rejects throws, the exception is ignored, and the zero set by
            // the caller stays; eight digits above 7FFFFFFF come back negative.
            AV9DecimalValue = Convert.ToInt32(AV11HexadecimalValue, 16);
         }
         catch ( Exception )
         {
         }
         // The fallback runs only when the value is still zero and the trimmed text is not empty:
         // a rejected string or a run of zero digits.
         if ( ( AV9DecimalValue == 0 ) && ! ( StringUtil.Len( StringUtil.RTrim( AV11HexadecimalValue)) == 0 ) )
         {
            AV10Dictionary = "0123456789ABCDEF";
            AV13i = 0;
            AV15len = (short)(StringUtil.Len( AV11HexadecimalValue));
            while ( AV13i < AV15len )
            {
               // Reads from the right: with i counting from zero, one-based position len-i is the
               // i-th digit from the end.
               AV8c = StringUtil.CharAt( AV11HexadecimalValue, AV15len-AV13i);
               // The one-based search position minus one is the digit's value, so 'A' at position
               // 11 gives 10.
               AV14CharValue = (short)(StringUtil.StringSearch( AV10Dictionary, AV8c, 1)-1);
               // A character not found gives -1; such text, or one longer than the int's eight
               // digits, is no number the int holds, so it gives 0.
               if ( ( AV14CharValue < 0 ) || ( AV15len > 8 ) )
               {
                  AV9DecimalValue = 0;
                  break;
               }
               // Adds the digit times 16 to the power of its place; for 1F, F is read first and
               // gives 15*1, then 1 gives 1*16, for a total of 31.
               AV9DecimalValue = (int)(AV9DecimalValue+AV14CharValue*Convert.ToDecimal(Math.Pow(16, AV13i)));
               AV13i = (short)(AV13i+1);
            }
         }
         // Every execute path ends here, so cleanup has already run when execute returns.
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV11HexadecimalValue = "";
         AV10Dictionary = "";
         AV8c = "";
         context.Gx_err = 0;
      }

      private short AV13i ;
      private short AV15len ;
      private short AV14CharValue ;
      private int AV9DecimalValue ;
      private int aP1_DecimalValue ;
      private string AV12HexadecimalValueIn ;
      private string AV11HexadecimalValue ;
      private string AV10Dictionary ;
      private string AV8c ;
   }

}
