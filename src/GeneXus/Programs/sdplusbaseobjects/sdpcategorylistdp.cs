/*
 * Builds a fixed, hard-coded list of five multi-column option rows and returns it as a collection.
 * No query or input is involved. Each row is created, added to the root collection, and then has
 * one or more of its columns 1 to 4 filled in: columns 2 to 4 get a title, a theme-dependent image
 * path with its URL form, and a component-call string, while column 1 gets only a title. The
 * expected sequence is that `execute` creates the collection, `initialize` resets the work fields,
 * and `executePrivate` fills the list and then runs `cleanup`. A second class exposes the same
 * list as a JSON GET endpoint.
 */
namespace GeneXus.Programs.sdplusbaseobjects {
   using System;
   using System.Drawing.Imaging;
   using System.Threading;
   using System.ServiceModel;
   using System.ServiceModel.Activation;
   using System.ServiceModel.Channels;
   using System.ServiceModel.Web;
   using System.Web.SessionState;
   using GeneXus.Application;
   using GeneXus.Data.NTier;
   using GeneXus.Db;
   using GeneXus.Http;
   using GeneXus.Procedure;
   using GeneXus.Utils;

   public class sdpcategorylistdp : GXProcedure
   {
      /// <summary>
      /// Standalone construction creates its own context and loads the data stores. It marks the
      /// instance as main so that `cleanup` closes its connections. It also sets the default theme
      /// that `context.GetTheme()` later feeds into every image lookup.
      /// </summary>
      public sdpcategorylistdp( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Hosted construction shares the caller's context, and IsMain is false, so `cleanup` leaves
      /// the caller's connections open.
      /// </summary>
      public sdpcategorylistdp( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The collection must exist before `executePrivate` runs, because every row is added to it.
      /// The out parameter is assigned only after the rows have been filled.
      /// </summary>
      public void execute( out GXBaseCollection<SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem> aP0_Gxm2rootcol )
      {
         this.Gxm2rootcol = new GXBaseCollection<SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem>( context, "SDPMultiColumnOptionsItem", "PortalCorredores");
         initialize();
         executePrivate();
         aP0_Gxm2rootcol=this.Gxm2rootcol;
      }

      /// <summary>
      /// Reuses `execute`, parking its out value in the `aP0_Gxm2rootcol` field, and returns the
      /// same collection reference.
      /// </summary>
      public GXBaseCollection<SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem> executeUdp( )
      {
         execute(out aP0_Gxm2rootcol);
         return Gxm2rootcol ;
      }

      /// <summary>
      /// Runs the work on a new instance whose own context is configured from this one, then queues
      /// it on the thread pool and returns without waiting. The out value is read from this
      /// instance's field, while the rows are added by the queued worker to its own collection.
      /// </summary>
      public void executeSubmit( out GXBaseCollection<SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem> aP0_Gxm2rootcol )
      {
         sdpcategorylistdp objsdpcategorylistdp;
         objsdpcategorylistdp = new sdpcategorylistdp();
         objsdpcategorylistdp.Gxm2rootcol = new GXBaseCollection<SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem>( context, "SDPMultiColumnOptionsItem", "PortalCorredores");
         objsdpcategorylistdp.context.SetSubmitInitialConfig(context);
         objsdpcategorylistdp.initialize();
         // The worker object is passed as the state argument; `executePrivateCatch` casts it back
         // before running it.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objsdpcategorylistdp);
         aP0_Gxm2rootcol=this.Gxm2rootcol;
      }

      /// <summary>
      /// Writes any exception from the background run to the event log and then rethrows it with
      /// `throw;`, which keeps the original stack trace.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((sdpcategorylistdp)stateInfo).executePrivate();
         }
         catch ( Exception e)
         {
            GXUtil.SaveToEventLog( "Upgrades for Test" , e);
            throw ;
         }
      }

