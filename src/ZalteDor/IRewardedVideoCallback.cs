/*
 * Adds no members to IAdCallback, so it serves only as a type tag.
 */
namespace ZalteDor
{
	public interface IRewardedVideoCallback : IAdCallback
	{
	}
}
