/*
 * Loads the god-selection sprite for the configured god when the object starts, running the load
 * on the GameSingleton's coroutine runner and applying the sprite through SetSprite.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TutoGodSelection : MonoBehaviour {

    [SerializeField] protected com.pelnerix.omg.data.God god;
    [SerializeField] protected SpriteRenderer m_renderer;

    private IEnumerator Start()
    {
        yield return GameSingleton.Instance.StartCoroutine(GameSingleton.Instance.GodUIAssetDictionnary.Load(god, GodCommonUIAssetType.GodSelection, SetSprite));
    }

    protected void SetSprite(Sprite sprite)
    {
        // With no renderer assigned, the loaded sprite is dropped instead of throwing.
        if (null != m_renderer)
        {
            m_renderer.sprite = sprite;
        }
    }
}
