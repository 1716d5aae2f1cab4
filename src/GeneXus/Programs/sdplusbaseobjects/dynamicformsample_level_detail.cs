/*
 * Builds the detail payload for a dynamic form identified by a gxid: it loads the list of
 * dynamic-field definitions, caches them in the web session on the first call for that gxid, and
 * reads them back from the session on later calls. For each field it builds a JSON array of
 * [control, property, value] triples covering layout, enabled state, CSS classes and
 * required-marker visibility. It stores those arrays and the fields themselves in the result
 * object. execute runs initialize and then executePrivate on the caller's thread, while
 * executeSubmit runs the work on a thread-pool worker. The REST service class parses gxid from the
 * query string and calls execute.
 */
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Reorg;
using System;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.Services;
using System.Net;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;

namespace GeneXus.Programs.sdplusbaseobjects {
	public class dynamicformsample_level_detail : GXProcedure
	{
		/// <summary>
		/// Standalone construction creates its own context and loads data stores, and IsMain makes
		/// cleanup close that context's connections.
		/// </summary>
		public dynamicformsample_level_detail( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
		}

		/// <summary>
		/// Shares the caller's context, and IsMain is false so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public dynamicformsample_level_detail( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// initialize must run before executePrivate because it creates the session handles and
		/// collections that executePrivate reads and appends to.
		/// </summary>
		public void execute( int aP0_gxid ,
			out SdtDynamicFormSample_Level_DetailSdt aP1_GXM24DynamicFormSample_Level_DetailSdt )
		{
			this.AV16gxid = aP0_gxid;
			this.AV44GXM24DynamicFormSample_Level_DetailSdt = new SdtDynamicFormSample_Level_DetailSdt(context) ;
			initialize();
			executePrivate();
			aP1_GXM24DynamicFormSample_Level_DetailSdt=this.AV44GXM24DynamicFormSample_Level_DetailSdt;
		}

		public SdtDynamicFormSample_Level_DetailSdt executeUdp( int aP0_gxid )
		{
			execute(aP0_gxid, out aP1_GXM24DynamicFormSample_Level_DetailSdt);
			return AV44GXM24DynamicFormSample_Level_DetailSdt;
		}

		/// <summary>
		/// Works on a separate instance with its own context, copying the submit configuration from
		/// this context, then queues executePrivate on the thread pool and returns without waiting
		/// for it.
		/// </summary>
		public void executeSubmit( int aP0_gxid ,
			out SdtDynamicFormSample_Level_DetailSdt aP1_GXM24DynamicFormSample_Level_DetailSdt )
		{
			dynamicformsample_level_detail objdynamicformsample_level_detail;
			objdynamicformsample_level_detail = new dynamicformsample_level_detail();
			objdynamicformsample_level_detail.AV16gxid = aP0_gxid;
			objdynamicformsample_level_detail.AV44GXM24DynamicFormSample_Level_DetailSdt = new SdtDynamicFormSample_Level_DetailSdt(context) ;
			objdynamicformsample_level_detail.context.SetSubmitInitialConfig(context);
			objdynamicformsample_level_detail.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objdynamicformsample_level_detail);
			aP1_GXM24DynamicFormSample_Level_DetailSdt=this.AV44GXM24DynamicFormSample_Level_DetailSdt;
		}

