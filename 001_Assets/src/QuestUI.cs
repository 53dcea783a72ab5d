/*
 * Shows quests one at a time in a menu. setInfo sorts the quests by type and resets the index, and
 * Open shows the first through NextQuest. The continue button closes the menu, and each completed
 * close calls NextQuest again, which shows the next quest and reopens the menu. Past the last
 * quest it unsubscribes, and Finished becomes true.
 */
using Pelnerix.OMG.Audio;
using Assets.Code.Core.Extensions;
using System;
using UnityEngine;
using UnityEngine.UI;

public class QuestUI: MonoBehaviourUI
{
    public bool Finished
    {
        get
        {
            // False before setInfo has run; after the last close the index equals the length.
            return (m_quests != null && m_index >= m_quests.Length);
        }
    }

    [SerializeField] protected Button m_continueButton;
    [SerializeField] protected ChallengeUI m_challengeUI;
    [SerializeField] private Text m_questTypeTitle;
    private Assets.Code.Game.Quests.PlayerQuest currentQuest;

    private Assets.Code.Game.Quests.PlayerQuest[] m_quests;
    private int m_index;

    private void Start()
    {
        GetComponent<AnimatedMenu>().OnCloseComplete += NextQuest;
        m_continueButton.onClick.AddListener(Close);
    }

    public void setInfo(Assets.Code.Game.Quests.PlayerQuest[] quest)
    {
        // Starts at -1 so the first NextQuest lands on index 0.
        m_index = -1;
        m_quests = quest;
        // Sorts the caller's array in place by the enum's integer value; Array.Sort doesn't keep
        // the order of equal types.
        Array.Sort(m_quests, (quest1, quest2) => (int)quest1.QuestType - (int)quest2.QuestType);
    }

    private void NextQuest()
    {
        m_index++;

        if (m_index >= m_quests.Length)
        {
            // Unsubscribing here stops later closes from advancing the index.
            GetComponent<AnimatedMenu>().OnCloseComplete -= NextQuest;
        }
        else
        {
            currentQuest = m_quests[m_index];
            m_challengeUI.setInfo(currentQuest, false, true);
            SetText();

            if (!currentQuest.Seen)
            {
                // Only unseen quests are sent to be marked as seen.
                OmgMain.QuestFrame.MarkQuestAsSeenCmd(currentQuest.Uuid.Yield());
            }

            // Close disabled the button, so it is enabled again for the newly shown quest.
            m_continueButton.interactable = true;
            GetComponent<AnimatedMenu>().Open();
        }
    }

    private void SetText()
    {
        switch (m_quests[m_index].QuestType)
        {
            case com.pelnerix.omg.data.QuestType.Once:
                m_questTypeTitle.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.QUEST_UNLOCK);
                break;
            case com.pelnerix.omg.data.QuestType.Daily:
                m_questTypeTitle.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.DAILY_QUEST_UNLOCK);
                break;
            // Other quest types keep whatever title was shown before.
            default:
                break;
        }
    }

    public void Open()
    {
        NextQuest();
    }
    public void Close()
    {
        m_continueButton.interactable = false;
        GetComponent<AnimatedMenu>().Close();
    }
}
