/*
 * Reads a string stored in the web session under a caller-given key, trims it and parses it as a
 * decimal number with "." as the decimal separator. Callers can run it directly, through
 * executeUdp as a return value, queued on the thread pool, or through a JSON POST service. Every
 * direct path sets the key, zeroes the result, calls initialize to bind the session, then runs
 * executePrivate. The service wraps the same call and returns the number as text with two
 * decimals.
 */
namespace GeneXus.Programs.sdplusbaseobjects {
   using System;
   using GeneXus.Procedure;
   using GeneXus.Utils;
   using GeneXus.Reorg;
   using GeneXus.Resources;
   using GeneXus.Application;
   using GeneXus.Metadata;
   using GeneXus.Data.NTier;
   using GeneXus.Http;
   using GeneXus.Programs;
   using System.Threading;
   public class sdpwebserversessionnumget : GXProcedure
   {
      private decimal AV11ParameterNumValue ;
      private string AV8ParameterKey ;
      private string AV9ParameterValue ;
      private IGxSession AV10WebSession ;
      private decimal aP1_ParameterNumValue ;
      /// <summary>
      /// Builds its own context and is marked as main, so cleanup later closes that context's
      /// connections.
      /// </summary>
      public sdpwebserversessionnumget( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Shares the caller's context and is not main, so cleanup leaves the caller's connections
      /// open.
      /// </summary>
      public sdpwebserversessionnumget( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_ParameterKey ,
                           out decimal aP1_ParameterNumValue )
      {
         this.AV8ParameterKey = aP0_ParameterKey;
         this.AV11ParameterNumValue = 0 ;
         // initialize must run first because it fetches the session that executePrivate reads.
         initialize();
         executePrivate();
         aP1_ParameterNumValue=this.AV11ParameterNumValue;
      }

      public decimal executeUdp( string aP0_ParameterKey )
      {
         this.AV8ParameterKey = aP0_ParameterKey;
         this.AV11ParameterNumValue = 0 ;
         initialize();
         executePrivate();
         aP1_ParameterNumValue=this.AV11ParameterNumValue;
         return AV11ParameterNumValue ;
      }

      public void executeSubmit( string aP0_ParameterKey ,
                                 out decimal aP1_ParameterNumValue )
      {
         sdpwebserversessionnumget objsdpwebserversessionnumget;
         // The queued work runs on a separate instance with its own context, seeded from this
         // one's submit configuration.
         objsdpwebserversessionnumget = new sdpwebserversessionnumget();
         objsdpwebserversessionnumget.AV8ParameterKey = aP0_ParameterKey;
         objsdpwebserversessionnumget.AV11ParameterNumValue = 0 ;
         objsdpwebserversessionnumget.context.SetSubmitInitialConfig(context);
         objsdpwebserversessionnumget.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)), objsdpwebserversessionnumget);
         aP1_ParameterNumValue=this.AV11ParameterNumValue;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((sdpwebserversessionnumget)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The error is logged before being rethrown, so it is recorded even if nothing above
            // catches it.
            GXUtil.SaveToEventLog("Upgrades for Test", e);
            throw;
         }
      }

      void executePrivate( )
      {
         AV9ParameterValue = AV10WebSession.Get(AV8ParameterKey);
         // Trimming lets padded values parse; for example, " 12.5 " becomes "12.5" and yields
         // 12.5.
         AV11ParameterNumValue = NumberUtil.Val( StringUtil.Trim( AV9ParameterValue), ".");
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance that owns its context closes the connections.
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
         AV9ParameterValue = "";
         // Binds the session from the current context, so the key is looked up in that context's
         // session.
         AV10WebSession = context.GetSession();
         context.Gx_err = 0;
      }

   }

   [System.ServiceModel.Activation.AspNetCompatibilityRequirementsAttribute(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
   [System.ServiceModel.ServiceBehaviorAttribute(ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple)]
   [System.ServiceModel.ServiceContractAttribute(Namespace = "GeneXus.Programs.sdplusbaseobjects.sdpwebserversessionnumget_services")]
   public class sdpwebserversessionnumget_services : GxRestService
   {
      [System.ServiceModel.OperationContractAttribute()]
      [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST" ,
        BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Wrapped ,
        ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json ,
        UriTemplate = "/")]

      public void execute( string ParameterKey ,
                           out string ParameterNumValue )
      {
         ParameterNumValue = "" ;
         try
         {
            // If header processing fails, the method returns at once and the output stays the
            // empty string.
            if ( ! ProcessHeaders("sdpwebserversessionnumget") )
            {
               return  ;
            }
            sdpwebserversessionnumget worker = new sdpwebserversessionnumget(context) ;
            // RunAsMain decides whether the worker's cleanup closes the shared context's
            // connections.
            worker.IsMain = RunAsMain ;
            decimal ParameterNumValueOut ;
            worker.execute(ParameterKey,out ParameterNumValueOut );
            worker.cleanup();
            // The number is formatted eight characters wide with two decimals, and the leading
            // padding is stripped; for example, 12.5 gives "   12.50" and then "12.50".
            ParameterNumValue = StringUtil.LTrim( StringUtil.Str( ParameterNumValueOut, 8, 2));
         }
         catch ( Exception e )
         {
            // Any failure is handed to WebException instead of escaping the operation.
            WebException(e);
         }
         finally
         {
            // Service-level cleanup runs on every path, including the early return and the error
            // path.
            Cleanup();
         }
         return  ;
      }

   }

}