		/// <summary>
		/// Runs on the pool thread, logs any exception to the event log and rethrows it.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((dynamicformsample_level_detail)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "Upgrades for Test", e);
				throw;
			}
		}

		private void executePrivate( )
		{
			// Each gxid gets its own session slots, keyed by "gxid_" plus the number formatted to
			// length 8 with no decimals.
			Gxids = "gxid_" + StringUtil.Str( AV16gxid, 8, 0);
			// An empty flag means this gxid has not been seen in the session yet, so the fields
			// are loaded and cached. Otherwise the cached JSON is used, so later changes to the
			// loaded definitions do not reach an existing gxid.
			if ( StringUtil.StrCmp(Gxwebsession.Get(Gxids), "") == 0 )
			{
				AV15SampleNumber = 1;
				if ( AV15SampleNumber == 2 )
				{
					new mdfloadsamplefields2(context ).execute( out  AV5DynamicFormFields) ;
				}
				else if ( AV15SampleNumber == 3 )
				{
					AV14Json = AV13WebSession.Get("DynamicFormFields");
					AV5DynamicFormFields.FromJSonString(AV14Json, null);
				}
				else
				{
					new mdfloadsamplefields(context ).execute( out  AV5DynamicFormFields) ;
				}
				// The field list is stored before the flag, so whenever the flag reads "true" the
				// cached JSON has already been written.
				Gxwebsession.Set(Gxids+"gxvar_Dynamicformfields", AV5DynamicFormFields.ToJSonString(false));
				Gxwebsession.Set(Gxids, "true");
			}
			else
			{
				AV5DynamicFormFields.FromJSonString(Gxwebsession.Get(Gxids+"gxvar_Dynamicformfields"), null);
			}
			// The collection is 1-based, so indices run from 1 to Count. An empty collection adds
			// nothing to the per-field property list.
			AV47GXV1 = 1;
			while ( AV47GXV1 <= AV5DynamicFormFields.Count )
			{
				// Setting CurrentItem lets the casts below read the field being processed.
				AV5DynamicFormFields.CurrentItem = AV5DynamicFormFields.Item(AV47GXV1);
				// Each triple is prefixed with ", " unless the buffer is still empty, giving a
				// comma-separated list that is bracketed later. CharacterLayout is always emitted
				// first, and a matching type adds a second layout entry after it: 5 adds Combo, 1
				// Numeric, 2 Decimal, 4 Boolean, 3 Date.
				Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Dynamicfields\",\"Itemlayout\",\"" + StringUtil.JSONEncode("CharacterLayout") + "\"]";
				if ( ((SdtMDFDynamicField)AV5DynamicFormFields.CurrentItem).gxTpr_Mdfdynamicfieldtype == 5 )
				{
					Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Dynamicfields\",\"Itemlayout\",\"" + StringUtil.JSONEncode("ComboLayout") + "\"]";
				}
				if ( ((SdtMDFDynamicField)AV5DynamicFormFields.CurrentItem).gxTpr_Mdfdynamicfieldtype == 1 )
				{
					Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Dynamicfields\",\"Itemlayout\",\"" + StringUtil.JSONEncode("NumericLayout") + "\"]";
				}
				if ( ((SdtMDFDynamicField)AV5DynamicFormFields.CurrentItem).gxTpr_Mdfdynamicfieldtype == 2 )
				{
					Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Dynamicfields\",\"Itemlayout\",\"" + StringUtil.JSONEncode("DecimalLayout") + "\"]";
				}
				if ( ((SdtMDFDynamicField)AV5DynamicFormFields.CurrentItem).gxTpr_Mdfdynamicfieldtype == 4 )
				{
					Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Dynamicfields\",\"Itemlayout\",\"" + StringUtil.JSONEncode("BooleanLayout") + "\"]";
				}
				if ( ((SdtMDFDynamicField)AV5DynamicFormFields.CurrentItem).gxTpr_Mdfdynamicfieldtype == 3 )
				{
					Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Dynamicfields\",\"Itemlayout\",\"" + StringUtil.JSONEncode("DateLayout") + "\"]";
				}
				// Defaults for all five value controls: enabled, class MDFField, and the
				// description labelled MDFLabel. For an enabled type-1 field with no custom
				// classes that is not required, the array holds 14 triples: 2 layouts, 5 Enabled,
				// 6 Class and 1 Isrequired.
				Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvaluecheck\",\"Enabled\",\"True\"]";
				Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvalue\",\"Enabled\",\"True\"]";
				Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvaluenumeric\",\"Enabled\",\"True\"]";
				Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvaluedecimal\",\"Enabled\",\"True\"]";
				Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvaluedate\",\"Enabled\",\"True\"]";
				Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvaluecheck\",\"Class\",\"" + StringUtil.JSONEncode("MDFField") + "\"]";
				Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvalue\",\"Class\",\"" + StringUtil.JSONEncode("MDFField") + "\"]";
				Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvaluenumeric\",\"Class\",\"" + StringUtil.JSONEncode("MDFField") + "\"]";
				Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvaluedecimal\",\"Class\",\"" + StringUtil.JSONEncode("MDFField") + "\"]";
				Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvaluedate\",\"Class\",\"" + StringUtil.JSONEncode("MDFField") + "\"]";
				Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfielddescription\",\"Class\",\"" + StringUtil.JSONEncode("MDFLabel") + "\"]";
				// A disabled field appends Enabled False and the MDFFieldReadOnly class after the
				// defaults, so both entries for the same control and property appear in the array,
				// in that order.
				if ( ! ((SdtMDFDynamicField)AV5DynamicFormFields.CurrentItem).gxTpr_Mdfdynamicfieldenabled )
				{
					Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvaluecheck\",\"Enabled\",\"False\"]";
					Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvalue\",\"Enabled\",\"False\"]";
					Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvaluenumeric\",\"Enabled\",\"False\"]";
					Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvaluedecimal\",\"Enabled\",\"False\"]";
					Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvaluedate\",\"Enabled\",\"False\"]";
					Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvaluecheck\",\"Class\",\"" + StringUtil.JSONEncode("MDFFieldReadOnly") + "\"]";
					Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvalue\",\"Class\",\"" + StringUtil.JSONEncode("MDFFieldReadOnly") + "\"]";
					Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvaluenumeric\",\"Class\",\"" + StringUtil.JSONEncode("MDFFieldReadOnly") + "\"]";
					Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvaluedecimal\",\"Class\",\"" + StringUtil.JSONEncode("MDFFieldReadOnly") + "\"]";
					Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvaluedate\",\"Class\",\"" + StringUtil.JSONEncode("MDFFieldReadOnly") + "\"]";
				}
				// RTrim before the emptiness test means a class made only of spaces adds nothing.
				// A custom class is appended after any read-only class.
				if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( ((SdtMDFDynamicField)AV5DynamicFormFields.CurrentItem).gxTpr_Mdfdynamicfieldclass))) )
				{
					Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvaluecheck\",\"Class\",\"" + StringUtil.JSONEncode(((SdtMDFDynamicField)AV5DynamicFormFields.CurrentItem).gxTpr_Mdfdynamicfieldclass) + "\"]";
					Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvalue\",\"Class\",\"" + StringUtil.JSONEncode(((SdtMDFDynamicField)AV5DynamicFormFields.CurrentItem).gxTpr_Mdfdynamicfieldclass) + "\"]";
					Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvaluenumeric\",\"Class\",\"" + StringUtil.JSONEncode(((SdtMDFDynamicField)AV5DynamicFormFields.CurrentItem).gxTpr_Mdfdynamicfieldclass) + "\"]";
					Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvaluedecimal\",\"Class\",\"" + StringUtil.JSONEncode(((SdtMDFDynamicField)AV5DynamicFormFields.CurrentItem).gxTpr_Mdfdynamicfieldclass) + "\"]";
					Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfieldvaluedate\",\"Class\",\"" + StringUtil.JSONEncode(((SdtMDFDynamicField)AV5DynamicFormFields.CurrentItem).gxTpr_Mdfdynamicfieldclass) + "\"]";
				}
				// The description label gets its custom class only when one is set, following the
				// same whitespace rule as the value controls.
				if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( ((SdtMDFDynamicField)AV5DynamicFormFields.CurrentItem).gxTpr_Mdfdynamicfielddescriptionclass))) )
				{
					Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Ctlmdfdynamicfielddescription\",\"Class\",\"" + StringUtil.JSONEncode(((SdtMDFDynamicField)AV5DynamicFormFields.CurrentItem).gxTpr_Mdfdynamicfielddescriptionclass) + "\"]";
				}
				// The required marker is first emitted as hidden, and a required field appends a
				// visible entry after it.
				Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Isrequired\",\"Visible\",\"False\"]";
				if ( ((SdtMDFDynamicField)AV5DynamicFormFields.CurrentItem).gxTpr_Mdfdynamicfieldrequired )
				{
					Gxdynpropsdt = Gxdynpropsdt + (StringUtil.StrCmp(Gxdynpropsdt, "") == 0 ? "" : ", ") + "[\"Isrequired\",\"Visible\",\"True\"]";
				}
				// The buffer is wrapped into one JSON array per field and added to the list. It is
				// then reset so the next field does not inherit these triples.
				Gxdynpropsdt = "[" + Gxdynpropsdt + "]";
				Gxcol_dynamicfields_props.Add(Gxdynpropsdt, 0);
				Gxdynpropsdt = "";
				AV47GXV1 = AV47GXV1+1;
			}
			// The list is serialized as a JSON array of per-field arrays in field order, so entry
			// i describes field i. The list is cleared afterwards so the instance holds no
			// leftover entries.
			AV44GXM24DynamicFormSample_Level_DetailSdt.gxTpr_Gxprops_dynamicformfields = Gxcol_dynamicfields_props.ToJSonString(false);
			Gxcol_dynamicfields_props.Clear();
			// The result carries the field collection itself, alongside the property string built
			// from it.
			AV44GXM24DynamicFormSample_Level_DetailSdt.gxTpr_Dynamicformfields = AV5DynamicFormFields;
			cleanup();
		}

		/// <summary>
		/// Closes connections only when this instance owns its context (IsMain), then calls
		/// exitApplication.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections() ;
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Both session handles come from the same context. Gxdynpropsdt starts empty so the
		/// separator logic emits no leading comma for the first triple.
		/// </summary>
		public override void initialize( )
		{
			Gxids = "";
			Gxwebsession = context.GetSession();
			AV5DynamicFormFields = new GXBaseCollection<SdtMDFDynamicField>( context, "MDFDynamicField", "");
			AV14Json = "";
			AV13WebSession = context.GetSession();
			Gxdynpropsdt = "";
			Gxcol_dynamicfields_props = new GxSimpleCollection<string>();
			context.Gx_err = 0;
		}

		private short AV15SampleNumber ;
		private int AV16gxid ;
		private int AV47GXV1 ;
		private string Gxids ;
		private string AV14Json ;
		/// <summary>
		/// Per-field accumulator of comma-separated triples, emptied after each field.
		/// </summary>
		private string Gxdynpropsdt ;
		private IGxSession AV13WebSession ;
		private SdtDynamicFormSample_Level_DetailSdt aP1_GXM24DynamicFormSample_Level_DetailSdt ;
		private IGxSession Gxwebsession ;
		/// <summary>
		/// Holds one bracketed property array per field until they are serialized into the result.
		/// </summary>
		private GxSimpleCollection<string> Gxcol_dynamicfields_props ;
		private GXBaseCollection<SdtMDFDynamicField> AV5DynamicFormFields ;
		private SdtDynamicFormSample_Level_DetailSdt AV44GXM24DynamicFormSample_Level_DetailSdt ;
	}

}
namespace GeneXus.Programs.sdplusbaseobjects {
	[System.ServiceModel.ServiceContract(Namespace = "GeneXus.Programs.sdplusbaseobjects.dynamicformsample_level_detail_services")]
	[System.ServiceModel.ServiceBehavior(ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple)]
	[System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
	public class dynamicformsample_level_detail_services : GxRestService
	{
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.Web.WebInvoke(Method =  "GET" ,
			BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Bare ,
			ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json ,
			UriTemplate = "/?gxid={gxid}")]

		public SdtDynamicFormSample_Level_DetailSdt_RESTInterface execute( string gxid )
		{
			SdtDynamicFormSample_Level_DetailSdt_RESTInterface objSdtDynamicFormSample_Level_DetailSdt_RESTInterface = new SdtDynamicFormSample_Level_DetailSdt_RESTInterface();
			try
			{
				// If header processing fails, the request ends with a null response and no worker
				// is created.
				if ( ! ProcessHeaders("dynamicformsample_level_detail") )
				{
					return null ;
				}
				// The worker shares the service's context, and RunAsMain decides whether its
				// cleanup closes connections.
				dynamicformsample_level_detail worker = new dynamicformsample_level_detail(context);
				worker.IsMain = RunAsMain ;
				int gxvGxid ;
				// The query value is parsed with "." as the decimal separator and truncated to int
				// by the cast.
				gxvGxid = (int)(NumberUtil.Val( gxid, "."));
				SdtDynamicFormSample_Level_DetailSdt gxM24DynamicFormSample_Level_DetailSdt ;
				worker.execute(gxvGxid, out gxM24DynamicFormSample_Level_DetailSdt );
				worker.cleanup();
				// The SDT is wrapped in its REST interface type for JSON serialization.
				objSdtDynamicFormSample_Level_DetailSdt_RESTInterface = new SdtDynamicFormSample_Level_DetailSdt_RESTInterface(gxM24DynamicFormSample_Level_DetailSdt);
				return objSdtDynamicFormSample_Level_DetailSdt_RESTInterface ;
			}
			catch( Exception e )
			{
				// Exceptions are passed to WebException, and the method then falls through to
				// return null. Cleanup in finally runs on both the success and error paths.
				WebException( e );
			}
			finally {
				Cleanup();
			}
			return null;
		}

	}

}
