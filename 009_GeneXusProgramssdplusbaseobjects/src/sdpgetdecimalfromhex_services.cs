/*
 * Exposes the hex-to-int procedure as a WCF REST operation. A POST to the service root carries
 * HexadecimalValueIn in a wrapped JSON body, and DecimalValue is returned as JSON. The service
 * hands its request context to a worker procedure and passes back the worker's result.
 */
using System ;
using System.Runtime.Serialization.Json;
using System.Web;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Web.UI.WebControls;
using System.Xml.Serialization ;
using GeneXus;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.Types;
using GeneXus.Deploy;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Mime;
using GeneXus.Messaging;
using GeneXus.Principal;
using GeneXus.Procedure;
using GeneXus.Search;
using GeneXus.Searchable;
using GeneXus.Reorg;
using GeneXus.Resources ;
using GeneXus.Storage ;
using GeneXus.Utils ;
using GeneXus.Web;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Xml;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation ;

namespace GeneXus.Programs.sdplusbaseobjects {
	[System.ServiceModel.ServiceContract(Namespace = "GeneXus.Programs.sdplusbaseobjects.sdpgetdecimalfromhex_services")]
	[System.ServiceModel.ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Multiple)]
	[System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class sdpgetdecimalfromhex_services : GxRestService
	{
		[OperationContract]
		[WebInvoke(Method = "POST",  BodyStyle=WebMessageBodyStyle.Wrapped,  ResponseFormat=WebMessageFormat.Json, UriTemplate = "/")]
		public void execute(  string HexadecimalValueIn ,
					out int DecimalValue )
		{
			// The out value must be set before any early return, so a rejected header check
			// answers 0.
			DecimalValue=0 ;
			try
			{
				if ( ! ProcessHeaders("sdpgetdecimalfromhex") )
				{
					return  ;
				}
				// The worker shares this service's context; RunAsMain decides whether the worker's
				// cleanup closes that context's connections.
				sdpgetdecimalfromhex worker = new sdpgetdecimalfromhex(context) ;
				worker.IsMain = RunAsMain ;
				worker.execute(HexadecimalValueIn, out DecimalValue );
				worker.cleanup( );
			}
			catch ( Exception e )
			{
				// Any failure, from the header check through the worker, is handed to
				// WebException.
				WebException(e) ;
			}
			finally {
				// Runs on every exit: success, rejected headers or an exception.
				Cleanup();
			}
		}

	}
}
