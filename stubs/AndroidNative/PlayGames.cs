// Stand-in for the Android Native plug-in's Google Play Games part and its Singleton (a plain
// stand-in for a sign-in service): GooglePlayManager keeps what it was sent and reports each call,
// and its two UI calls print what it holds.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace SA.Common.Pattern
{
    public static class Singleton<T> where T : new()
    {
        public static T Instance { get; } = new T();
    }
}

public class GooglePlayConnection
{
    public void Connect()
    {
        Debug.Log("[Play Games] connecting");
    }
}

public class GooglePlayManager
{
    readonly HashSet<string> unlocked = new HashSet<string>();
    readonly Dictionary<string, int> steps = new Dictionary<string, int>();
    readonly Dictionary<string, long> bestScores = new Dictionary<string, long>();

    public void UnlockAchievement(string achievementId)
    {
        unlocked.Add(achievementId);
        Debug.Log("[Play Games] achievement unlocked: " + achievementId);
    }

    public void IncrementAchievementById(string achievementId, int numsteps)
    {
        steps[achievementId] = steps.GetValueOrDefault(achievementId) + numsteps;
        Debug.Log("[Play Games] achievement " + achievementId + " +" + numsteps + " steps, " + steps[achievementId] + " in all");
    }

    public void SubmitScoreById(string leaderboardId, long score, string scoreTag)
    {
        bestScores[leaderboardId] = System.Math.Max(score, bestScores.GetValueOrDefault(leaderboardId));
        Debug.Log("[Play Games] score " + score + " sent to " + leaderboardId);
    }

    public void ShowLeaderBoardsUI()
    {
        Debug.Log("[Play Games] leaderboards: " + string.Join(", ", bestScores.Select(pair => pair.Key + " best " + pair.Value)));
    }

    public void ShowAchievementsUI()
    {
        Debug.Log("[Play Games] achievements: " + string.Join(", ", unlocked.Concat(steps.Select(pair => pair.Key + " " + pair.Value + " steps"))));
    }
}

// Named in using directives only.
namespace SA.Mobile.Advertisements
{
}

namespace GooglePlayGames
{
}

namespace GooglePlayGames.BasicApi
{
}
