/*
 * Declares enums only: leaderboard kinds, rewarded-ad results, game events, ad kinds and
 * rewarded-ad networks.
 */
using UnityEngine;
using UnityEngine.UI;
using Stores;


namespace Dralaza.NativePlugin
{
    /// <summary>
    /// Each member has a fixed number from 0 to 6, which stays the same if members are reordered.
    /// </summary>
    public enum LeaderboardType
    {
        HIGHT_SCORE = 0,
        TOTAL_SCORE = 1,
        HIGH_LEVEL = 2,
        TOTAL_LEVEL_UNLOCK = 3,
        TOTAL_ACHIVEMENT = 4,
        HIGHT_COMBO = 5,
        HIGHT_EXP = 6,
    }

    public enum ServiceCallBackEvent
    {
        REWARD_SUCCESS = 0,
        REWARD_SKIPPED = 1,
        REWARD_FAILED = 2,
    }

    public enum ServiceEvent
    {
        GAMEOVER = 0,
        WINGAME = 1,
        HOME = 2,
        PLAYER_DEAD = 3
    }


    /// <summary>
    /// Numbers follow declaration order, from AdmobFullBanner as 0 to ChartBosstRewardVideo as 6,
    /// so inserting a member shifts every later one.
    /// </summary>
    public enum TypeAds
    {
        AdmobFullBanner,
        AdmobNormalBanner,
        AdmobHideBanner,
        UnityVideo,
        RewardVideoUnity,
        ChartBoostFullBanner,
        ChartBosstRewardVideo
    }

    public enum TypeRewardAds
    {
        Unity,
        Chartboost
    }
}
