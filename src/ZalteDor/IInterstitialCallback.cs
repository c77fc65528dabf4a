/*
 * Reports the load outcome only: success or failure, with neither an ad unit nor a reason.
 */
namespace ZalteDor
{
	public interface IInterstitialCallback : IAdCallback
	{
		void OnInterstitialLoaded();
		void OnInterstitialNotLoaded();
	}
}
