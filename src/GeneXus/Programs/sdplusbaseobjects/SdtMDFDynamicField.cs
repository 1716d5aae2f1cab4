/*
 * Keeps one dynamic form field as plain properties, and lets WCF read and write it as JSON through
 * a wrapper. The wrapper holds the field in sdt and passes each data member to the matching
 * property, so serializing reads the field and deserializing fills it. Only the date is converted,
 * between DateTime and text.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using GeneXus.Application;

namespace GeneXus.Programs.sdplusbaseobjects {
   /// <summary>
   /// One field of a dynamic form: its name, label, type (0 text, 1 numeric, 2 decimal, 3 date,
   /// 4 yes/no, 5 choice list), the value for each type and how it is shown.
   /// </summary>
   public class SdtMDFDynamicField
   {
      public SdtMDFDynamicField( IGxContext context )
      {
      }

      public string gxTpr_Mdfdynamicfieldname { get; set; } = "";

      public string gxTpr_Mdfdynamicfielddescription { get; set; } = "";

      /// <summary>
      /// Nothing checks the range: a value outside 0 to 5 is kept as given.
      /// </summary>
      public short gxTpr_Mdfdynamicfieldtype { get; set; }

      public string gxTpr_Mdfdynamicfieldvalue { get; set; } = "";

      public bool gxTpr_Mdfdynamicfieldvaluecheck { get; set; }

      public long gxTpr_Mdfdynamicfieldvaluenumeric { get; set; }

      public decimal gxTpr_Mdfdynamicfieldvaluedecimal { get; set; }

      /// <summary>
      /// Starts at DateTime.MinValue, which the wrapper writes as the empty date.
      /// </summary>
      public DateTime gxTpr_Mdfdynamicfieldvaluedate { get; set; }

      public string gxTpr_Mdfdynamicfieldcombovalues { get; set; } = "";

      public bool gxTpr_Mdfdynamicfieldenabled { get; set; }

      public bool gxTpr_Mdfdynamicfieldrequired { get; set; }

      public string gxTpr_Mdfdynamicfieldclass { get; set; } = "";

      public string gxTpr_Mdfdynamicfielddescriptionclass { get; set; } = "";
   }

   /// <summary>
   /// The field as WCF reads and writes it; the date travels as yyyy-MM-dd, the empty date as "".
   /// </summary>
   [DataContract(Name = "MDFDynamicField", Namespace = "PortalCorredores")]
   public class SdtMDFDynamicField_RESTInterface
   {
      /// <summary>
      /// Wraps an existing field for writing; every member reads and writes that same object.
      /// </summary>
      public SdtMDFDynamicField_RESTInterface( SdtMDFDynamicField psdt )
      {
         sdt = psdt;
      }

      /// <summary>
      /// Data contract serializers build the wrapper without running a constructor. This gives sdt
      /// a fresh field, with no context, before any member setter runs; without it the first setter
      /// would find sdt null.
      /// </summary>
      [OnDeserializing]
      void CreateSdt( StreamingContext streamingContext )
      {
         sdt = new SdtMDFDynamicField( null);
      }

      public SdtMDFDynamicField sdt { get; set; }

      /// <summary>
      /// Order sets each member's position in the JSON that is written, and Name, not the property
      /// name, is its key.
      /// </summary>
      [DataMember(Name = "MDFDynamicFieldName", Order = 0)]
      public string gxTpr_Mdfdynamicfieldname
      {
         get { return sdt.gxTpr_Mdfdynamicfieldname; }
         set { sdt.gxTpr_Mdfdynamicfieldname = value; }
      }

      [DataMember(Name = "MDFDynamicFieldDescription", Order = 1)]
      public string gxTpr_Mdfdynamicfielddescription
      {
         get { return sdt.gxTpr_Mdfdynamicfielddescription; }
         set { sdt.gxTpr_Mdfdynamicfielddescription = value; }
      }

      [DataMember(Name = "MDFDynamicFieldType", Order = 2)]
      public short gxTpr_Mdfdynamicfieldtype
      {
         get { return sdt.gxTpr_Mdfdynamicfieldtype; }
         set { sdt.gxTpr_Mdfdynamicfieldtype = value; }
      }

      [DataMember(Name = "MDFDynamicFieldValue", Order = 3)]
      public string gxTpr_Mdfdynamicfieldvalue
      {
         get { return sdt.gxTpr_Mdfdynamicfieldvalue; }
         set { sdt.gxTpr_Mdfdynamicfieldvalue = value; }
      }

      [DataMember(Name = "MDFDynamicFieldValueCheck", Order = 4)]
      public bool gxTpr_Mdfdynamicfieldvaluecheck
      {
         get { return sdt.gxTpr_Mdfdynamicfieldvaluecheck; }
         set { sdt.gxTpr_Mdfdynamicfieldvaluecheck = value; }
      }

      [DataMember(Name = "MDFDynamicFieldValueNumeric", Order = 5)]
      public long gxTpr_Mdfdynamicfieldvaluenumeric
      {
         get { return sdt.gxTpr_Mdfdynamicfieldvaluenumeric; }
         set { sdt.gxTpr_Mdfdynamicfieldvaluenumeric = value; }
      }

      [DataMember(Name = "MDFDynamicFieldValueDecimal", Order = 6)]
      public decimal gxTpr_Mdfdynamicfieldvaluedecimal
      {
         get { return sdt.gxTpr_Mdfdynamicfieldvaluedecimal; }
         set { sdt.gxTpr_Mdfdynamicfieldvaluedecimal = value; }
      }

      [DataMember(Name = "MDFDynamicFieldValueDate", Order = 7)]
      public string gxTpr_Mdfdynamicfieldvaluedate
      {
         // MinValue gives ""; any other date gives its day alone in the invariant culture, so 7
         // March 2024 at 10:30 becomes "2024-03-07" whatever the thread's culture.
         get { return sdt.gxTpr_Mdfdynamicfieldvaluedate == DateTime.MinValue ? "" : sdt.gxTpr_Mdfdynamicfieldvaluedate.ToString( "yyyy-MM-dd", CultureInfo.InvariantCulture); }
         set {
            DateTime date;
            // Only text in exactly the yyyy-MM-dd form parses. "", null and "2024-03-07T10:30" all
            // fail and store MinValue, so a bad date is read as the empty date, with no error.
            sdt.gxTpr_Mdfdynamicfieldvaluedate = DateTime.TryParseExact( value, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : DateTime.MinValue;
         }
      }

      [DataMember(Name = "MDFDynamicFieldComboValues", Order = 8)]
      public string gxTpr_Mdfdynamicfieldcombovalues
      {
         get { return sdt.gxTpr_Mdfdynamicfieldcombovalues; }
         set { sdt.gxTpr_Mdfdynamicfieldcombovalues = value; }
      }

      [DataMember(Name = "MDFDynamicFieldEnabled", Order = 9)]
      public bool gxTpr_Mdfdynamicfieldenabled
      {
         get { return sdt.gxTpr_Mdfdynamicfieldenabled; }
         set { sdt.gxTpr_Mdfdynamicfieldenabled = value; }
      }

      [DataMember(Name = "MDFDynamicFieldRequired", Order = 10)]
      public bool gxTpr_Mdfdynamicfieldrequired
      {
         get { return sdt.gxTpr_Mdfdynamicfieldrequired; }
         set { sdt.gxTpr_Mdfdynamicfieldrequired = value; }
      }

      [DataMember(Name = "MDFDynamicFieldClass", Order = 11)]
      public string gxTpr_Mdfdynamicfieldclass
      {
         get { return sdt.gxTpr_Mdfdynamicfieldclass; }
         set { sdt.gxTpr_Mdfdynamicfieldclass = value; }
      }

      [DataMember(Name = "MDFDynamicFieldDescriptionClass", Order = 12)]
      public string gxTpr_Mdfdynamicfielddescriptionclass
      {
         get { return sdt.gxTpr_Mdfdynamicfielddescriptionclass; }
         set { sdt.gxTpr_Mdfdynamicfielddescriptionclass = value; }
      }
   }

}
