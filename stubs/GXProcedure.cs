// Stand-in for the runtime library's procedure base class (GeneXus.Procedure) and data store
// loader (GeneXus.Data.NTier): the members that this code calls.
using System.Globalization;
using System.Threading;
using GeneXus.Application;

namespace GeneXus.Procedure
{
   public abstract class GXProcedure
   {
      protected IGxContext context ;
      public bool IsMain ;

      public abstract void cleanup( );

      public abstract void initialize( );

      // Services call this after every run, so it never ends the process.
      protected void exitApplication( )
      {
      }

      // Wraps a pool callback so that it runs under the culture of the thread that queued it.
      public static WaitCallback PropagateCulture( WaitCallback action )
      {
         CultureInfo culture = Thread.CurrentThread.CurrentCulture;
         CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
         return state =>
         {
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = uiCulture;
            action( state);
         };
      }
   }
}

namespace GeneXus.Data.NTier
{
   public static class DataStoreUtil
   {
      // This code has no data store, so there is none to load.
      public static void LoadDataStores( IGxContext context )
      {
      }
   }
}
