/*
 * A load reports a float height, and a failure carries no reason at all.
 */
namespace ZalteDor
{
	public interface IBannerCallback : IAdCallback
	{
		void OnBannerLoaded(float height);
		void OnBannerNotLoaded();
	}
}
