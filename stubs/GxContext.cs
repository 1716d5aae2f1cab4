// Stand-in for the runtime library's context (GeneXus.Application) and web session (GeneXus.Http):
// the members that this code calls, sessions kept in this process's memory.
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.IO;
using GeneXus.Http;
using GeneXus.Utils;

namespace GeneXus.Application
{
   public interface IGxContext
   {
      short Gx_err { get; set; }
      LocalUtil localUtil { get; }
      void SetDefaultTheme( string theme );
      string GetTheme( );
      void SetSubmitInitialConfig( IGxContext context );
      void CloseConnections( );
      IGxSession GetSession( );
      string GetImagePath( string id, string kbId, string theme );
   }

   public class GxContext : IGxContext
   {
      public short Gx_err { get; set; }
      public LocalUtil localUtil { get; } = new LocalUtil( );
      // Set by GxRestService.ProcessHeaders to the caller's session; else the context's own.
      internal IGxSession session ;
      string theme ;

      public void SetDefaultTheme( string theme )
      {
         this.theme = theme;
      }

      public string GetTheme( )
      {
         return theme ?? ConfigurationManager.AppSettings["Theme"] ?? "";
      }

      public void SetSubmitInitialConfig( IGxContext context )
      {
         theme = context.GetTheme( );
      }

      // There is no data store, so there is no connection to close.
      public void CloseConnections( )
      {
      }

      public IGxSession GetSession( )
      {
         if ( session == null )
         {
            session = new GxWebSession( );
         }
         return session;
      }

      // The relative path of the theme's image when the program ships it, else "".
      public string GetImagePath( string id, string kbId, string theme )
      {
         string path = "Resources/" + theme + "/" + id + ".png";
         return File.Exists( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, path)) ? path : "";
      }
   }
}

namespace GeneXus.Http
{
   public interface IGxSession
   {
      void Set( string key, string value );
      string Get( string key );
   }

   public class GxWebSession : IGxSession
   {
      readonly ConcurrentDictionary<string, string> values = new ConcurrentDictionary<string, string>( );

      public void Set( string key, string value )
      {
         values[key ?? ""] = value ?? "";
      }

      public string Get( string key )
      {
         string value;
         return values.TryGetValue( key ?? "", out value ) ? value : "";
      }
   }
}
