// Replacement for the PaperPlaneTools RateBox plugin's conditions (see RateBox).
namespace PaperPlaneTools
{
	public class RateBoxConditions
	{
		public int MinSessionCount;
		public int MinCustomEventsCount;
		public int DelayAfterInstallInSeconds;
		public int DelayAfterLaunchInSeconds;
		public int PostponeCooldownInSeconds;
		public bool RequireInternetConnection;
	}
}
