/*
 * Keeps the detail level of a dynamic form sample, and exposes it to WCF through a wrapper that
 * reads and writes through to it. The wrapper turns the field collection into a list of field
 * wrappers on each read, and refills that collection from such a list on each write.
 */
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.sdplusbaseobjects {
	/// <summary>
	/// What the dynamic form's detail level shows: its fields, and beside them a JSON list with one
	/// array of control settings per field.
	/// </summary>
	public class SdtDynamicFormSample_Level_DetailSdt
	{
		public SdtDynamicFormSample_Level_DetailSdt( IGxContext context )
		{
			// Created here so that the wrapper's getter and setter always find a collection to
			// read or clear.
			gxTpr_Dynamicformfields = new GXBaseCollection<SdtMDFDynamicField>( context, "MDFDynamicField", "PortalCorredores");
		}

		public GXBaseCollection<SdtMDFDynamicField> gxTpr_Dynamicformfields { get; set; }

		public string gxTpr_Gxprops_dynamicformfields { get; set; } = "";
	}

	[DataContract(Name = "DynamicFormSample_Level_DetailSdt", Namespace = "PortalCorredores")]
	public class SdtDynamicFormSample_Level_DetailSdt_RESTInterface
	{
		public SdtDynamicFormSample_Level_DetailSdt_RESTInterface( ) : this( new SdtDynamicFormSample_Level_DetailSdt( null))
		{
		}

		public SdtDynamicFormSample_Level_DetailSdt_RESTInterface( SdtDynamicFormSample_Level_DetailSdt psdt )
		{
			sdt = psdt;
		}

		public SdtDynamicFormSample_Level_DetailSdt sdt { get; set; }

		[DataMember(Name = "DynamicFormFields", Order = 0)]
		public GxGenericCollection<SdtMDFDynamicField_RESTInterface> gxTpr_Dynamicformfields
		{
			// A new wrapper list is built on every read, so adding to that list does not reach the
			// detail.
			get { return new GxGenericCollection<SdtMDFDynamicField_RESTInterface>( sdt.gxTpr_Dynamicformfields); }
			set {
				// The collection is cleared first, so a write replaces the fields rather than
				// appending to them.
				sdt.gxTpr_Dynamicformfields.Clear( );
				value.LoadCollection( sdt.gxTpr_Dynamicformfields);
			}
		}

		[DataMember(Name = "Gxprops_DynamicFormFields", Order = 1)]
		public string gxTpr_Gxprops_dynamicformfields
		{
			get { return sdt.gxTpr_Gxprops_dynamicformfields; }
			set { sdt.gxTpr_Gxprops_dynamicformfields = value; }
		}
	}

}
