/*
 * Publishes the hex-to-character conversion as a POST at "/" that returns wrapped JSON. The worker
 * runs in the service's context, and RunAsMain sets whether its cleanup closes connections. A
 * failed header check returns an empty string. Exceptions go to WebException, and Cleanup runs in
 * every case.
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
	[ServiceContract(Namespace = "GeneXus.Programs.sdplusbaseobjects.sdpgetunicodefromhex_services")]
	[ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Multiple)]
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class sdpgetunicodefromhex_services : GxRestService
	{
		[OperationContract, WebInvoke( Method="POST", BodyStyle=WebMessageBodyStyle.Wrapped, ResponseFormat=WebMessageFormat.Json, UriTemplate = "/" )]
		public void execute( string HexaUnicode ,
							 out string UnicodeCharacter )
		{
			// Preset so a rejected header check answers with an empty string.
			UnicodeCharacter = "" ;
			try
			{
				if ( ! ProcessHeaders("sdpgetunicodefromhex") )
				{
					return  ;
				}
				sdpgetunicodefromhex worker = new sdpgetunicodefromhex(context);
				worker.IsMain = RunAsMain;
				worker.execute( HexaUnicode, out UnicodeCharacter );
				// Calls cleanup a second time after execute, whose run already ended with one.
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
