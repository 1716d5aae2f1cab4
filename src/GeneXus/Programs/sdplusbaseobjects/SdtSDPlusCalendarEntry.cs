/*
 * Keeps a calendar date as three separate numbers, and lets WCF read and write them as Year, Month
 * and Day through a wrapper.
 */
using System.Runtime.Serialization;
using GeneXus.Application;
namespace GeneXus.Programs.sdplusbaseobjects
{
	/// <summary>
	/// One calendar entry, placed by its year, month and day.
	/// </summary>
	public class SdtSDPlusCalendarEntry
	{
		public SdtSDPlusCalendarEntry( IGxContext context )
		{
		}

		/// <summary>
		/// Nothing ties the three together: a new entry is 0/0/0, and day 31 of month 2 is kept as
		/// given.
		/// </summary>
		public short gxTpr_Year { get; set; }

		public short gxTpr_Month { get; set; }

		public short gxTpr_Day { get; set; }
	}

	[DataContract(Name = "SDPlusCalendarEntry", Namespace = "PortalCorredores")]
	public class SdtSDPlusCalendarEntry_RESTInterface
	{
		public SdtSDPlusCalendarEntry_RESTInterface( SdtSDPlusCalendarEntry psdt )
		{
			sdt = psdt;
		}

		/// <summary>
		/// Gives sdt a fresh entry before deserialization sets any member, because the serializer
		/// runs no constructor.
		/// </summary>
		[OnDeserializing]
		void CreateSdt( StreamingContext streamingContext )
		{
			sdt = new SdtSDPlusCalendarEntry( null);
		}

		public SdtSDPlusCalendarEntry sdt { get; set; }

		[DataMember(Name = "Year", Order = 0)]
		public short gxTpr_Year
		{
			get { return sdt.gxTpr_Year; }
			set { sdt.gxTpr_Year = value; }
		}

		[DataMember(Name = "Month", Order = 1)]
		public short gxTpr_Month
		{
			get { return sdt.gxTpr_Month; }
			set { sdt.gxTpr_Month = value; }
		}

		[DataMember(Name = "Day", Order = 2)]
		public short gxTpr_Day
		{
			get { return sdt.gxTpr_Day; }
			set { sdt.gxTpr_Day = value; }
		}
	}
}
