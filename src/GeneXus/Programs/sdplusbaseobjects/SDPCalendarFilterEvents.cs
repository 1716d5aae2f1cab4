/*
 * Filters a collection of calendar entries down to those whose Year and Month both match the given
 * values, then sorts the matches by Month and Day. Callers can run it inline through execute or
 * executeUdp, queue it on the thread pool through executeSubmit, or reach it as a JSON POST
 * service. Each run sets the inputs into fields, calls initialize, then executePrivate, which
 * filters, sorts and calls cleanup. The REST service turns the posted entries into a base
 * collection, runs a worker sharing its context, and wraps the result for the response.
 */
using System;
using System.Threading;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs.sdplusbaseobjects
{
	public class sdpcalendarfilterevents : GXProcedure
	{
		/// <summary>
		/// Standalone use: builds its own context and loads data stores, and IsMain is true so
		/// cleanup also closes the connections.
		/// </summary>
		public sdpcalendarfilterevents( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("WorkWithPlusTheme");
		}

		/// <summary>
		/// Shares the caller's context; IsMain is false, so cleanup leaves the caller's connections
		/// open.
		/// </summary>
		public sdpcalendarfilterevents( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( GXBaseCollection<SdtSDPlusCalendarEntry> aP0_SDPlusCalendarEntryCollection ,
							 short aP1_Year ,
							 short aP2_Month ,
							 out GXBaseCollection<SdtSDPlusCalendarEntry> aP3_SDPlusCalendarEntryCollectionFiltered )
		{
			this.AV9SDPlusCalendarEntryCollection = aP0_SDPlusCalendarEntryCollection;
			this.AV11Year = aP1_Year;
			this.AV8Month = aP2_Month;
			// A new result collection is made on every call, so results never carry over from an
			// earlier run.
			this.AV10SDPlusCalendarEntryCollectionFiltered = new GXBaseCollection<SdtSDPlusCalendarEntry>( context, "SDPlusCalendarEntry", "PortalCorredores") ;
			initialize();
			executePrivate();
			aP3_SDPlusCalendarEntryCollectionFiltered=this.AV10SDPlusCalendarEntryCollectionFiltered;
		}

		/// <summary>
		/// Wraps execute and returns the filtered collection directly instead of through an out
		/// parameter.
		/// </summary>
		public GXBaseCollection<SdtSDPlusCalendarEntry> executeUdp( GXBaseCollection<SdtSDPlusCalendarEntry> aP0_SDPlusCalendarEntryCollection ,
																	short aP1_Year ,
																	short aP2_Month )
		{
			execute(aP0_SDPlusCalendarEntryCollection, aP1_Year, aP2_Month, out aP3_SDPlusCalendarEntryCollectionFiltered);
			return AV10SDPlusCalendarEntryCollectionFiltered ;
		}

		/// <summary>
		/// Runs the filter on a new instance with its own context on a pool thread, with the
		/// caller's culture carried over, and returns without waiting for that work.
		/// </summary>
		public void executeSubmit( GXBaseCollection<SdtSDPlusCalendarEntry> aP0_SDPlusCalendarEntryCollection ,
								   short aP1_Year ,
								   short aP2_Month ,
								   out GXBaseCollection<SdtSDPlusCalendarEntry> aP3_SDPlusCalendarEntryCollectionFiltered )
		{
			sdpcalendarfilterevents objsdpcalendarfilterevents;
			objsdpcalendarfilterevents = new sdpcalendarfilterevents();
			objsdpcalendarfilterevents.AV9SDPlusCalendarEntryCollection = aP0_SDPlusCalendarEntryCollection;
			objsdpcalendarfilterevents.AV11Year = aP1_Year;
			objsdpcalendarfilterevents.AV8Month = aP2_Month;
			objsdpcalendarfilterevents.AV10SDPlusCalendarEntryCollectionFiltered = new GXBaseCollection<SdtSDPlusCalendarEntry>( context, "SDPlusCalendarEntry", "PortalCorredores") ;
			objsdpcalendarfilterevents.context.SetSubmitInitialConfig(context);
			objsdpcalendarfilterevents.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objsdpcalendarfilterevents);
			aP3_SDPlusCalendarEntryCollectionFiltered=this.AV10SDPlusCalendarEntryCollectionFiltered;
		}

		/// <summary>
		/// Logs the exception to the event log and then rethrows it.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((sdpcalendarfilterevents)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Upgrades for Test", e);
         throw e;
			}
		}

		/// <summary>
		/// Walks the input with a 1-based index and keeps entries equal on both Year and Month.
		/// With Year 5 and Month 3, entries (5,3,day 15), (4,3,day 2) and (5,3,day 1) give (5,3,day
		/// 1) then (5,3,day 15). An empty input skips the loop and yields an empty result.
		/// </summary>
		void executePrivate( )
		{
			AV15GXV1 = 1;
			while ( AV15GXV1 <= AV9SDPlusCalendarEntryCollection.Count )
			{
				AV12CalendarEntry = AV9SDPlusCalendarEntryCollection.Item(AV15GXV1);
				if ( AV12CalendarEntry.gxTpr_Year == AV11Year && AV12CalendarEntry.gxTpr_Month == AV8Month )
				{
					AV10SDPlusCalendarEntryCollectionFiltered.Add(AV12CalendarEntry, 0);
				}
				AV15GXV1 = AV15GXV1+1;
			}
			AV10SDPlusCalendarEntryCollectionFiltered.Sort("Month,Day");
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Connections are closed only by the instance that owns its context.
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			// Fresh holder for the current entry; the loop overwrites it with each item, and
			// Gx_err is reset to 0.
			AV12CalendarEntry = new SdtSDPlusCalendarEntry(context);
			context.Gx_err = 0;
		}

		short AV11Year ;
		short AV8Month ;
		int AV15GXV1 ;
		GXBaseCollection<SdtSDPlusCalendarEntry> aP3_SDPlusCalendarEntryCollectionFiltered ;
		GXBaseCollection<SdtSDPlusCalendarEntry> AV9SDPlusCalendarEntryCollection ;
		GXBaseCollection<SdtSDPlusCalendarEntry> AV10SDPlusCalendarEntryCollectionFiltered ;
		SdtSDPlusCalendarEntry AV12CalendarEntry ;
	}

	[ServiceContractAttribute(Namespace="GeneXus.Programs.sdplusbaseobjects.sdpcalendarfilterevents_services")]
	[ServiceBehaviorAttribute(IncludeExceptionDetailInFaults=false, ConcurrencyMode=ConcurrencyMode.Multiple)]
	[AspNetCompatibilityRequirementsAttribute(RequirementsMode=AspNetCompatibilityRequirementsMode.Allowed)]
	public class sdpcalendarfilterevents_services : GxRestService
	{
		[OperationContractAttribute(Name="execute")]
		[WebInvokeAttribute(Method="POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json, UriTemplate = "/")]
		public void execute( GxGenericCollection<SdtSDPlusCalendarEntry_RESTInterface> SDPlusCalendarEntryCollection ,
							short Year ,
							short Month ,
							out GxGenericCollection<SdtSDPlusCalendarEntry_RESTInterface> SDPlusCalendarEntryCollectionFiltered )
		{
			// Set before anything else, so an early return or an exception still answers with an
			// empty collection.
			SDPlusCalendarEntryCollectionFiltered = new GxGenericCollection<SdtSDPlusCalendarEntry_RESTInterface>() ;
			try
			{
				// When the headers are rejected, the method returns the empty result without
				// running the filter.
				if ( ! ProcessHeaders("sdpcalendarfilterevents") )
				{
					return  ;
				}
				sdpcalendarfilterevents worker = new sdpcalendarfilterevents(context) ;
				// RunAsMain decides whether the worker's cleanup closes the shared context's
				// connections.
				worker.IsMain = RunAsMain ;
				GXBaseCollection<SdtSDPlusCalendarEntry>	gxbaseCollection_SDPlusCalendarEntryCollection = new GXBaseCollection<SdtSDPlusCalendarEntry>() ;
				SDPlusCalendarEntryCollection.LoadCollection(gxbaseCollection_SDPlusCalendarEntryCollection);
				GXBaseCollection<SdtSDPlusCalendarEntry>	gxbaseCollection_SDPlusCalendarEntryCollectionFiltered ;
				worker.execute(gxbaseCollection_SDPlusCalendarEntryCollection, Year, Month, out gxbaseCollection_SDPlusCalendarEntryCollectionFiltered );
				worker.cleanup();
				SDPlusCalendarEntryCollectionFiltered = new GxGenericCollection<SdtSDPlusCalendarEntry_RESTInterface>(gxbaseCollection_SDPlusCalendarEntryCollectionFiltered) ;
				return  ;
			}
			catch ( Exception e )
			{
				// Any failure is handed to WebException, and the finally block still runs Cleanup.
				WebException(e) ;
				return  ;
			}
			finally
			{
				Cleanup( );
			}
		}

		public sdpcalendarfilterevents_services( ) : base()
		{
		}
	}
}
