// Stand-in for the ad plug-in: every call writes its own name to the engine log and reaches no
// ad network, so no ad is shown and no reward is paid.
using System.Runtime.CompilerServices;
using UnityEngine;

namespace GoogleMobileAds.Api
{
}

namespace UnityEngine.Advertisements
{
}

public enum AdsTypeAndDefaultSetting { levelcomplete }

public class AdsManager
{
	public static AdsManager Instance { get; } = new AdsManager();

	public void ShowAdmobSmallBannerTopLeft() => Log();
	public void ShowAdmobSmallBannerTopRight() => Log();
	public void HideAdmobSmallBannerAtTopLeft() => Log();
	public void HideAdmobSmallBannerAtTopRight() => Log();
	public void ShowAdmobLargeBannerAtBottomLeft() => Log();
	public void ShowAdmobLargeBannerAtBottomRight() => Log();
	public void HideAdmobLargeBannerAtBottomLeft() => Log();
	public void HideAdmobLargeBannerAtBottomRight() => Log();
	public void ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting type) => Log();
	public void BackPress1() => Log();
	public void ShowAdmobRewardBasedVideo() => Log();

	static void Log([CallerMemberName] string name = null) => Debug.Log("Ad " + name);
}