      /// <summary>
      /// The same variable is reused for every row. Each `new` plus `Add` starts a row, and the
      /// column settings that follow until the next `new` belong to that row.
      /// </summary>
      void executePrivate( )
      {
         Gxm1sdpmulticolumnoptions = new SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem(context);
         Gxm2rootcol.Add(Gxm1sdpmulticolumnoptions, 0);
         Gxm1sdpmulticolumnoptions.gxTpr_Column1.gxTpr_Titleinfo = "Common";
         Gxm1sdpmulticolumnoptions = new SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem(context);
         Gxm2rootcol.Add(Gxm1sdpmulticolumnoptions, 0);
         Gxm1sdpmulticolumnoptions.gxTpr_Column2.gxTpr_Titleinfo = "Food";
         // `GetImagePath` is called twice with the same identifier and theme. The plain path goes
         // into Image, and its `PathToUrl` form goes into Image_gxi.
         AV5Image = context.GetImagePath( "458b74ea-6443-4cac-8f4e-2257c81aa822", "", context.GetTheme( ));
         AV10Image_GXI = GXDbFile.PathToUrl( context.GetImagePath( "458b74ea-6443-4cac-8f4e-2257c81aa822", "", context.GetTheme( )));
         Gxm1sdpmulticolumnoptions.gxTpr_Column2.gxTpr_Image = AV5Image;
         Gxm1sdpmulticolumnoptions.gxTpr_Column2.gxTpr_Image_gxi = AV10Image_GXI;
         // The numeric suffix after `?` differs for each column that has an image, so each option
         // carries its own value into the called screen.
         Gxm1sdpmulticolumnoptions.gxTpr_Column2.gxTpr_Componenttocall = "sd:SDPlusBaseObjects.SDPSampleOptionScreen?1";
         Gxm1sdpmulticolumnoptions.gxTpr_Column3.gxTpr_Titleinfo = "Men's festival";
         AV5Image = context.GetImagePath( "f8305e2e-d23a-43da-b25e-738d91afc5cf", "", context.GetTheme( ));
         AV10Image_GXI = GXDbFile.PathToUrl( context.GetImagePath( "f8305e2e-d23a-43da-b25e-738d91afc5cf", "", context.GetTheme( )));
         Gxm1sdpmulticolumnoptions.gxTpr_Column3.gxTpr_Image = AV5Image;
         Gxm1sdpmulticolumnoptions.gxTpr_Column3.gxTpr_Image_gxi = AV10Image_GXI;
         Gxm1sdpmulticolumnoptions.gxTpr_Column3.gxTpr_Componenttocall = "sd:SDPlusBaseObjects.SDPSampleOptionScreen?2";
         Gxm1sdpmulticolumnoptions.gxTpr_Column4.gxTpr_Titleinfo = "Women day";
         AV5Image = context.GetImagePath( "b2875a50-6312-4fa8-8648-b5f614db9bc0", "", context.GetTheme( ));
         AV10Image_GXI = GXDbFile.PathToUrl( context.GetImagePath( "b2875a50-6312-4fa8-8648-b5f614db9bc0", "", context.GetTheme( )));
         Gxm1sdpmulticolumnoptions.gxTpr_Column4.gxTpr_Image = AV5Image;
         Gxm1sdpmulticolumnoptions.gxTpr_Column4.gxTpr_Image_gxi = AV10Image_GXI;
         Gxm1sdpmulticolumnoptions.gxTpr_Column4.gxTpr_Componenttocall = "sd:SDPlusBaseObjects.SDPSampleOptionScreen?3";
         // Like the first row, this one sets only the column 1 title, with no image or call
         // target.
         Gxm1sdpmulticolumnoptions = new SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem(context);
         Gxm2rootcol.Add(Gxm1sdpmulticolumnoptions, 0);
         Gxm1sdpmulticolumnoptions.gxTpr_Column1.gxTpr_Titleinfo = "Top";
         Gxm1sdpmulticolumnoptions = new SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem(context);
         Gxm2rootcol.Add(Gxm1sdpmulticolumnoptions, 0);
         Gxm1sdpmulticolumnoptions.gxTpr_Column2.gxTpr_Titleinfo = "Makup";
         AV5Image = context.GetImagePath( "74b3344f-c894-4cef-a4a4-1f834157d5e2", "", context.GetTheme( ));
         AV10Image_GXI = GXDbFile.PathToUrl( context.GetImagePath( "74b3344f-c894-4cef-a4a4-1f834157d5e2", "", context.GetTheme( )));
         Gxm1sdpmulticolumnoptions.gxTpr_Column2.gxTpr_Image = AV5Image;
         Gxm1sdpmulticolumnoptions.gxTpr_Column2.gxTpr_Image_gxi = AV10Image_GXI;
         Gxm1sdpmulticolumnoptions.gxTpr_Column2.gxTpr_Componenttocall = "sd:SDPlusBaseObjects.SDPSampleOptionScreen?4";
         Gxm1sdpmulticolumnoptions.gxTpr_Column3.gxTpr_Titleinfo = "Daily Products";
         AV5Image = context.GetImagePath( "91ea0c4f-5747-4537-98c6-49d200f77693", "", context.GetTheme( ));
         AV10Image_GXI = GXDbFile.PathToUrl( context.GetImagePath( "91ea0c4f-5747-4537-98c6-49d200f77693", "", context.GetTheme( )));
         Gxm1sdpmulticolumnoptions.gxTpr_Column3.gxTpr_Image = AV5Image;
         Gxm1sdpmulticolumnoptions.gxTpr_Column3.gxTpr_Image_gxi = AV10Image_GXI;
         Gxm1sdpmulticolumnoptions.gxTpr_Column3.gxTpr_Componenttocall = "sd:SDPlusBaseObjects.SDPSampleOptionScreen?5";
         Gxm1sdpmulticolumnoptions.gxTpr_Column4.gxTpr_Titleinfo = "Furniture";
         AV5Image = context.GetImagePath( "d3bcc6e2-2af6-4711-8ea1-c11858fcd420", "", context.GetTheme( ));
         AV10Image_GXI = GXDbFile.PathToUrl( context.GetImagePath( "d3bcc6e2-2af6-4711-8ea1-c11858fcd420", "", context.GetTheme( )));
         Gxm1sdpmulticolumnoptions.gxTpr_Column4.gxTpr_Image = AV5Image;
         Gxm1sdpmulticolumnoptions.gxTpr_Column4.gxTpr_Image_gxi = AV10Image_GXI;
         Gxm1sdpmulticolumnoptions.gxTpr_Column4.gxTpr_Componenttocall = "sd:SDPlusBaseObjects.SDPSampleOptionScreen?6";
         // The last row fills columns 2 to 4; after it, `cleanup` runs before `execute` assigns
         // its out parameter.
         Gxm1sdpmulticolumnoptions = new SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem(context);
         Gxm2rootcol.Add(Gxm1sdpmulticolumnoptions, 0);
         Gxm1sdpmulticolumnoptions.gxTpr_Column2.gxTpr_Titleinfo = "Baby products";
         AV5Image = context.GetImagePath( "bb2b1d59-cdc2-4ad5-9da0-27d8b30d487b", "", context.GetTheme( ));
         AV10Image_GXI = GXDbFile.PathToUrl( context.GetImagePath( "bb2b1d59-cdc2-4ad5-9da0-27d8b30d487b", "", context.GetTheme( )));
         Gxm1sdpmulticolumnoptions.gxTpr_Column2.gxTpr_Image = AV5Image;
         Gxm1sdpmulticolumnoptions.gxTpr_Column2.gxTpr_Image_gxi = AV10Image_GXI;
         Gxm1sdpmulticolumnoptions.gxTpr_Column2.gxTpr_Componenttocall = "sd:SDPlusBaseObjects.SDPSampleOptionScreen?7";
         Gxm1sdpmulticolumnoptions.gxTpr_Column3.gxTpr_Titleinfo = "Women's bags";
         AV5Image = context.GetImagePath( "01c0a1c4-29b9-4857-ab03-c29bfd2eef26", "", context.GetTheme( ));
         AV10Image_GXI = GXDbFile.PathToUrl( context.GetImagePath( "01c0a1c4-29b9-4857-ab03-c29bfd2eef26", "", context.GetTheme( )));
         Gxm1sdpmulticolumnoptions.gxTpr_Column3.gxTpr_Image = AV5Image;
         Gxm1sdpmulticolumnoptions.gxTpr_Column3.gxTpr_Image_gxi = AV10Image_GXI;
         Gxm1sdpmulticolumnoptions.gxTpr_Column3.gxTpr_Componenttocall = "sd:SDPlusBaseObjects.SDPSampleOptionScreen?9";
         Gxm1sdpmulticolumnoptions.gxTpr_Column4.gxTpr_Titleinfo = "Men's bags";
         AV5Image = context.GetImagePath( "71f4eacc-dd58-4443-a988-cc4e5f1b6dff", "", context.GetTheme( ));
         AV10Image_GXI = GXDbFile.PathToUrl( context.GetImagePath( "71f4eacc-dd58-4443-a988-cc4e5f1b6dff", "", context.GetTheme( )));
         Gxm1sdpmulticolumnoptions.gxTpr_Column4.gxTpr_Image = AV5Image;
         Gxm1sdpmulticolumnoptions.gxTpr_Column4.gxTpr_Image_gxi = AV10Image_GXI;
         Gxm1sdpmulticolumnoptions.gxTpr_Column4.gxTpr_Componenttocall = "sd:SDPlusBaseObjects.SDPSampleOptionScreen?8";
         cleanup();
      }

