/*
 * Turns localized card description templates into display text by replacing each @key@ or
 * @key:index@ token with a number read from the card's effect data. Both ParseCardDescription
 * overloads scan for pairs of '@', copy the text between tokens into one shared static
 * StringBuilder, and hand each token to a handler; the richer overload also uses the live fighter
 * and board summon state to show boosted damage, range and resistance wrapped in color tags.
 * GetEffectData finds the index-th effect of a given type, and the AppendValue helpers choose the
 * bonus or malus tag by comparing a value with its card default.
 */
using System;
using System.Text;
using Assets.Code.Game.Main;
using UnityEngine;

public static class CardViewHelper
{
    #region Members

    /// <summary>
    /// Unity rich-text opening tags; each value written between one of these and m_colorPostfix is
    /// tinted, bonus for improvements, malus for losses, disabled for inactive stats.
    /// </summary>
    private const string m_bonusColorPrefix = "<color=#008c00ff>";

    private const string m_malusColorPrefix = "<color=#d90000ff>";

    private const string m_disabledColorPrefix = "<color=#00000040>";

    private const string m_colorPostfix = "</color>";

    /// <summary>
    /// Shared by every method here: each public parse clears it first and the helpers append into
    /// it, so a result is only valid once ToString has copied it out.
    /// </summary>
    private static StringBuilder m_stringBuilder = new StringBuilder();

    #endregion

    #region Public Methods

    /// <summary>
    /// Variant driven only by the card asset: only the damage key is resolved, using the card's
    /// base damage; any other key is dropped from the output without a warning.
    /// </summary>
    public static string ParseCardDescription( CardDataAsset cardData )
    {
        String description = i18n.DisplayedDescription( cardData );

        // lastAt marks the opening '@' of the current token and copyFromIndex the closing '@' of
        // the previous one, starting at -1 so the first copy begins at index 0.
        int lastAt = description.IndexOf( '@' );

        if ( lastAt >= 0 )
        {
            int copyFromIndex = -1;

            // Clears leftovers from the previous call, since the builder is static and reused.
            m_stringBuilder.Remove( 0, m_stringBuilder.Length );

            do
            {
                // Copies the plain text between the previous token's closing '@' and this token's
                // opening '@'; for "Hit @damage@!" the first pass copies "Hit ".
                m_stringBuilder.Append( description, copyFromIndex + 1, lastAt - copyFromIndex - 1 );

                copyFromIndex = description.IndexOf( '@', lastAt + 1 );
                if ( copyFromIndex >= 0 )
                {
                    String test = description.Substring( lastAt + 1, copyFromIndex - lastAt - 1 );

                    string[] statusInfo = test.Split(new []{':'});
                    string statusInfoName = statusInfo[0];
                    // A key without ':' targets the first matching effect, while "damage:1"
                    // targets the second DamageData; a non-numeric index makes int.Parse throw.
                    int effectIndex = statusInfo.Length == 1 ? 0 : int.Parse( statusInfo[1] );

                    if ( statusInfoName.Equals( "damage", StringComparison.OrdinalIgnoreCase ) )
                    {
                        var damageData = GetEffectData<com.pelnerix.omg.data.DamageData>( cardData, effectIndex );
                        if ( damageData != null )
                        {
                            // The damage is read by casting to ConstIntegerValue, so this path
                            // expects the effect to hold a constant damage.
                            int damage = ( ( com.pelnerix.omg.data.ConstIntegerValue )damageData.Damage ).Value;

                            string textDamage = GameSingleton.GetText( Pelnerix.Framework.i18n.i18nTextKey.CARD_DYNDESC_DAMAGE, damage );
                            
                            m_stringBuilder.Append( textDamage );
                        }
                    }
                }
                else
                {
                    // An opening '@' with no closing partner: the rest of the text, including that
                    // '@', is copied as is and the result returned immediately.
                    m_stringBuilder.Append( description, lastAt, description.Length - lastAt );

                    return m_stringBuilder.ToString();
                }

                lastAt = description.IndexOf( '@', copyFromIndex + 1 );
            }
            while ( lastAt >= 0 );

            // Appends the tail after the last closing '@'; for "Hit @damage@!" this is "!".
            m_stringBuilder.Append( description, copyFromIndex + 1, description.Length - copyFromIndex - 1 );

            return m_stringBuilder.ToString();
        }

        return description;
    }

