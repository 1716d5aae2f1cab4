/*
 * Builds a four-entry chart sample collection, one entry per country category with a Serie1 value,
 * and can scale each value by a random factor. The collection is exposed through a synchronous
 * call, a return-value call, a background thread-pool call and a REST POST service. Each entry
 * point sets the UseRandom flag and a new collection on an instance, calls initialize, then runs
 * executePrivate. executePrivate fills the collection and finishes with cleanup. The flag, the
 * collection and the current sample are instance fields shared by these steps, so they must be set
 * before executePrivate runs.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System.Threading;
namespace GeneXus.Programs.sdplusbaseobjects {
	public class sdpsamplechartdata : GXProcedure
	{
		/// <summary>
		/// Creates and owns its own context and loads its data stores; IsMain true makes cleanup
		/// close that context's connections.
		/// </summary>
		public sdpsamplechartdata( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("WorkWithPlusTheme");
		}

		/// <summary>
		/// Shares the caller's context; IsMain false leaves that context's connections open for the
		/// caller.
		/// </summary>
		public sdpsamplechartdata( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( bool aP0_UseRandom ,
							 out GXBaseCollection<SdtSDPlusChartDataSample> aP1_SDPlusChartDataSampleCollection )
		{
			this.AV10UseRandom = aP0_UseRandom;
			// Each call gets a new collection, so results never pile up across runs of the same
			// instance.
			this.AV9SDPlusChartDataSampleCollection = new GXBaseCollection<SdtSDPlusChartDataSample>( context, "SDPlusChartDataSample", "PortalCorredores") ;
			initialize();
			executePrivate();
			aP1_SDPlusChartDataSampleCollection=this.AV9SDPlusChartDataSampleCollection;
		}

		public GXBaseCollection<SdtSDPlusChartDataSample> executeUdp( bool aP0_UseRandom )
		{
			// The aP1 field only receives the out argument; the method returns the same collection
			// through AV9.
			execute(aP0_UseRandom, out aP1_SDPlusChartDataSampleCollection);
			return AV9SDPlusChartDataSampleCollection;
		}

		public void executeSubmit( bool aP0_UseRandom ,
								   out GXBaseCollection<SdtSDPlusChartDataSample> aP1_SDPlusChartDataSampleCollection )
		{
			sdpsamplechartdata objsdpsamplechartdata;
			objsdpsamplechartdata = new sdpsamplechartdata();
			objsdpsamplechartdata.AV10UseRandom = aP0_UseRandom;
			objsdpsamplechartdata.AV9SDPlusChartDataSampleCollection = new GXBaseCollection<SdtSDPlusChartDataSample>( context, "SDPlusChartDataSample", "PortalCorredores") ;
			objsdpsamplechartdata.context.SetSubmitInitialConfig(context);
			objsdpsamplechartdata.initialize();
			// executePrivate runs on a thread-pool thread against the separate instance, with
			// culture propagated, and this method returns without waiting for it.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)),objsdpsamplechartdata);
			aP1_SDPlusChartDataSampleCollection=this.AV9SDPlusChartDataSampleCollection;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((sdpsamplechartdata)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// A failure on the background thread is written to the event log under this source
				// name and then rethrown.
				GXUtil.SaveToEventLog( "Upgrades for Test", e);
				throw ;
			}
		}

		private void executePrivate( )
		{
			// A factor of 1 leaves the base values unchanged when UseRandom is false: 120, 140,
			// 100 and 90.
			AV11Random = 1;
			if ( AV10UseRandom )
			{
				// Each country draws its own factor, and the int cast truncates the product; for
				// example, a factor of 0.37 gives (int)(120*0.37) = (int)44.4 = 44 for Uruguay.
				AV11Random = (decimal)(NumberUtil.Random( ));
			}
			AV8SDPlusChartDataSample = new SdtSDPlusChartDataSample(context);
			AV8SDPlusChartDataSample.gxTpr_Category = "Uruguay";
			AV8SDPlusChartDataSample.gxTpr_Serie1 = (int)(120*AV11Random);
			// Add with index 0 appends, so the list keeps the order of this code: Uruguay, Brasil,
			// Spain, Argentina.
			AV9SDPlusChartDataSampleCollection.Add(AV8SDPlusChartDataSample, 0);
			if ( AV10UseRandom )
			{
				AV11Random = (decimal)(NumberUtil.Random( ));
			}
			AV8SDPlusChartDataSample = new SdtSDPlusChartDataSample(context);
			AV8SDPlusChartDataSample.gxTpr_Category = "Brasil";
			AV8SDPlusChartDataSample.gxTpr_Serie1 = (int)(140*AV11Random);
			AV9SDPlusChartDataSampleCollection.Add(AV8SDPlusChartDataSample, 0);
			if ( AV10UseRandom )
			{
				AV11Random = (decimal)(NumberUtil.Random( ));
			}
			AV8SDPlusChartDataSample = new SdtSDPlusChartDataSample(context);
			AV8SDPlusChartDataSample.gxTpr_Category = "Spain";
			AV8SDPlusChartDataSample.gxTpr_Serie1 = (int)(100*AV11Random);
			AV9SDPlusChartDataSampleCollection.Add(AV8SDPlusChartDataSample, 0);
			if ( AV10UseRandom )
			{
				AV11Random = (decimal)(NumberUtil.Random( ));
			}
			AV8SDPlusChartDataSample = new SdtSDPlusChartDataSample(context);
			AV8SDPlusChartDataSample.gxTpr_Category = "Argentina";
			AV8SDPlusChartDataSample.gxTpr_Serie1 = (int)(90*AV11Random);
			AV9SDPlusChartDataSampleCollection.Add(AV8SDPlusChartDataSample, 0);
			// Because cleanup runs here, every entry point ends with it, including
			// exitApplication.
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
			AV8SDPlusChartDataSample = new SdtSDPlusChartDataSample(context);
			// Clears the error code on the context before the run.
			context.Gx_err = 0;
		}

		private decimal AV11Random ;
		private bool AV10UseRandom ;
		private GXBaseCollection<SdtSDPlusChartDataSample> aP1_SDPlusChartDataSampleCollection ;
		private GXBaseCollection<SdtSDPlusChartDataSample> AV9SDPlusChartDataSampleCollection ;
		private SdtSDPlusChartDataSample AV8SDPlusChartDataSample ;
	}

	[System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
	[System.ServiceModel.ServiceContract(Namespace = "GeneXus.Programs.sdplusbaseobjects.sdpsamplechartdata_services")]
	[System.ServiceModel.ServiceBehaviorAttribute(ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple)]
	public class sdpsamplechartdata_services : GxRestService
	{
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.Web.WebInvoke(Method="POST", ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json, BodyStyle=System.ServiceModel.Web.WebMessageBodyStyle.Wrapped, UriTemplate="/")]
		public void execute( bool UseRandom ,
							 out GxGenericCollection<SdtSDPlusChartDataSample_RESTInterface> SDPlusChartDataSampleCollection )
		{
			SDPlusChartDataSampleCollection = new GxGenericCollection<SdtSDPlusChartDataSample_RESTInterface>();
			try
			{
				// If header processing fails, the method returns early and the output is the empty
				// collection created above.
				if ( ! ProcessHeaders("sdpsamplechartdata") )
				{
					return  ;
				}
				sdpsamplechartdata worker = new sdpsamplechartdata(context);
				// RunAsMain decides whether the worker's cleanup closes the service context's
				// connections.
				worker.IsMain = RunAsMain;
				GXBaseCollection<SdtSDPlusChartDataSample> aP1_SDPlusChartDataSampleCollection;
				worker.execute(UseRandom,out aP1_SDPlusChartDataSampleCollection );
				worker.cleanup();
				// Wraps each sample in its REST interface type for the JSON response.
				SDPlusChartDataSampleCollection = new GxGenericCollection<SdtSDPlusChartDataSample_RESTInterface>( aP1_SDPlusChartDataSampleCollection);
			}
			catch ( Exception e )
			{
				// Exceptions go to WebException instead of propagating, and the finally block runs
				// Cleanup on every path.
				WebException(e);
			}
			finally
			{
				 Cleanup();
			}
		}

		public sdpsamplechartdata_services( ) : base ()
		{
		}

	}

}
