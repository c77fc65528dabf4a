/*
 * IAd also extends IGDPRCallback, so every ad source hears consent changes too.
 */
namespace ZalteDor
{
	public interface IAd : IGDPRCallback
	{
		void Enable();
		void Disable();
		bool ShouldWorkForProvideMode(ProvideMode provideMode);
		void OnMoPubInitialized(string message);
	}
}
