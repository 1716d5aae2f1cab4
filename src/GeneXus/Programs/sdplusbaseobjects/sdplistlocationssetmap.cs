/*
 * Builds a one-entry list of geolocation items from a selected location string and its display
 * text. The procedure either runs standalone with its own context, or runs inside a caller's
 * context and leaves that context's connections open. execute stores the inputs, initialize
 * creates a working item and resets the error code, and executePrivate fills the collection and
 * then runs cleanup. executeSubmit does the same work on a thread-pool worker instance. The REST
 * service class exposes the procedure as a JSON POST endpoint and converts the result into REST
 * interface items.
 */
using System;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Web;
using System.Web.Caching;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using System.ServiceModel.Configuration;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using GeneXus.Core.genexus.common;
namespace GeneXus.Programs.sdplusbaseobjects {
   public class sdplistlocationssetmap : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it creates its own context, loads the data stores and sets IsMain,
      /// so cleanup will close the connections this instance opened.
      /// </summary>
      public sdplistlocationssetmap( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Embedded constructor: it reuses the caller's context and leaves IsMain false, so cleanup
      /// does not close connections the caller still owns.
      /// </summary>
      public sdplistlocationssetmap( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// A new collection is created on each call, so results from earlier calls are never carried
      /// over; initialize must run before executePrivate so the error code starts at zero.
      /// </summary>
      public void execute( string aP0_SelectedItem ,
                           string aP1_SelectedItemText ,
                           out GXBaseCollection<SdtGeolocationInfo> aP2_MapItems )
      {
         this.AV10SelectedItem = aP0_SelectedItem;
         this.AV11SelectedItemText = aP1_SelectedItemText;
         this.AV9MapItems = new GXBaseCollection<SdtGeolocationInfo>( context, "GeolocationInfo", "GeneXus") ;
         initialize();
         executePrivate();
         aP2_MapItems=this.AV9MapItems;
      }

      /// <summary>
      /// The out target is the aP2_MapItems field, and the method returns AV9MapItems, which
      /// execute has already assigned to that out parameter.
      /// </summary>
      public GXBaseCollection<SdtGeolocationInfo> executeUdp( string aP0_SelectedItem ,
                                                              string aP1_SelectedItemText )
      {
         execute(aP0_SelectedItem, aP1_SelectedItemText, out aP2_MapItems);
         return AV9MapItems ;
      }

      /// <summary>
      /// The inputs are copied onto a fresh instance that shares the submit configuration of this
      /// context, and the work is queued on the thread pool with the current culture; the method
      /// returns without waiting for that work to finish.
      /// </summary>
      public void executeSubmit( string aP0_SelectedItem ,
                                 string aP1_SelectedItemText ,
                                 out GXBaseCollection<SdtGeolocationInfo> aP2_MapItems )
      {
         sdplistlocationssetmap objsdplistlocationssetmap;
         objsdplistlocationssetmap = new sdplistlocationssetmap();
         objsdplistlocationssetmap.AV10SelectedItem = aP0_SelectedItem;
         objsdplistlocationssetmap.AV11SelectedItemText = aP1_SelectedItemText;
         objsdplistlocationssetmap.AV9MapItems = new GXBaseCollection<SdtGeolocationInfo>( context, "GeolocationInfo", "GeneXus") ;
         objsdplistlocationssetmap.context.SetSubmitInitialConfig(context);
         objsdplistlocationssetmap.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objsdplistlocationssetmap);
         aP2_MapItems=this.AV9MapItems;
      }

      /// <summary>
      /// Thread-pool entry point: stateInfo is the queued instance, and any failure is written to
      /// the event log before it is rethrown.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((sdplistlocationssetmap)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Upgrades for Test", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // A new item is built on each run, so the item added below is not shared with earlier
         // results.
         AV8MapItem = new SdtGeolocationInfo(context);
         AV8MapItem.gxTpr_Location = AV10SelectedItem;
         AV8MapItem.gxTpr_Description = AV11SelectedItemText;
         // Clearing first means the result always holds exactly the one item built from the two
         // inputs.
         AV9MapItems.Clear();
         AV9MapItems.Add(AV8MapItem, 0);
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance that owns its context closes the connections; exitApplication runs in
         // both cases.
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
         AV8MapItem = new SdtGeolocationInfo(context);
         context.Gx_err = 0;
      }

      private string AV10SelectedItem ;
      private string AV11SelectedItemText ;
      private GXBaseCollection<SdtGeolocationInfo> aP2_MapItems ;
      private GXBaseCollection<SdtGeolocationInfo> AV9MapItems ;
      private SdtGeolocationInfo AV8MapItem ;
   }

   [ServiceContract(Namespace = "GeneXus.Programs.sdplusbaseobjects.sdplistlocationssetmap_services")]
   [ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Multiple)]
   [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
   [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:Avoid excessive complexity", Justification = "generated service")]
   public class sdplistlocationssetmap_services : GxRestService
   {
      [OperationContract]
      [WebInvoke(Method = "POST" ,
                 BodyStyle =  WebMessageBodyStyle.Wrapped ,
                 ResponseFormat = WebMessageFormat.Json ,
                 UriTemplate = "/")]
      public void execute( string SelectedItem ,
                           string SelectedItemText ,
                           out GxGenericCollection<SdtGeolocationInfo_RESTInterface> MapItems )
      {
         // The output starts as an empty collection, so a header check that fails or an exception
         // still leaves the caller a valid, empty MapItems.
         MapItems = new GxGenericCollection<SdtGeolocationInfo_RESTInterface>() ;
         try
         {
            if ( ! ProcessHeaders("sdplistlocationssetmap") )
            {
               return  ;
            }
            sdplistlocationssetmap worker = new sdplistlocationssetmap(context) ;
            // RunAsMain decides whether the worker's cleanup closes the service context's
            // connections.
            worker.IsMain = RunAsMain ;
            GXBaseCollection<SdtGeolocationInfo> aP2_MapItems ;
            worker.execute(SelectedItem, SelectedItemText, out aP2_MapItems );
            worker.cleanup();
            // The domain items are wrapped in their REST interface form for JSON serialization.
            MapItems = new GxGenericCollection<SdtGeolocationInfo_RESTInterface>( aP2_MapItems) ;
         }
         catch ( Exception e )
         {
            // Exceptions are passed to WebException to be turned into the HTTP error response.
            WebException(e) ;
         }
         finally
         {
            Cleanup();
         }
      }

   }

}
