/*
 * Holds two static strings shared by any code that reads or sets them.
 */
namespace DrateFen
{
	public class POSGlobal
	{
		public static string IsManualOTCPriceUpdate;
		public static string PharmacyInfo;
	}
}
