/*
 * Turns a hexadecimal code into the character with that code. executePrivate hands the text to the
 * hex-to-int procedure, passing this instance's context, then passes the int to StringUtil.Chr. It
 * calls cleanup afterwards. Text that the inner procedure cannot convert reaches Chr as 0. The
 * entry points mirror the hex-to-int procedure: execute runs in the caller's thread, executeUdp
 * returns the character, and executeSubmit queues a fresh instance to the thread pool without
 * waiting. Whether connections close depends on the constructor used.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Reorg;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
namespace GeneXus.Programs.sdplusbaseobjects
{
   public class sdpgetunicodefromhex : GXProcedure
   {
      /// <summary>
      /// Owns a new context with loaded data stores, so IsMain is true and cleanup closes
      /// connections.
      /// </summary>
      public sdpgetunicodefromhex( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Uses the caller's context with IsMain false, so cleanup keeps its connections open.
      /// </summary>
      public sdpgetunicodefromhex( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_HexaUnicode ,
                           out string aP1_UnicodeCharacter )
      {
         this.AV8HexaUnicode = aP0_HexaUnicode;
         this.AV9UnicodeCharacter = "" ;
         initialize();
         executePrivate();
         aP1_UnicodeCharacter=this.AV9UnicodeCharacter;
      }

      public string executeUdp( string aP0_HexaUnicode )
      {
         execute(aP0_HexaUnicode, out aP1_UnicodeCharacter);
         return AV9UnicodeCharacter ;
      }

      /// <summary>
      /// Queues a separate instance to the thread pool and returns without waiting for the
      /// conversion.
      /// </summary>
      public void executeSubmit( string aP0_HexaUnicode ,
                                 out string aP1_UnicodeCharacter )
      {
         sdpgetunicodefromhex objsdpgetunicodefromhex;
         objsdpgetunicodefromhex = new sdpgetunicodefromhex();
         objsdpgetunicodefromhex.AV8HexaUnicode = aP0_HexaUnicode;
         objsdpgetunicodefromhex.AV9UnicodeCharacter = "" ;
         objsdpgetunicodefromhex.context.SetSubmitInitialConfig(context);
         objsdpgetunicodefromhex.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objsdpgetunicodefromhex);
         aP1_UnicodeCharacter=this.AV9UnicodeCharacter;
      }

      /// <summary>
      /// Writes a failing queued run's exception to the event log and rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((sdpgetunicodefromhex)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Upgrades for Test", e);
            throw e ;
         }
      }

      void executePrivate( )
      {
         // Passing this context makes the inner procedure non-main, so its own cleanup leaves the
         // shared connections open.
         new sdplusbaseobjects.sdpgetdecimalfromhex(context ).execute(  AV8HexaUnicode, out  AV10DecimalValue) ;
         // For "41" the inner call gives 65, and Chr returns the character with code 65.
         AV9UnicodeCharacter = StringUtil.Chr( AV10DecimalValue) ;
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
         context.Gx_err = 0;
      }

      /// <summary>
      /// Integer code produced by the hex conversion and consumed by Chr.
      /// </summary>
      private int AV10DecimalValue ;
      private string AV8HexaUnicode ;
      private string AV9UnicodeCharacter ;
      private string aP1_UnicodeCharacter ;
   }

}
