// Replacement for the PaperPlaneTools RateBox plugin's texts (see RateBox).
namespace PaperPlaneTools
{
	public class RateBoxTextSettings
	{
		public string Title;
		public string Message;
		public string RateButtonTitle;
		public string PostponeButtonTitle;
		public string RejectButtonTitle;
	}
}
