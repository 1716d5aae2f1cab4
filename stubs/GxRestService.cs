// Stand-in for the runtime library's REST service base class (GeneXus.Utils): a context per call,
// bound to the caller's session from its ASP.NET_SessionId cookie; a failure is logged and
// answered with 500.
using System;
using System.Collections.Concurrent;
using System.Net;
using System.ServiceModel.Web;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Http;

namespace GeneXus.Utils
{
   public class GxRestService
   {
      const string SessionCookie = "ASP.NET_SessionId";
      static readonly ConcurrentDictionary<string, IGxSession> sessions = new ConcurrentDictionary<string, IGxSession>( );
      protected GxContext context = new GxContext( );
      protected bool RunAsMain = true;

      // False for a request whose body could not be read (GxWebHttpBehavior answers it 400); else
      // binds the session that the request's cookie names, or starts one and sends its cookie back.
      protected bool ProcessHeaders( string serviceName )
      {
         WebOperationContext web = WebOperationContext.Current;
         if ( web == null )
         {
            return true;
         }
         if ( web.OutgoingResponse.StatusCode == HttpStatusCode.BadRequest )
         {
            return false;
         }
         Match cookie = Regex.Match( web.IncomingRequest.Headers[HttpRequestHeader.Cookie] ?? "", "(?:^|;)\\s*" + Regex.Escape( SessionCookie) + "=([^;\\s]+)");
         if ( ! cookie.Success || ! sessions.TryGetValue( cookie.Groups[1].Value, out context.session) )
         {
            string id = Guid.NewGuid( ).ToString( "N");
            context.session = sessions.GetOrAdd( id, new GxWebSession( ));
            web.OutgoingResponse.Headers.Add( HttpResponseHeader.SetCookie, SessionCookie + "=" + id + "; path=/; HttpOnly");
         }
         return true;
      }

      protected void WebException( Exception e )
      {
         GXUtil.SaveToEventLog( GetType( ).Name, e);
         if ( WebOperationContext.Current != null )
         {
            WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
         }
      }

      protected void Cleanup( )
      {
         context.CloseConnections( );
      }
   }
}