      /// <summary>
      /// `CloseOpenCursors` has nothing to close here. Connections are closed only for a main
      /// instance, and `exitApplication` is called in both cases.
      /// </summary>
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

      /// <summary>
      /// Resets the image strings and the context error code to 0. The row created here is replaced
      /// by the first `new` in `executePrivate`.
      /// </summary>
      public override void initialize( )
      {
         Gxm1sdpmulticolumnoptions = new SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem(context);
         AV5Image = "";
         AV10Image_GXI = "";
         context.Gx_err = 0;
      }

      /// <summary>
      /// Receives the out value when `executeUdp` calls `execute`.
      /// </summary>
      private GXBaseCollection<SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem> aP0_Gxm2rootcol ;
      /// <summary>
      /// Root collection that holds the rows, created in `execute` or `executeSubmit` before any
      /// row is added.
      /// </summary>
      private GXBaseCollection<SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem> Gxm2rootcol ;
      /// <summary>
      /// URL form of the most recent image path, overwritten for each column.
      /// </summary>
      private string AV10Image_GXI ;
      private string AV5Image ;
      private SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem Gxm1sdpmulticolumnoptions ;
   }

}

namespace GeneXus.Programs.sdplusbaseobjects {
   using System;
   using System.ServiceModel;
   using System.ServiceModel.Activation;
   using System.ServiceModel.Web;
   using GeneXus.Utils;

