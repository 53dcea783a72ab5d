/*
 * Shows a Dofus history object, choosing its sprite from type and reveal state and drawing one
 * life pip per remaining life point. A DOFUS_REVEALED effect marks it revealed and replaces its
 * type, and the last such effect wins. For an opponent Dofus with a DOFUS_SPAWNED_IN_HAND effect,
 * a good or bad flag and text are shown. setFadeColor multiplies the stored life colors by the
 * fade.
 */
using com.pelnerix.omg.data;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.Events;
using UnityEngine;
using UnityEngine.UI;

public class HistoryVisualObjectDofus : HistoryVisualObject
{

    [SerializeField]
    [Header("Dofus Part")]
    private Image m_dofusImage = null;

    [SerializeField]
    private Image m_flag = null;

    [SerializeField]
    private Text m_flagText = null;

    [SerializeField]
    private Image m_lifeBackground = null;

    [SerializeField]
    private Image[] m_lifePoints = null;


    [SerializeField]
    [Header("Resources")]
    private Sprite m_flagGoodSprite = null;

    [SerializeField]
    private Sprite m_flagBadSprite = null;

    [SerializeField]
    private Color m_alliedBackLifeColor;

    [SerializeField]
    private Color m_alliedLifeColor;

    [SerializeField]
    private Color m_opponentBackLifeColor;

    [SerializeField]
    private Color m_opponentLifeColor;



    
    private bool m_displayFlag = false;
    public bool DisplayFlag
    {
        get
        {
            return m_displayFlag;
        }
    }

    private Color m_lifeBackgroundColor = Color.white;
    private Color m_lifeColor = Color.white;

    public void setInfo(HistoryDofusObject dofusObject)
    {
        bool revealed = dofusObject.Revealed;
        bool spawnedInHand = false;
        DofusType type = dofusObject.Type;
        for(int i = 0; i < dofusObject.Effects.Count; i++)
        {
            if(dofusObject.Effects[i].EventType == GameEventData.Types.EventType.DOFUS_REVEALED)
            {
                revealed = true;
                type = (DofusType)(dofusObject.Effects[i] as DofusRevealedEvent).DofusType;
            }

            if(dofusObject.Effects[i].EventType == GameEventData.Types.EventType.DOFUS_SPAWNED_IN_HAND)
            {
                spawnedInHand = true;
            }
        }
        // If no definition is found, the previous sprite is left in place.
        DofusDefinition dofusDefinition = OmgMain.DofusDictionary.Get(type, revealed);
        if (null != dofusDefinition)
        {
            m_dofusImage.sprite = dofusDefinition.spriteUI;
        }


        m_lifeBackgroundColor = dofusObject.IsMine ? m_alliedBackLifeColor : m_opponentBackLifeColor;
        m_lifeColor = dofusObject.IsMine ? m_alliedLifeColor : m_opponentLifeColor;
        m_lifeBackground.color = m_lifeBackgroundColor;
        // Pip i is shown when i < Life; with 5 pips and Life 2, only the first two appear. A Life
        // above the pip count simply shows them all.
        for (int i = 0; i < m_lifePoints.Length; i++)
        {
            m_lifePoints[i].color = m_lifeColor;
            m_lifePoints[i].gameObject.SetActive(i < dofusObject.Life);
        }

        if (!dofusObject.IsMine && spawnedInHand)
        {
            m_flagText.gameObject.SetActive(true);
            m_flag.gameObject.SetActive(true);
            // Only a Fake type gets the bad flag and text key; every other type counts as good.
            m_flag.sprite = type == DofusType.Fake ? m_flagBadSprite : m_flagGoodSprite;
            m_flagText.text = GameSingleton.GetText(type == DofusType.Fake ? "game.dofus.bad" : "game.dofus.good");
            m_displayFlag = true;
        }
        else
        {
            m_flagText.gameObject.SetActive(false);
            m_flag.gameObject.SetActive(false);
            m_displayFlag = false;
        }
    }

    public override void setFadeColor(Color value)
    {
        base.setFadeColor(value);
        // The image, flag and text take the fade color directly, while the life colors are
        // multiplied by their stored ownership colors.
        m_dofusImage.color = value;
        m_flag.color = value;
        m_flagText.color = value;
        m_lifeBackground.color = m_lifeBackgroundColor * value;

        for (int i = 0; i < m_lifePoints.Length; i++)
        {
            m_lifePoints[i].color = m_lifeColor * value;
        }
    }
}
