/*
 * An empty marker shared by the banner, interstitial and rewarded video callbacks.
 */
namespace ZalteDor
{
	public interface IAdCallback
	{
	}
}