   /// <summary>
   /// WCF REST wrapper whose single operation runs the provider and returns its rows as JSON.
   /// </summary>
   [ServiceContract(Namespace = "GeneXus.Programs.sdplusbaseobjects.sdpcategorylistdp_services")]
   [ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Multiple)]
   [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
   public class sdpcategorylistdp_services : GxRestService
   {
      /// <summary>
      /// Bare GET on the service root; the response body is the JSON array itself.
      /// </summary>
      [OperationContract]
      [WebInvoke(Method = "GET",
      	BodyStyle = WebMessageBodyStyle.Bare,
      	ResponseFormat = WebMessageFormat.Json,
      	UriTemplate = "/?")]
      public GxGenericCollection<SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_RESTInterface> execute( )
      {
         GxGenericCollection<SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_RESTInterface> gxcolumns = new GxGenericCollection<SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_RESTInterface>() ;
         try
         {
            // When header processing fails, the method returns null and the provider never runs.
            if ( ! ProcessHeaders("sdpcategorylistdp") )
            {
               return null;
            }
            // The worker shares the service's context, and RunAsMain decides whether its `cleanup`
            // closes that context's connections.
            sdpcategorylistdp worker = new sdpcategorylistdp(context) ;
            worker.IsMain = RunAsMain ;
            GXBaseCollection<SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem> executeParmsColumns;
            worker.execute(out executeParmsColumns );
            worker.cleanup( );
            // Converts the provider's rows into their REST interface form for serialization.
            gxcolumns = new GxGenericCollection<SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_RESTInterface>(executeParmsColumns ) ;
            return gxcolumns ;
         }
         catch (Exception e)
         {
            // Any exception from the worker or the conversion is passed to `WebException`, and the
            // method returns null.
            WebException(e) ;
            return null;
         }
         finally
         {
            // Runs on every path, including the early null return and the error path.
            Cleanup() ;
         }
      }

   }

}