    /// <summary>
    /// Runtime variant: card must be non-null whenever a complete token is present, because its
    /// trading card supplies the data asset and name; fighter and withCardInstance may be null, and
    /// the handlers then fall back to base values. Unknown keys log a warning and add nothing.
    /// </summary>
    public static string ParseCardDescription(string text, CardInstance card, Fighter fighter, WithCardInstance withCardInstance)
    {
        int lastAt = text.IndexOf('@');

        if (lastAt >= 0)
        {
            int copyFromIndex = -1;

            m_stringBuilder.Remove(0, m_stringBuilder.Length);

            do
            {
                m_stringBuilder.Append(text, copyFromIndex + 1, lastAt - copyFromIndex - 1);

                copyFromIndex = text.IndexOf('@', lastAt + 1);
                if (copyFromIndex >= 0)
                {
                    String test = text.Substring(lastAt + 1, copyFromIndex - lastAt - 1);

                    string[] statusInfo = test.Split(new[] { ':' });
                    string statusInfoName = statusInfo[0];
                    int effectIndex = statusInfo.Length == 1 ? 0 : int.Parse(statusInfo[1]);

                    if (statusInfoName.Equals("damage", StringComparison.OrdinalIgnoreCase))
                    {
                        ParseCardDescriptionDamage(effectIndex, card.TradingCard.CardDataAsset, card, fighter);
                    }
                    else if (statusInfoName.Equals("range", StringComparison.OrdinalIgnoreCase))
                    {
                        ParseCardDescriptionRange(effectIndex, card.TradingCard.CardDataAsset, withCardInstance);
                    }
                    else if (statusInfoName.Equals("resistance", StringComparison.OrdinalIgnoreCase))
                    {
                        ParseCardDescriptionResistance(effectIndex, card.TradingCard.CardDataAsset, withCardInstance);
                    }
                    else
                    {
                        Debug.LogWarning("[i18n] Unhandled dynamic key '" + statusInfoName + "' for card '" + card.TradingCard.name + "'.");
                    }
                }
                else
                {
                    m_stringBuilder.Append(text, lastAt, text.Length - lastAt);

                    return m_stringBuilder.ToString();
                }

                lastAt = text.IndexOf('@', copyFromIndex + 1);
            }
            while (lastAt >= 0);

            m_stringBuilder.Append(text, copyFromIndex + 1, text.Length - copyFromIndex - 1);

            return m_stringBuilder.ToString();
        }

        return text;
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// With both fighter and instance present, shows base damage plus the fighter's boost, floored
    /// at 0 and colored against base; damage 3 with boost -5 gives 0, tinted as a loss. Otherwise
    /// prints base damage uncolored. Nothing is appended when no matching DamageData exists.
    /// </summary>
    private static void ParseCardDescriptionDamage(int counter, CardDataAsset card, CardInstance cardInstance, Fighter fighter)
    {
        if (fighter != null && cardInstance != null)
        {  
            int damageBoost = fighter.GetDamageBoostFor(cardInstance);

            var damageData = GetEffectData<com.pelnerix.omg.data.DamageData>(card, counter);
            if (damageData != null)
            {
                int damage = ((com.pelnerix.omg.data.ConstIntegerValue)damageData.Damage).Value;

                int actualDamage = Mathf.Max(0, damage + damageBoost);

                ParseCardDescriptionAppendValue(Pelnerix.Framework.i18n.i18nTextKey.CARD_DYNDESC_DAMAGE, actualDamage, damage);
            }
        }
        else
        {
            var damageData = GetEffectData<com.pelnerix.omg.data.DamageData>(card, counter);
            if (damageData != null)
            {
                int damage = ((com.pelnerix.omg.data.ConstIntegerValue)damageData.Damage).Value;
                string text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.CARD_DYNDESC_DAMAGE, damage);

                m_stringBuilder.Append(text);
            }
        }
    }

    /// <summary>
    /// If withCardInstance is a FightObject with a SummonSynchronizedState, the live range is
    /// compared with the card's ShooterRangeData, or both defaults are shown disabled when the
    /// state holds no range; defaults stay 0 when the card lacks that data. Other callers get the
    /// card's plain "min-max" text, or nothing without the data.
    /// </summary>
    private static void ParseCardDescriptionRange(int counter, CardDataAsset card, WithCardInstance withCardInstance)
    {
        if (withCardInstance != null)
        {
            FightObject fightObject = withCardInstance as FightObject;
            if (null != fightObject)
            {
                var summonState = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(fightObject.Id);
                if (summonState != null)
                {
                    int defaultRangeMin = 0;
                    int defaultRangeMax = 0;

                    var shooterRangeData = GetEffectData<com.pelnerix.omg.data.ShooterRangeData>(card, counter);
                    if (shooterRangeData != null)
                    {
                        defaultRangeMin = ((com.pelnerix.omg.data.ConstIntegerValue)shooterRangeData.RangeMin).Value;
                        defaultRangeMax = ((com.pelnerix.omg.data.ConstIntegerValue)shooterRangeData.RangeMax).Value;
                    }

                    if (summonState.range.HasValue)
                    {
                        var range = summonState.range.Value;

                        // Min passes lessIsBetter, so a lower minimum counts as a bonus; a live
                        // 2-5 against a default 1-4 tints 2 as a loss and 5 as a gain.
                        ParseCardDescriptionAppendValue(range.Min, defaultRangeMin, true);
                        m_stringBuilder.Append('-');
                        ParseCardDescriptionAppendValue(range.Max, defaultRangeMax);
                    }
                    else
                    {
                        ParseCardDescriptionAppendDisabledValue(defaultRangeMin);
                        m_stringBuilder.Append('-');
                        ParseCardDescriptionAppendDisabledValue(defaultRangeMax);
                    }

                    // Returning here keeps the plain fallback below from appending the range a
                    // second time.
                    return;
                }
            }
        }

        var shooterRangeDataFallback = GetEffectData<com.pelnerix.omg.data.ShooterRangeData>(card, counter);
        if (shooterRangeDataFallback != null)
        {
            int rangeMin = ((com.pelnerix.omg.data.ConstIntegerValue)shooterRangeDataFallback.RangeMin).Value;
            int rangeMax = ((com.pelnerix.omg.data.ConstIntegerValue)shooterRangeDataFallback.RangeMax).Value;

            m_stringBuilder.Append(rangeMin);
            m_stringBuilder.Append('-');
            m_stringBuilder.Append(rangeMax);
        }
    }

