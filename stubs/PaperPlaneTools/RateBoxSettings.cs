// Replacement for the PaperPlaneTools RateBox plugin's settings (see RateBox; iOS's own review prompt is not used on Android).
namespace PaperPlaneTools
{
	public class RateBoxSettings
	{
		public bool UseIOSReview;
	}
}
