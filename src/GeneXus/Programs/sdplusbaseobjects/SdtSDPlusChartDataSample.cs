/*
 * Keeps one chart point as a category and a whole-number value, and lets WCF read and write both
 * through a wrapper that passes them to it.
 */
using System.Runtime.Serialization;
using GeneXus.Application;
namespace GeneXus.Programs.sdplusbaseobjects {
	/// <summary>
	/// One point of the sample chart: a category and its value in the first series.
	/// </summary>
	public class SdtSDPlusChartDataSample
	{
		public SdtSDPlusChartDataSample( IGxContext context )
		{
		}

		public string gxTpr_Category { get; set; } = "";

		/// <summary>
		/// An int, so it cannot hold a fractional value; a new point has 0 here and an empty
		/// category.
		/// </summary>
		public int gxTpr_Serie1 { get; set; }
	}

	[DataContract(Name = "SDPlusChartDataSample", Namespace = "PortalCorredores")]
	public class SdtSDPlusChartDataSample_RESTInterface
	{
		public SdtSDPlusChartDataSample_RESTInterface( SdtSDPlusChartDataSample psdt )
		{
			sdt = psdt;
		}

		public SdtSDPlusChartDataSample sdt { get; set; }

		[DataMember(Name = "Category", Order = 0)]
		public string gxTpr_Category
		{
			get { return sdt.gxTpr_Category; }
			set { sdt.gxTpr_Category = value; }
		}

		[DataMember(Name = "Serie1", Order = 1)]
		public int gxTpr_Serie1
		{
			get { return sdt.gxTpr_Serie1; }
			set { sdt.gxTpr_Serie1 = value; }
		}
	}

}
