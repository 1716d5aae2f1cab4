// Stand-in for the runtime library's geolocation type (GeneXus.Core.genexus.common): the members
// that this code calls, and the _RESTInterface that WCF writes.
using System.Runtime.Serialization;
using GeneXus.Application;

namespace GeneXus.Core.genexus.common
{
   /// <summary>
   /// A geolocation kept as two strings, with a wrapper that writes them as Location and
   /// Description.
   /// </summary>
   public class SdtGeolocationInfo
   {
      public SdtGeolocationInfo( IGxContext context )
      {
      }

      public string gxTpr_Location { get; set; } = "";

      public string gxTpr_Description { get; set; } = "";
   }

   [DataContract(Name = "GeolocationInfo", Namespace = "GeneXus")]
   public class SdtGeolocationInfo_RESTInterface
   {
      public SdtGeolocationInfo_RESTInterface( SdtGeolocationInfo psdt )
      {
         sdt = psdt;
      }

      public SdtGeolocationInfo sdt { get; set; }

      [DataMember(Name = "Location", Order = 0)]
      public string gxTpr_Location
      {
         get { return sdt.gxTpr_Location; }
         set { sdt.gxTpr_Location = value; }
      }

      [DataMember(Name = "Description", Order = 1)]
      public string gxTpr_Description
      {
         get { return sdt.gxTpr_Description; }
         set { sdt.gxTpr_Description = value; }
      }
   }
}