    /// <summary>
    /// With a live summon state, prints its current resistance, colored against the card's
    /// BoostResistanceData boost when that effect exists and uncolored otherwise; without the
    /// state, prints the boost value alone, or nothing if the card has no such effect.
    /// </summary>
    private static void ParseCardDescriptionResistance(int counter, CardDataAsset card, WithCardInstance withCardInstance)
    {
        if (withCardInstance != null)
        {
            FightObject fightObject = withCardInstance as FightObject;
            if (null != fightObject)
            {
                var summonState = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(fightObject.Id);
                if (summonState != null)
                {
                    var boostResistanceData = GetEffectData<com.pelnerix.omg.data.BoostResistanceData>(card, counter);
                    if (boostResistanceData != null)
                    {
                        int boost = ((com.pelnerix.omg.data.ConstIntegerValue)boostResistanceData.Boost).Value;

                        ParseCardDescriptionAppendValue(summonState.resistance, boost);
                    }
                    else
                    {
                        m_stringBuilder.Append(summonState.resistance);
                    }

                    return;
                }
            }
        }

        var boostResistanceFallbackData = GetEffectData<com.pelnerix.omg.data.BoostResistanceData>(card, counter);
        if (boostResistanceFallbackData != null)
        {
            int boost = ((com.pelnerix.omg.data.ConstIntegerValue)boostResistanceFallbackData.Boost).Value;

            m_stringBuilder.Append(boost);
        }
    }

    private static void ParseCardDescriptionAppendDisabledValue(int value)
    {
        m_stringBuilder.Append(m_disabledColorPrefix);
        m_stringBuilder.Append(value);
        m_stringBuilder.Append(m_colorPostfix);
    }

    /// <summary>
    /// Equal values print bare. Otherwise the comparison XOR lessIsBetter picks the tag: with
    /// lessIsBetter false, 7 against 5 gets the bonus tag and 3 against 5 the malus tag;
    /// lessIsBetter true flips both.
    /// </summary>
    private static void ParseCardDescriptionAppendValue(int value, int defaultValue, bool lessIsBetter = false)
    {
        if (value == defaultValue)
        {
            m_stringBuilder.Append(value);
            return;
        }

        m_stringBuilder.Append(value > defaultValue != lessIsBetter ? m_bonusColorPrefix : m_malusColorPrefix);
        m_stringBuilder.Append(value);
        m_stringBuilder.Append(m_colorPostfix);
    }

    /// <summary>
    /// Same coloring rule, but wraps the localized text built from the key and value, while
    /// comparing only the numbers.
    /// </summary>
    private static void ParseCardDescriptionAppendValue(Pelnerix.Framework.i18n.i18nTextKey textKey, int value, int defaultValue, bool lessIsBetter = false)
    {
        string text = GameSingleton.GetText(textKey, value);

        if (value == defaultValue)
        {
            m_stringBuilder.Append(text);
            return;
        }

        m_stringBuilder.Append(value > defaultValue != lessIsBetter ? m_bonusColorPrefix : m_malusColorPrefix);
        m_stringBuilder.Append(text);
        m_stringBuilder.Append(m_colorPostfix);
    }

    /// <summary>
    /// Walks the card's effects in order, counting only those of type T; counter selects which
    /// match to return, so 0 gives the first. If fewer than counter + 1 matches exist, logs a
    /// warning and returns null, which every caller here treats as nothing to print.
    /// </summary>
    private static T GetEffectData<T>( CardDataAsset cardData, int counter ) where T : com.pelnerix.omg.data.EffectData
    {
        var effects = cardData.Data.Effects;
        for ( int i = 0, l = effects.Count; i < l; ++i )
        {
            var effectData = effects[ i ];
            var typedEffectData = effectData as T;
            if ( typedEffectData != null )
            {
                if ( counter == 0 )
                {
                    return typedEffectData;
                }

                --counter;
            }
        }

        Debug.LogWarning( "[CardViewHelper] Could not find " + typeof( T ).Name + " for card '" + cardData.name + "'." );

        return null;
    }

    #endregion
}
