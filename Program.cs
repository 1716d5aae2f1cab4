// The start: opens one WebServiceHost for every REST service class of this program, as IIS
// loads each one on the real platform, and serves until it is stopped.
using System;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading;
using GeneXus.Utils;

namespace GeneXus.Programs
{
   public static class Program
   {
      // One host for each service at <base>/<name>/, name being the class name less "_services".
      public static WebServiceHost[] Open( string baseAddress )
      {
         return typeof(Program).Assembly.GetTypes( )
            .Where( type => type.IsSubclassOf( typeof(GxRestService)) && type.IsDefined( typeof(ServiceContractAttribute), false))
            .Select( type =>
            {
               string name = type.Name.Substring( 0, type.Name.Length - "_services".Length);
               WebServiceHost host = new WebServiceHost( type, new Uri( new Uri( baseAddress), name + "/"));
               // A service object for each call, as .NET Framework gives over a binding without
               // sessions; Mono would keep one for all calls, and with it one context.
               host.Description.Behaviors.Find<ServiceBehaviorAttribute>( ).InstanceContextMode = InstanceContextMode.PerCall;
               host.AddServiceEndpoint( type, new WebHttpBinding { ContentTypeMapper = new GxWebHttpBehavior.RawContentTypeMapper( ) }, "").Behaviors.Add( new GxWebHttpBehavior( ));
               host.Open( );
               return host;
            })
            .ToArray( );
      }

      public static void Main( string[] args )
      {
         string baseAddress = ConfigurationManager.AppSettings["BaseAddress"] ?? "http://localhost:8080/";
         foreach ( WebServiceHost host in Open( baseAddress) )
         {
            Console.WriteLine( host.BaseAddresses[0]);
         }
         Thread.Sleep( Timeout.Infinite);
      }
   }
}
