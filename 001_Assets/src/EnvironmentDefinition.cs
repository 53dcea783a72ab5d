/*
 * Asset listing the sprites of one board environment, plus a serializable set of renderer slots
 * that display them. GetDofus picks a dofus sprite by type and visibility.
 * SpriteReferences.Initialize pushes this asset's board-frame sprites into the slots, or clears
 * every slot when given null, so the same slots can be reskinned or emptied.
 */
using com.pelnerix.omg.data;
using UnityEngine;

public class EnvironmentDefinition : ScriptableObject
{
    public Sprite cardPoolDeckBaseBack;
    public Sprite cardPoolDeckBaseFront;
    public Sprite cardPoolEnd;
    public Sprite cardPoolStart;
    public Sprite cardPoolStartShadow;
    public Sprite cardPoolTrophy;
    public Sprite cardPoolTrophyBase;
    public Sprite cardPoolDeck;
    public Sprite cardPoolDeckFront;

    public Sprite cell;
    public Sprite cellSpawn;
    public Sprite cellSpawnIndicator;
    public Sprite cellSpawnIndicatorBonus;

    public Sprite dofusWallBase;
    public Sprite dofusWallEnd;
    public Sprite dofusWallPicto;
    public Sprite dofusWallRepeat;
    public Sprite dofusWallStart;
    public Sprite godPedestal;
    public Sprite sideSeparatorLeft;
    public Sprite sideSeparatorRight;

    public Sprite dofusCardinalRed;
    public Sprite dofusEbony;
    public Sprite dofusEmerald;
    public Sprite dofusFake;
    public Sprite dofusHidden;
    public Sprite dofusIvory;
    public Sprite dofusLifeAllyBackground;
    public Sprite dofusLifeAllySquare;
    public Sprite dofusLifeOpponentBackground;
    public Sprite dofusLifeOpponentSquare;
    public Sprite dofusOchre;
    public Sprite dofusShadow;
    public Sprite dofusShellPlayer;
    public Sprite dofusTurquoise;

    public Sprite medallion;

    /// <summary>
    /// A hidden dofus always shows dofusHidden whatever its type; any type not handled in the
    /// switch returns null.
    /// </summary>
    internal Sprite GetDofus(DofusType type, bool visible)
    {
        if (!visible)
        {
            return dofusHidden;
        }
        switch (type)
        {
            case DofusType.Fake:
                return dofusFake;
            case DofusType.Ebony:
                return dofusEbony;
            case DofusType.Emerald:
                return dofusEmerald;
            case DofusType.Ivory:
                return dofusIvory;
            case DofusType.Ochre:
                return dofusOchre;
            case DofusType.CardinalRed:
                return dofusCardinalRed;
            case DofusType.Turquoise:
                return dofusTurquoise;
            default:
                return null;
        }
    }

    /// <summary>
    /// Serializable so the renderer slots can be wired in the inspector. Initialize expects every
    /// slot and array to be assigned, except cardPoolStartShadow, which both branches null-check.
    /// </summary>
    [System.Serializable]
    public class SpriteReferences
    {
        public TintedSpriteRenderer cardPoolStart;
        public TintedSpriteRenderer cardPoolStartShadow;

        public TintedSpriteRenderer cardPoolDeckBaseBack;
        public TintedSpriteRenderer cardPoolDeckBaseFront;
        public TintedSpriteRenderer cardPoolEnd;

        public TintedSpriteRenderer cardPoolTrophyBase;
        public TintedSpriteRenderer cardPoolTrophy0;
        public TintedSpriteRenderer cardPoolTrophy1;
        public TintedSpriteRenderer[] cardPoolDeck;
        public TintedSpriteRenderer[] cardPoolDeckFront;

        public TintedSpriteRenderer dofusWallBase;
        public TintedSpriteRenderer dofusWallStart;
        public TintedSpriteRenderer[] dofusWallPictos;
        public TintedSpriteRenderer[] dofusWallRepeats;
        public TintedSpriteRenderer dofusWallEnd;

        public TintedSpriteRenderer godPedestal;
        public TintedSpriteRenderer[] sideSeparatorLeft;
        public TintedSpriteRenderer[] sideSeparatorRight;

