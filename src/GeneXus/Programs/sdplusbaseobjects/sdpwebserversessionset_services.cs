/*
 * Exposes the session-set procedure as a REST endpoint that accepts a POST to the service root
 * with a wrapped JSON body holding ParameterKey and ParameterValue. Each call checks headers, runs
 * a worker on the service's own context, and passes any exception to WebException before the
 * service's Cleanup.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Http.Server;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Procedure;
using System.ServiceModel.Activation;
using GeneXus.Programs;



namespace GeneXus.Programs.sdplusbaseobjects {
  [ServiceContract(Namespace = "GeneXus.Programs.sdplusbaseobjects.sdpwebserversessionset_services")]
  [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
  [ServiceBehavior(ConcurrencyMode=ConcurrencyMode.Multiple)]
  public class sdpwebserversessionset_services: GxRestService
  {
     [OperationContract]
     [WebInvoke(Method = "POST" ,BodyStyle = WebMessageBodyStyle.Wrapped ,ResponseFormat = WebMessageFormat.Json ,UriTemplate="/")]
     public void execute( string ParameterKey ,
                          string ParameterValue )
     {
        try
        {
           // When header processing fails, the call returns without setting anything, and the
           // finally block still runs Cleanup.
           if ( ! ProcessHeaders("sdpwebserversessionset") )
           {
              return  ;
           }
           sdpwebserversessionset worker = new sdpwebserversessionset(context);
           // RunAsMain decides whether the worker's cleanup closes the connections of the shared
           // service context.
           worker.IsMain = RunAsMain;
           worker.execute(ParameterKey,ParameterValue );
           worker.cleanup( );
        }
        catch ( Exception e )
        {
           WebException(e);
        }
        finally
        {
           // Runs after success, after the early return and after an exception alike.
           Cleanup();
        }
     }
  }
}
