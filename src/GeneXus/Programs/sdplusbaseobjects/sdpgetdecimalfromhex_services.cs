/*
 * Exposes the hex-to-int conversion as a POST at "/" that returns wrapped JSON. The worker shares
 * the service's context, and RunAsMain decides whether its cleanup closes connections. A false
 * ProcessHeaders returns 0. Exceptions go to WebException, and the service's Cleanup always runs.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Reorg;
using GeneXus.Procedure;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;

namespace GeneXus.Programs.sdplusbaseobjects
{
	[ServiceContract(Namespace = "GeneXus.Programs.sdplusbaseobjects.sdpgetdecimalfromhex_services")]
	[ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Multiple)]
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class sdpgetdecimalfromhex_services : GxRestService
	{
		[OperationContract, WebInvoke( Method="POST", BodyStyle=WebMessageBodyStyle.Wrapped, ResponseFormat=WebMessageFormat.Json, UriTemplate = "/" )]
		public void execute( string HexadecimalValueIn ,
							 out int DecimalValue )
		{
			// Preset so an early return from the header check yields 0.
			DecimalValue = 0 ;
			try
			{
				if ( ! ProcessHeaders("sdpgetdecimalfromhex") )
				{
					return  ;
				}
				sdpgetdecimalfromhex worker = new sdpgetdecimalfromhex(context);
				worker.IsMain = RunAsMain;
				worker.execute( HexadecimalValueIn, out DecimalValue );
				// Runs cleanup again after execute, whose own run already ended with a cleanup.
				worker.cleanup();
			}
			catch ( Exception e )
			{
				WebException(e);
			}
			finally
			{
				Cleanup();
			}
		}
	}
}
