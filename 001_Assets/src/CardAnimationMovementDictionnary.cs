/*
 * Lists CardAnimationMovements and indexes them by key whenever the asset is enabled. The index is
 * cleared on disable, so lookups only succeed while the asset is enabled.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Code.Core.Extensions;

[ExecuteInEditMode]
public class CardAnimationMovementDictionnary : ScriptableObject
{
    [SerializeField]
    List<CardAnimationMovement> m_movements = new List<CardAnimationMovement>();

    private readonly Dictionary<CardMovementIdentifier, CardAnimationMovement> movementByName = new Dictionary<CardMovementIdentifier, CardAnimationMovement>();
    

    void OnEnable()
    {
        Init();
    }

    void OnDisable()
    {
        movementByName.Clear();
    }

    void Init()
    {
        movementByName.Clear();
        // Null entries only log a warning. On a duplicate key the first movement is kept and the
        // later one is logged as an error.
        m_movements.ForEach(m =>
        {
            if (m == null)
            {
                Debug.LogWarning("init card animations: movement unknow: PLEASE, reserialize CardAnimationController dictionnary");
                return;
            }
            if (movementByName.ContainsKey(m.Key))
            {
                Debug.LogError("Movement already exists: " + m.Key);
            }
            else
            {
                movementByName[m.Key] = m;
            }
        });
    }

    /// <summary>
    /// When the exact key yields null and strictName is false, the lookup retries with
    /// key.WithCardId(string.Empty).
    /// </summary>
    public CardAnimationMovement Get(CardMovementIdentifier key, bool strictName = false)
    {
        CardAnimationMovement result = movementByName.GetIfExists(key);
        if (result != null)
        {
            return result;
        }
        return strictName ? null : movementByName.GetIfExists(key.WithCardId(string.Empty));
    }

}
