// Stand-in for the MoPub SDK (an ad service, not rebuilt; see MoPubAndroid).
public class MoPubBase
{
	public enum AdPosition { BottomCenter }
}