        /// <summary>
        /// Only the frame sprites are copied; the cell, spawn, medallion and dofus sprites are not
        /// read here, and the dofus ones are served by GetDofus.
        /// </summary>
        public void Initialize(EnvironmentDefinition definition)
        {
            // Both branches must touch the same slots; a slot set in the else branch but not
            // cleared here would keep the previous environment's sprite after a null reset.
            if (null == definition)
            {
                cardPoolDeckBaseBack.sprite = null;
                cardPoolDeckBaseFront.sprite = null;
                cardPoolStart.sprite = null;
                cardPoolEnd.sprite = null;
                if (null != cardPoolStartShadow)
                {
                    cardPoolStartShadow.sprite = null;
                }
                // Both trophy slots are cleared together, matching the else branch where they
                // share one sprite.
                cardPoolTrophy0.sprite = null;
                cardPoolTrophy1.sprite = null;
                cardPoolTrophyBase.sprite = null;

                dofusWallStart.sprite = null;
                dofusWallEnd.sprite = null;
                dofusWallBase.sprite = null;
                // Array slots are cleared one element at a time; an empty array just skips its
                // loop.
                for (int i = 0; i < dofusWallPictos.Length; ++i)
                {
                    dofusWallPictos[i].sprite = null;
                }
                for (int i = 0; i < dofusWallRepeats.Length; ++i)
                {
                    dofusWallRepeats[i].sprite = null;
                }

                godPedestal.sprite = null;

                for (int i = 0; i < sideSeparatorLeft.Length; ++i)
                {
                    sideSeparatorLeft[i].sprite = null;
                }
                for (int i = 0; i < sideSeparatorRight.Length; ++i)
                {
                    sideSeparatorRight[i].sprite = null;
                }

                for (int i = 0; i < cardPoolDeck.Length; ++i)
                {
                    cardPoolDeck[i].sprite = null;
                }
                for (int i = 0; i < cardPoolDeckFront.Length; ++i)
                {
                    cardPoolDeckFront[i].sprite = null;
                }
            }
            else
            {
                // Each single slot takes the sprite of the same name from the definition.
                cardPoolDeckBaseBack.sprite = definition.cardPoolDeckBaseBack;
                cardPoolDeckBaseFront.sprite = definition.cardPoolDeckBaseFront;
                cardPoolStart.sprite = definition.cardPoolStart;
                cardPoolEnd.sprite = definition.cardPoolEnd;
                if (cardPoolStartShadow != null)
                {
                    cardPoolStartShadow.sprite = definition.cardPoolStartShadow;
                }
                // Both trophy renderers show the one cardPoolTrophy sprite.
                cardPoolTrophy0.sprite = definition.cardPoolTrophy;
                cardPoolTrophy1.sprite = definition.cardPoolTrophy;
                cardPoolTrophyBase.sprite = definition.cardPoolTrophyBase;

                dofusWallStart.sprite = definition.dofusWallStart;
                dofusWallEnd.sprite = definition.dofusWallEnd;
                dofusWallBase.sprite = definition.dofusWallBase;
                // Every picto renderer and every repeat renderer gets the same sprite, so the
                // whole wall repeats one picto image and one repeat image.
                for (int i = 0; i < dofusWallPictos.Length; ++i)
                {
                    dofusWallPictos[i].sprite = definition.dofusWallPicto;
                }
                for (int i = 0; i < dofusWallRepeats.Length; ++i)
                {
                    dofusWallRepeats[i].sprite = definition.dofusWallRepeat;
                }

                godPedestal.sprite = definition.godPedestal;

                // Every separator on a side shares that side's sprite.
                foreach (TintedSpriteRenderer sideSeparator in sideSeparatorLeft)
                {
                    sideSeparator.sprite = definition.sideSeparatorLeft;
                }
                foreach (TintedSpriteRenderer sideSeparator in sideSeparatorRight)
                {
                    sideSeparator.sprite = definition.sideSeparatorRight;
                }

                // All deck-pile renderers share cardPoolDeck and all front renderers share
                // cardPoolDeckFront, whatever the array lengths.
                foreach (TintedSpriteRenderer cardPool in cardPoolDeck)
                {
                    cardPool.sprite = definition.cardPoolDeck;
                }
                foreach (TintedSpriteRenderer cardPool in cardPoolDeckFront)
                {
                    cardPool.sprite = definition.cardPoolDeckFront;
                }
            }
        }
    }
}
