/*
 * Describes a row of a multi-column option list as four cells of one cell type, and gives each of
 * the two types a WCF wrapper. On each read a row wrapper hands out a new cell wrapper over the
 * row's cell; on each write it puts into the row the cell that the given wrapper holds. A cell
 * wrapper passes its four strings to and from the cell it holds.
 */
namespace GeneXus.Programs.sdplusbaseobjects {
   using System.Runtime.Serialization;
   using GeneXus.Application;

   /// <summary>
   /// One row of a multi-column option list: a heading in Column1, or up to three options in
   /// Column2 to Column4.
   /// </summary>
   public class SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem
   {
      /// <summary>
      /// All four cells are created up front, so a new row gives the wrapper's getters empty cells
      /// rather than null.
      /// </summary>
      public SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem( IGxContext context )
      {
         gxTpr_Column1 = new SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_Column( context);
         gxTpr_Column2 = new SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_Column( context);
         gxTpr_Column3 = new SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_Column( context);
         gxTpr_Column4 = new SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_Column( context);
      }

      public SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_Column gxTpr_Column1 { get; set; }

      public SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_Column gxTpr_Column2 { get; set; }

      public SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_Column gxTpr_Column3 { get; set; }

      public SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_Column gxTpr_Column4 { get; set; }
   }

   /// <summary>
   /// One cell of a row: its title, its image as a path and as a URL, and the screen it opens.
   /// </summary>
   public class SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_Column
   {
      /// <summary>
      /// The context is not used; a new cell has four empty strings.
      /// </summary>
      public SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_Column( IGxContext context )
      {
      }

      public string gxTpr_Titleinfo { get; set; } = "";

      public string gxTpr_Image { get; set; } = "";

      public string gxTpr_Image_gxi { get; set; } = "";

      public string gxTpr_Componenttocall { get; set; } = "";
   }

   [DataContract(Name = "SDPMultiColumnOptionsItem", Namespace = "PortalCorredores")]
   public class SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_RESTInterface
   {
      /// <summary>
      /// Takes the row to expose; the getters read its cells as they are at the time of each read.
      /// </summary>
      public SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_RESTInterface( SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem psdt )
      {
         sdt = psdt;
      }

      public SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem sdt { get; set; }

      [DataMember(Name = "Column1", Order = 0)]
      public SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_Column_RESTInterface gxTpr_Column1
      {
         // The wrapper is new on each read but wraps the row's own cell, so setting its members
         // changes the row.
         get { return new SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_Column_RESTInterface( sdt.gxTpr_Column1); }
         // Puts into the row the cell that value holds, replacing the old one by reference; a null
         // value throws NullReferenceException.
         set { sdt.gxTpr_Column1 = value.sdt; }
      }

      [DataMember(Name = "Column2", Order = 1)]
      public SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_Column_RESTInterface gxTpr_Column2
      {
         get { return new SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_Column_RESTInterface( sdt.gxTpr_Column2); }
         set { sdt.gxTpr_Column2 = value.sdt; }
      }

      [DataMember(Name = "Column3", Order = 2)]
      public SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_Column_RESTInterface gxTpr_Column3
      {
         get { return new SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_Column_RESTInterface( sdt.gxTpr_Column3); }
         set { sdt.gxTpr_Column3 = value.sdt; }
      }

      [DataMember(Name = "Column4", Order = 3)]
      public SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_Column_RESTInterface gxTpr_Column4
      {
         get { return new SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_Column_RESTInterface( sdt.gxTpr_Column4); }
         set { sdt.gxTpr_Column4 = value.sdt; }
      }
   }

   [DataContract(Name = "SDPMultiColumnOptionsItem.Column", Namespace = "PortalCorredores")]
   public class SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_Column_RESTInterface
   {
      public SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_Column_RESTInterface( SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_Column psdt )
      {
         sdt = psdt;
      }

      /// <summary>
      /// Every member of this wrapper reads and writes this cell, so it must be set before the
      /// wrapper is used.
      /// </summary>
      public SdtSDPMultiColumnOptions_SDPMultiColumnOptionsItem_Column sdt { get; set; }

      [DataMember(Name = "TitleInfo", Order = 0)]
      public string gxTpr_Titleinfo
      {
         get { return sdt.gxTpr_Titleinfo; }
         set { sdt.gxTpr_Titleinfo = value; }
      }

      [DataMember(Name = "Image", Order = 1)]
      public string gxTpr_Image
      {
         get { return sdt.gxTpr_Image; }
         set { sdt.gxTpr_Image = value; }
      }

      [DataMember(Name = "Image_GXI", Order = 2)]
      public string gxTpr_Image_gxi
      {
         get { return sdt.gxTpr_Image_gxi; }
         set { sdt.gxTpr_Image_gxi = value; }
      }

      [DataMember(Name = "ComponentToCall", Order = 3)]
      public string gxTpr_Componenttocall
      {
         get { return sdt.gxTpr_Componenttocall; }
         set { sdt.gxTpr_Componenttocall = value; }
      }
   }

}
