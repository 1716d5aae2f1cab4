// Stand-in for the part of .NET Framework's WCF that Mono lacks (WebHttpBehavior's JSON formatters).
// Mono writes no out parameter into a wrapped reply, reads one parameter only from a wrapped
// request, cannot parse a template with an empty query ("/?"), and a body that is not JSON ends
// its request with no answer, or its process when the body is empty. Here every body comes raw
// (RawContentTypeMapper); the parameters are read by name from the URI template and the JSON body,
// and the reply is the return value (bare) or the out parameters by name (wrapped), with the
// status and headers set on WebOperationContext.Current.OutgoingResponse. A body that cannot be
// read is answered 400, and GxRestService.ProcessHeaders then runs no worker.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using System.Text;
using System.Xml;

namespace GeneXus.Utils
{
   public class GxWebHttpBehavior : WebHttpBehavior
   {
      public override void ApplyDispatchBehavior( ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher )
      {
         foreach ( OperationDescription operation in endpoint.Contract.Operations )
         {
            // "/?" and "/" match the same requests.
            WebInvokeAttribute invoke = operation.Behaviors.Find<WebInvokeAttribute>( );
            invoke.UriTemplate = invoke.UriTemplate.TrimEnd( '?');
         }
         base.ApplyDispatchBehavior( endpoint, endpointDispatcher);
      }

      protected override IDispatchMessageFormatter GetRequestDispatchFormatter( OperationDescription operation, ServiceEndpoint endpoint )
      {
         return new JsonFormatter( operation, endpoint);
      }

      protected override IDispatchMessageFormatter GetReplyDispatchFormatter( OperationDescription operation, ServiceEndpoint endpoint )
      {
         return new JsonFormatter( operation, endpoint);
      }

      public class RawContentTypeMapper : WebContentTypeMapper
      {
         public override WebContentFormat GetMessageFormatForContentType( string contentType )
         {
            return WebContentFormat.Raw;
         }
      }

      static string ToJson( Type type, object value )
      {
         using ( MemoryStream stream = new MemoryStream( ) )
         {
            new DataContractJsonSerializer( type).WriteObject( stream, value);
            return Encoding.UTF8.GetString( stream.ToArray( ));
         }
      }

      class JsonFormatter : IDispatchMessageFormatter
      {
         readonly OperationDescription operation ;
         readonly Uri baseAddress ;
         readonly UriTemplate template ;
         readonly bool wrapped ;

         public JsonFormatter( OperationDescription operation, ServiceEndpoint endpoint )
         {
            this.operation = operation;
            baseAddress = endpoint.Address.Uri;
            WebInvokeAttribute invoke = operation.Behaviors.Find<WebInvokeAttribute>( );
            template = new UriTemplate( invoke.UriTemplate);
            wrapped = invoke.BodyStyle == WebMessageBodyStyle.Wrapped;
         }

         public void DeserializeRequest( Message message, object[] parameters )
         {
            MessagePartDescription[] parts = operation.Messages[0].Body.Parts.ToArray( );
            try
            {
               UriTemplateMatch match = template.Match( baseAddress, message.Headers.To);
               for ( int i = 0; i < parts.Length; i++ )
               {
                  string value = match == null ? null : match.BoundVariables[parts[i].Name];
                  if ( value != null )
                  {
                     parameters[i] = new QueryStringConverter( ).ConvertStringToValue( value, parts[i].Type);
                  }
               }
               if ( wrapped )
               {
                  // Mono keeps a raw body as the stream of its message.
                  Stream body = (Stream)message.GetType( ).GetProperty( "Stream").GetValue( message);
                  XmlDictionaryReader reader = JsonReaderWriterFactory.CreateJsonReader( body, XmlDictionaryReaderQuotas.Max);
                  reader.ReadStartElement( "root");
                  while ( reader.IsStartElement( ) )
                  {
                     int i = Array.FindIndex( parts, part => part.Name == reader.LocalName);
                     if ( i < 0 )
                     {
                        reader.Skip( );
                     }
                     else
                     {
                        parameters[i] = new DataContractJsonSerializer( parts[i].Type, parts[i].Name).ReadObject( reader);
                     }
                  }
               }
            }
            catch ( Exception e )
            {
               // Mono answers nothing when a formatter fails.
               GXUtil.SaveToEventLog( "GxWebHttpBehavior", e);
               WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
            }
         }

         public Message SerializeReply( MessageVersion messageVersion, object[] parameters, object result )
         {
            MessageDescription reply = operation.Messages[1];
            string json = wrapped
               ? "{" + string.Join( ",", reply.Body.Parts.Select( ( part, i ) => ToJson( typeof(string), part.Name) + ":" + ToJson( part.Type, parameters[i]))) + "}"
               : ToJson( reply.Body.ReturnValue.Type, result);
            Message message = Message.CreateMessage( MessageVersion.None, null, JsonReaderWriterFactory.CreateJsonReader( Encoding.UTF8.GetBytes( json), XmlDictionaryReaderQuotas.Max));
            message.Properties.Add( WebBodyFormatMessageProperty.Name, new WebBodyFormatMessageProperty( WebContentFormat.Json));
            HttpResponseMessageProperty http = new HttpResponseMessageProperty { StatusCode = WebOperationContext.Current.OutgoingResponse.StatusCode };
            http.Headers.Add( WebOperationContext.Current.OutgoingResponse.Headers);
            http.Headers[HttpResponseHeader.ContentType] = "application/json; charset=utf-8";
            message.Properties.Add( HttpResponseMessageProperty.Name, http);
            return message;
         }
      }
   }
}
