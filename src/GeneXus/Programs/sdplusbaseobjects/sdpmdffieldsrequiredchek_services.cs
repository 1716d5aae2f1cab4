/*
 * Exposes the required-field check as a JSON POST endpoint. It reads the posted dynamic form
 * fields and loads them into the internal collection type. It then runs RequiredFieldsCheck in the
 * request's context and converts the resulting messages back into their REST form for the
 * response.
 */
using System;
using System.Web.Services;
using System.Xml.Serialization;
using GeneXus.Utils;
using GeneXus.Metadata;
using GeneXus.Programs;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
namespace GeneXus.Programs.sdplusbaseobjects {
	[ServiceContract(Namespace = "GeneXus.Programs.sdplusbaseobjects.sdpmdffieldsrequiredchek_services")]
	[ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Multiple)]
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class sdpmdffieldsrequiredchek_services : GxRestService
	{
		[OperationContract]
		[WebInvoke(Method = "POST" ,BodyStyle = WebMessageBodyStyle.Wrapped ,ResponseFormat = WebMessageFormat.Json ,UriTemplate = "/")]
		public void execute( GxGenericCollection<SdtMDFDynamicField_RESTInterface> DynamicFormFields ,
								out GxGenericCollection<SdtMessages_Message_RESTInterface> Messages )
		{
			// Assigned before the try so the out parameter holds an empty list if the headers are
			// rejected or an exception is handled.
			Messages = new GxGenericCollection<SdtMessages_Message_RESTInterface>();
			try
			{
				// When header processing fails, the method returns at once with the empty message
				// list.
				if ( ! ProcessHeaders("sdpmdffieldsrequiredchek") )
				{
					return  ;
				}
				// The worker shares the request's context, and IsMain decides whether its cleanup
				// closes that context's connections.
				RequiredFieldsCheck worker = new RequiredFieldsCheck(context) ;
				worker.IsMain = RunAsMain;
				GXBaseCollection<SdtMDFDynamicField> gxBaseCollectionDynamicFormFields = new GXBaseCollection<SdtMDFDynamicField>() ;
				DynamicFormFields.LoadCollection( gxBaseCollectionDynamicFormFields);
				GXBaseCollection<SdtMessages_Message> gxBaseCollectionMessages ;
				worker.execute(gxBaseCollectionDynamicFormFields,out gxBaseCollectionMessages );
				worker.cleanup( );
				Messages = new GxGenericCollection<SdtMessages_Message_RESTInterface>(gxBaseCollectionMessages);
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
