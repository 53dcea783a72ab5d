/*
 * A coroutine loads every trading card asset and every card data asset from one bundle, loads each
 * asset's data and indexes the assets by id in two dictionaries. Any failed bundle load or null
 * data logs an error, sets the initializationFailed flag and stops, leaving whatever was added so
 * far. Lookups then go through Get, which warns and returns null for unknown ids, or through
 * GetCardData.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Code.Core;
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;
using com.pelnerix.omg.bundle;

public class TradingCardDictionary : IEnumerable<TradingCardAsset>
{
	public static readonly int[] EXTENSIONS = { 1 };

	/// <summary>
	/// Set only inside InitializeCardAsync and never reset, so a failure sticks for the life of the
	/// instance.
	/// </summary>
	protected bool m_initializationFailed;

	/// <summary>
	/// Both maps use the comparers below, which compare ids with == and hash them with GetHashCode.
	/// </summary>
	protected readonly IDictionary<TradingCardId, TradingCardAsset> m_tradingCards = new Dictionary<TradingCardId, TradingCardAsset>(new TradingCardIdComparer());
    protected readonly IDictionary<CardDataId, CardDataAsset> m_cardDatas = new Dictionary<CardDataId, CardDataAsset>(new CardDataIdComparer());

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    public bool initializationFailed { get { return m_initializationFailed; } }


    public IEnumerator InitializeCardAsync(string bundleName)
    {
        // Trading cards are loaded first. Card data assets from the same bundle follow only if
        // every trading card succeeded.
        AssetBundleLoadAssetOperation tradingCardsLoadOp = AssetBundleManager.LoadAllAssets<TradingCardAsset>(bundleName);
        while (tradingCardsLoadOp.isDone == false)
        {
            yield return null;
        }

        if (string.IsNullOrEmpty(tradingCardsLoadOp.error) == false)
        {
		    Debug.LogError("[Initialization] Failed to load TradingCardAsset assets.");
		    m_initializationFailed = true;
            yield break;
		}

        TradingCardAsset[] tradingCards = tradingCardsLoadOp.GetAllAssets<TradingCardAsset>();
		int tradingCardCount = tradingCards.Length;
		for (int i = 0; i < tradingCardCount; ++i)
		{
			TradingCardAsset tradingCard = tradingCards[i];

			// TradingCardAsset.LoadData also loads its linked CardDataAsset's data before its own.
			tradingCard.LoadData();

			if (tradingCard.Data == null)
			{
				Debug.LogError("[Initialization] Failed to load TradingCard data '" + tradingCard.name + "'.");
				m_initializationFailed = true;
                yield break;
            }
			
			// A duplicate id makes Dictionary.Add throw ArgumentException, which ends the
			// coroutine with an exception instead of setting the flag.
			m_tradingCards.Add(tradingCard.Id, tradingCard);
		}

        AssetBundleLoadAssetOperation cardDatasLoadOp = AssetBundleManager.LoadAllAssets<CardDataAsset>(bundleName);
        while (cardDatasLoadOp.isDone == false)
        {
            yield return null;
        }

        if (cardDatasLoadOp.error != null)
        {
            Debug.LogError("[Initialization] Failed to load CardDataAsset assets.");
            m_initializationFailed = true;
            yield break;
        }

        CardDataAsset[] cardDatas = cardDatasLoadOp.GetAllAssets<CardDataAsset>();
        int cardDataCount = cardDatas.Length;
        for (int i = 0; i < cardDataCount; ++i)
        {
            CardDataAsset cardData = cardDatas[i];

            cardData.LoadData();

            if (cardData.Data == null)
            {
                Debug.LogError("[Initialization] Failed to load CardDataAsset data '" + cardData.name + "'.");
                m_initializationFailed = true;
                yield break;
            }

            m_cardDatas.Add(cardData.Id, cardData);
        }
    }

    public IEnumerator<TradingCardAsset> GetEnumerator()
    {
        return m_tradingCards.Values.GetEnumerator();
    }

    public TradingCardAsset Get(TradingCardId id)
    {
        if (!m_tradingCards.ContainsKey(id))
        {
            Debug.LogWarning("[TradingCardDictionary] Unknown trading card with id " + 
                    id + ".");
            return null;
        }
        return m_tradingCards[id];
    }

	public CardDataAsset GetCardData(CardDataId id)
	{
		// Unlike Get, an unknown id throws KeyNotFoundException here.
		return m_cardDatas[id];
	}
}



public class TradingCardIdComparer : IEqualityComparer<TradingCardId>
{
	public bool Equals(TradingCardId x, TradingCardId y)
	{
		return x == y;
	}

	public int GetHashCode(TradingCardId cardId)
	{
		return cardId.GetHashCode();
	}
}

public class CardDataIdComparer : IEqualityComparer<CardDataId>
{
	public bool Equals(CardDataId x, CardDataId y)
	{
		return x == y;
	}

	public int GetHashCode(CardDataId cardId)
	{
		return cardId.GetHashCode();
	}
}
