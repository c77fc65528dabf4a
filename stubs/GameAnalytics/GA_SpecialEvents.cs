// Stand-in for the GameAnalytics SDK's GA_SpecialEvents component (it sends nothing here).
using UnityEngine;

namespace GameAnalyticsSDK.Events
{
	public class GA_SpecialEvents : MonoBehaviour
	{
	}
}
