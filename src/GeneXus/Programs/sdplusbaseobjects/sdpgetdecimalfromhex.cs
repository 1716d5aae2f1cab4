/*
 * Converts hexadecimal text to an int and runs either in the caller's thread or queued to the
 * thread pool. Each entry point copies the input into a field, resets the result to 0 and calls
 * initialize before executePrivate. executePrivate upper-cases and trims the text and tries
 * Convert.ToInt32 in base 16; if that yields 0 or throws, it recomputes the value digit by digit.
 * It then calls cleanup. Whether cleanup closes connections depends on which constructor made the
 * instance.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Reorg;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
namespace GeneXus.Programs.sdplusbaseobjects
{
   /// <summary>
   /// Converts hexadecimal text to an int; it tries standard parsing first and falls back to a
   /// digit-by-digit sum. Text that is no hexadecimal number the int holds gives 0.
   /// </summary>
   public class sdpgetdecimalfromhex : GXProcedure
   {
      /// <summary>
      /// Builds its own context and loads the data stores, so IsMain is true and cleanup closes the
      /// connections.
      /// </summary>
      public sdpgetdecimalfromhex( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Shares the caller's context; IsMain is false, so cleanup leaves that context's connections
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
         // initialize must run before executePrivate because it blanks the working strings and
         // resets the context's error code.
         initialize();
         executePrivate();
         aP1_DecimalValue=this.AV9DecimalValue;
      }

      /// <summary>
      /// Returns the result directly; the out copy lands in the aP1_DecimalValue field.
      /// </summary>
      public int executeUdp( string aP0_HexadecimalValueIn )
      {
         execute(aP0_HexadecimalValueIn, out aP1_DecimalValue);
         return AV9DecimalValue ;
      }

      /// <summary>
      /// Runs the conversion on a fresh instance that is queued to the thread pool, and returns
      /// without waiting for it to finish.
      /// </summary>
      public void executeSubmit( string aP0_HexadecimalValueIn ,
                                 out int aP1_DecimalValue )
      {
         sdpgetdecimalfromhex objsdpgetdecimalfromhex;
         objsdpgetdecimalfromhex = new sdpgetdecimalfromhex();
         objsdpgetdecimalfromhex.AV12HexadecimalValueIn = aP0_HexadecimalValueIn;
         objsdpgetdecimalfromhex.AV9DecimalValue = 0 ;
         objsdpgetdecimalfromhex.context.SetSubmitInitialConfig(context);
         objsdpgetdecimalfromhex.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objsdpgetdecimalfromhex);
         aP1_DecimalValue=this.AV9DecimalValue;
      }

      /// <summary>
      /// Logs any exception from the queued run to the event log, then rethrows it on the pool
      /// thread.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((sdpgetdecimalfromhex)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Upgrades for Test", e);
            throw e ;
         }
      }

      void executePrivate( )
      {
         // Upper-casing lets lowercase digits match the dictionary below, and trimming stops
         // surrounding spaces from failing the parse.
         AV11HexadecimalValue = StringUtil.Trim( StringUtil.Upper( AV12HexadecimalValueIn)) ;
         try
         {
            // A parse failure is swallowed, so AV9DecimalValue keeps the 0 set by the caller and
            // the fallback below runs.
            AV9DecimalValue = Convert.ToInt32( AV11HexadecimalValue, 16) ;
         }
         catch
         {
         }
         // The fallback runs for non-empty text that parsed to 0 or failed. For "0" it sums to 0
         // again.
         if ( ( AV9DecimalValue == 0 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV11HexadecimalValue)) )
         {
            AV10Dictionary = "0123456789ABCDEF" ;
            AV13i = 0 ;
            AV15len = (short)(StringUtil.Len( AV11HexadecimalValue)) ;
            while ( AV13i < AV15len )
            {
               // Positions are read from len-i down to 1, so the rightmost character gets exponent
               // 0.
               AV8c = StringUtil.CharAt( AV11HexadecimalValue, AV15len-AV13i) ;
               // A character outside the dictionary is not found, giving -1; such text, or one
               // longer than the int's eight digits, is no number the int holds, so it gives 0.
               AV14CharValue = (short)(StringUtil.StringSearch( AV10Dictionary, AV8c, 1)-1) ;
               if ( ( AV14CharValue < 0 ) || ( AV15len > 8 ) )
               {
                  AV9DecimalValue = 0 ;
                  break;
               }
               // Adds digit times 16^i. For "2F": i=0 gives 'F' = 15*1 = 15, and i=1 gives '2' =
               // 2*16 = 32, for a total of 47.
               AV9DecimalValue = (int)(AV9DecimalValue+AV14CharValue*Convert.ToDecimal(Math.Pow( 16, AV13i))) ;
               AV13i = (short)(AV13i+1) ;
            }
         }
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
         AV11HexadecimalValue = "" ;
         AV10Dictionary = "" ;
         AV8c = "" ;
         context.Gx_err = 0;
      }

      /// <summary>
      /// Holds the result and is also the running sum in the fallback loop.
      /// </summary>
      private int AV9DecimalValue ;
      private short AV13i ;
      private short AV15len ;
      private short AV14CharValue ;
      private string AV12HexadecimalValueIn ;
      private string AV11HexadecimalValue ;
      private string AV10Dictionary ;
      private string AV8c ;
      private int aP1_DecimalValue ;
   }

}
