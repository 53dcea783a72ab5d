/*
 * Reports quest progress to Game Center on iPhone and to Google Play Games on Android. The
 * constructor starts authentication and subscribes to offering events. Those events run
 * CheckAchievement and AddAchievement, which queue AchievementData snapshots. TriggerSubmit sends
 * the head of the queue one entry at a time, gated by m_state, and the success callback records
 * that entry and moves on to the next. Progress the platform already holds is loaded once, lazily,
 * before the first submission.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using Assets.Code.Core.Extensions;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public class SocialManager
{
    /// <summary>
    /// Snapshot of one achievement's progress; percent uses integer division, so 3 of 7 gives 300/7
    /// = 42.
    /// </summary>
    private class AchievementData
    {
        public readonly uint id;
        public readonly int percent;
        private readonly bool m_completed;
        /// <summary>
        /// Always set by the constructor; the progression property reads it back.
        /// </summary>
        private Assets.Code.Game.Quests.QuestProgression? m_progression;

        public AchievementData(uint id, Assets.Code.Game.Quests.QuestProgression progression)
        {
            this.id = id;
            m_progression = progression;
            percent = (100 * progression.Current) / progression.Max;
            m_completed = progression.IsCompleted;
        }

        public Assets.Code.Game.Quests.QuestProgression progression
        {
            get
            {
                return m_progression.GetValueOrDefault();
            }
        }

        /// <summary>
        /// True when this snapshot already covers otherProgression. A completed snapshot always
        /// wins and a completed other always loses. On Android whole steps are compared, so with
        /// step 5, current 12 against other 14 gives 2 &gt;= 2, which is true. Elsewhere
        /// percentages are compared.
        /// </summary>
        public bool SameProgressionOrHigher(Assets.Code.Game.Quests.QuestProgression otherProgression, int step)
        {
            if (m_completed)
            {
                return true;
            }
            if (otherProgression.IsCompleted)
            {
                return false;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                return (progression.Current / step) >= (otherProgression.Current / step);
            }
            return percent >= (100 * otherProgression.Current / otherProgression.Max);
        }
    }

    /// <summary>
    /// Seconds a submission may stay pending before TriggerSubmit gives up on it.
    /// </summary>
    private const int ACHIEVEMENT_TIMEOUT = 10;

    private static SocialManager s_instance;

    /// <summary>
    /// Busy during authentication and loading, SubmittingAchievement while a platform callback is
    /// awaited; a new submission starts only from Idle.
    /// </summary>
    private State m_state;
    /// <summary>
    /// Null until loaded from the platform; keyed by our achievement id and updated after each
    /// successful submission.
    /// </summary>
    private Dictionary<uint, AchievementData> m_achievements;
    /// <summary>
    /// Pending reports in order; while submitting, the entry at index 0 is the one in flight.
    /// </summary>
    private readonly List<AchievementData> m_achievementsToSubmit = new List<AchievementData>();
    private float m_achievementLastSubmit;
    /// <summary>
    /// Set when a submission times out; it blocks sending until a later progress callback clears
    /// it.
    /// </summary>
    private bool m_stopSubmittingAchievements;

    /// <summary>
    /// On other platforms the constructor returns before subscribing, so nothing is ever reported
    /// there.
    /// </summary>
    private SocialManager()
    {
        if (Application.platform != RuntimePlatform.IPhonePlayer
            && Application.platform != RuntimePlatform.Android) return;

        // Stays Busy until OnAuthFinished sets Idle, so entries queued in the meantime wait.
        m_state = State.Busy;

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            GameCenterManager.OnAchievementsProgress += OnAchievementsProgress;
            GameCenterManager.OnAuthFinished += OnAuthFinished;
            GameCenterManager.Init();
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();
            PlayGamesPlatform.InitializeInstance(config);
            PlayGamesPlatform.Activate();
            Social.localUser.Authenticate(OnAuthFinished);
        }

        OmgMain.OfferingsManager.OnOfferingsLoaded += CheckAchievements;
        OmgMain.OfferingsManager.OnOfferingStateChanged += (id, status) => CheckAchievement(OmgMain.OfferingsManager.Get(id));
    }

    /// <summary>
    /// Creates the single instance; repeated calls do nothing.
    /// </summary>
    public static void Init()
    {
        if (s_instance == null)
        {
            s_instance = new SocialManager();
        }
    }

    private void CheckAchievements()
    {
        IEnumerable<Assets.Code.Game.Offerings.Offering> offerings =
                OmgMain.OfferingsManager.GetAllSorted(Assets.Code.Game.Offerings.OfferingType.Quest);
        foreach (Assets.Code.Game.Offerings.Offering offering in offerings)
        {
            CheckAchievement(offering);
        }
    }

    /// <summary>
    /// Maps an offering to its quest and then its achievement. Any status other than Initial is
    /// reported as if the quest were at its maximum.
    /// </summary>
    private void CheckAchievement(Assets.Code.Game.Offerings.Offering offering)
    {
        // Offerings whose origin is not a quest have no achievement and are skipped.
        var questOrigin = offering.Origin as Assets.Code.Game.Offerings.OfferingOriginQuest;
        if (questOrigin == null)
            return;
        Quest quest = questOrigin.Quest;
        if (quest == null)
        {
            Debug.LogError("no quest found for offering " + offering.Asset.Id);
            return;
        }

        // Quests without an achievement are ignored.
        Achievement achievement = Achievements.GetById(quest.Data.Id.Value);
        if (achievement == null)
            return;

        Assets.Code.Game.Quests.QuestProgression progression = OmgMain.QuestManager.GetPlayerProgression(quest.Data.Id);
        if (offering.Status != Assets.Code.Game.Offerings.OfferingStatus.Initial)
        {
            progression = new Assets.Code.Game.Quests.QuestProgression(progression.Max, progression.Max);
        }
        AddAchievement(achievement, progression);
    }

    /// <summary>
    /// Zero progress is never reported. If the loaded record already covers this progress, the
    /// queue is only nudged. Otherwise a queued entry with the same id is replaced by a newer
    /// snapshot.
    /// </summary>
    private void AddAchievement(Achievement achievement, Assets.Code.Game.Quests.QuestProgression progression)
    {
        if (progression.Current == 0)
        {
            return;
        }

        AchievementData existingData;
        if (m_achievements != null && m_achievements.TryGetValue(achievement.id, out existingData) &&
            existingData.SameProgressionOrHigher(progression, achievement.step))
        {
            TriggerSubmit();
            return;
        }

        Debug.Log("Adding achievement report " + achievement.name + " with steps " + progression.Current + "/" + progression.Max);

        int index = m_achievementsToSubmit.FirstIndexOf(submit => submit.id == achievement.id);
        if (index == -1 || !m_achievementsToSubmit[index].SameProgressionOrHigher(progression, achievement.step))
        {
            // An entry at index 0 that is being submitted is left in place because its callback
            // removes it; the new snapshot is appended behind it.
            if (index > 0 || (index == 0 && m_state != State.SubmittingAchievement))
            {
                m_achievementsToSubmit.RemoveAt(index);
            }

            m_achievementsToSubmit.Add(new AchievementData(achievement.id, progression));
        }

        TriggerSubmit();
    }

    /// <summary>
    /// Busy makes TriggerSubmit wait until OnAchievmentsLoaded returns to Idle.
    /// </summary>
    private void LoadAchievements()
    {
        m_state = State.Busy;
        Debug.Log("Loading achievements...");
        Social.LoadAchievements(OnAchievmentsLoaded);
    }

    /// <summary>
    /// Converts platform steps into quest units by multiplying by step, so 3 of 10 steps with step
    /// 5 becomes 15/50.
    /// </summary>
    private void OnAchievmentsLoaded(IAchievement[] achievements)
    {
        m_state = State.Idle;
        m_achievements = achievements.Select(achievement =>
        {
            Achievement ourData = Achievements.GetBySocialId(achievement.id);
            var castAchievement = (PlayGamesAchievement)achievement;
            return new AchievementData(ourData.id, new Assets.Code.Game.Quests.QuestProgression(castAchievement.currentSteps * ourData.step, castAchievement.totalSteps * ourData.step));
        }).ToDictionary(data => data.id, data => data);

        Debug.Log(m_achievements.Count + " achievement(s) loaded");

        TriggerSubmit();
    }

    /// <summary>
    /// Advances the queue and is called after every change. A stale submission is abandoned first.
    /// Sending then requires Idle state and an authenticated user. Platform records are loaded
    /// first if needed, and the load callback calls back here.
    /// </summary>
    private void TriggerSubmit()
    {
        if (m_state == State.SubmittingAchievement && (Time.realtimeSinceStartup - m_achievementLastSubmit) > ACHIEVEMENT_TIMEOUT)
        {
            m_state = State.Idle;
            Debug.LogError("Achievement submit '" + Achievements.GetById(m_achievementsToSubmit[0].id).name + "' timed out.");
            m_stopSubmittingAchievements = true;
        }

        if (m_state != State.Idle || !Social.localUser.authenticated)
            return;

        if (m_achievementsToSubmit.Count > 0)
        {
            if (m_achievements == null)
            {
                LoadAchievements();
            }
            else
            {
                if (!m_stopSubmittingAchievements)
                {
                    var achievementData = m_achievementsToSubmit.First();
                    var ourAchievement = Achievements.GetById(achievementData.id);

                    AchievementData existingData;
                    // If the platform already holds at least this much, the entry is dropped
                    // unsent and the next one is tried.
                    if (m_achievements.TryGetValue(achievementData.id, out existingData) &&
                        existingData.SameProgressionOrHigher(achievementData.progression, ourAchievement.step))
                    {
                        RemoveLastAchievementSubmit();
                        return;
                    }

                    m_state = State.SubmittingAchievement;
                    m_achievementLastSubmit = Time.realtimeSinceStartup;
                    Debug.Log("Reporting achievement progression : " + ourAchievement.name);

                    if (UnityEngine.Application.platform == RuntimePlatform.IPhonePlayer)
                    {
                        // Game Center receives a percentage.
                        GameCenterManager.SubmitAchievementNoCache(achievementData.percent, ourAchievement.socialId);
                    }
                    else if (UnityEngine.Application.platform == RuntimePlatform.Android)
                    {
                        // Play Games increments, so only the difference in whole steps is sent;
                        // with a recorded 10, a new 27 and step 5, that is 5 - 2 = 3.
                        int current = ((existingData != null) ? existingData.progression.Current / ourAchievement.step : 0);
                        PlayGamesPlatform.Instance.IncrementAchievement(
                            ourAchievement.socialId,
                            achievementData.progression.Current / ourAchievement.step - current,
                            OnAchievementsProgress);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Adapts the Game Center result and logs any error.
    /// </summary>
    private void OnAchievementsProgress(ISN_Result result)
    {
        OnAchievementsProgress(result.IsSucceeded);
        if (!result.IsSucceeded)
        {
            Debug.LogError(result.Error.Code + ":" + result.Error.Description);
        }
    }

    /// <summary>
    /// Adapts the Game Center authentication result and logs any error.
    /// </summary>
    private void OnAuthFinished(ISN_Result result)
    {
        OnAuthFinished(result.IsSucceeded);
        if (!result.IsSucceeded)
        {
            Debug.LogError(result.Error.Code + ":" + result.Error.Description);
        }
    }

    /// <summary>
    /// Either outcome returns to Idle and clears the stop flag. Success records the entry and
    /// dequeues it. Failure leaves it at the head until something else calls TriggerSubmit.
    /// </summary>
    private void OnAchievementsProgress(bool success)
    {
        m_state = State.Idle;
        m_stopSubmittingAchievements = false;
        AchievementData achievementData = m_achievementsToSubmit[0];
        Achievement ourAchievement = Achievements.GetById(achievementData.id);

        if (success)
        {
            Debug.Log("Achievement submitted : " + ourAchievement.name);
            m_achievements[achievementData.id] = achievementData;
            RemoveLastAchievementSubmit();
        }
        else
        {
            Debug.LogError("Achievement submitted '" + ourAchievement.name + "' failed");
        }
    }

    /// <summary>
    /// Returns to Idle either way; only success starts submitting.
    /// </summary>
    private void OnAuthFinished(bool success)
    {
        m_state = State.Idle;
        if (success)
        {
            Debug.Log("Social authentication success");
            TriggerSubmit();
        }
        else
        {
            Debug.LogError("Social authentication failed");
        }
    }

    /// <summary>
    /// Drops the head entry and continues with the next one.
    /// </summary>
    private void RemoveLastAchievementSubmit()
    {
        m_achievementsToSubmit.RemoveAt(0);
        TriggerSubmit();
    }

    private enum State
    {
        Idle,
        SubmittingAchievement,
        Busy
    }
}
