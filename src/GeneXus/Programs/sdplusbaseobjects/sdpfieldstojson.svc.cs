/*
 * Exposes the field conversion as a POST operation at the service root, with a JSON response and
 * wrapped body. The operation checks the request headers and copies the incoming REST collection
 * into the procedure's collection type. It then runs the procedure on the service's own context
 * and returns its string as FormFieldsJson.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.Runtime.Serialization.Json;
using GeneXus.Services;
using GeneXus.Utils;
using GeneXus.Application;
namespace GeneXus.Programs.sdplusbaseobjects {
   [ServiceContract(Namespace = "GeneXus.Programs.sdplusbaseobjects.sdpfieldstojson_services")]
   [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
   [ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Multiple)]
   public class sdpfieldstojson_services : GxRestService
   {
      [OperationContract]
      [WebInvoke(Method = "POST" ,BodyStyle = WebMessageBodyStyle.Wrapped ,ResponseFormat = WebMessageFormat.Json ,UriTemplate = "/")]
      public void execute(GxGenericCollection<SdtMDFDynamicField_RESTInterface> DynamicFormFields ,
                          out string FormFieldsJson )
      {
         // Set before the try so the out parameter has a value even when the headers are rejected
         // or an exception occurs.
         FormFieldsJson = "" ;
         try
         {
            if ( ! ProcessHeaders("sdpfieldstojson") )
            {
               // The early return still passes through finally, so Cleanup runs.
               return  ;
            }
            sdpfieldstojson worker = new sdpfieldstojson(context);
            // RunAsMain decides whether the worker's cleanup closes the shared context's
            // connections.
            worker.IsMain = RunAsMain ;
            GXBaseCollection<SdtMDFDynamicField> gxcolDynamicFormFields = new GXBaseCollection<SdtMDFDynamicField>();
            // Copies each REST item into the SdtMDFDynamicField type that the procedure expects.
            DynamicFormFields.LoadCollection( gxcolDynamicFormFields);
            worker.execute(gxcolDynamicFormFields, out FormFieldsJson );
            worker.cleanup( );
         }
         catch ( Exception e )
         {
            // Exceptions are handed to WebException instead of escaping the operation.
            WebException(e) ;
         }
         finally
         {
            Cleanup();
         }
      }

      public sdpfieldstojson_services( ) : base()
      {
      }

   }

}
