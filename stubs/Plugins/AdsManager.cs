// Stand-in for the ad service: it prints what it was asked. No ad is ever available, so a rewarded
// video grants nothing.
using UnityEngine;

public enum ReachedPage { Menu, LevelComplete, LevelFail }

public enum RewardType { Coins, DoubleReward, WatchToResume }

public class AdsManager
{
	static AdsManager instance;
	public static AdsManager Instance => instance ?? (instance = new AdsManager());

	public float levelCompleteAdDelay = 1;

	public void SetStatus(ReachedPage page, int value) => Debug.Log("Ads: reached " + page);
	public void SetStatusWithDelay(ReachedPage page, float delay, int value = 0) => Debug.Log("Ads: reached " + page);
	public void ShowMoreGames() => Debug.Log("Ads: more games");
	public void RateGame() => Debug.Log("Ads: rate game");
	public void ShowRewardedVideo(RewardType reward) => Debug.Log("Ads: no rewarded video available, no " + reward);
}
