/*
 * The single consent hook; IAd extends it, so each ad source must implement it.
 */
namespace ZalteDor
{
	public interface IGDPRCallback
	{
		void OnConsentChanged(bool consent);
	}
}
