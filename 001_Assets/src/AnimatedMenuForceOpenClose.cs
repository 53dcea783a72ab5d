/*
 * Hides the assigned menu as soon as the component wakes, then opens it from a coroutine after a
 * delay.
 */
using System.Collections;
using UnityEngine;


public class AnimatedMenuForceOpenClose : MonoBehaviour
{
    [SerializeField]
    protected AnimatedMenu m_menu;

    [SerializeField]
    protected bool m_waitGameSingletonInitialization = true;

    [SerializeField]
    protected bool m_openOnStart = true;

    private void Awake()
    {
        if (m_menu != null)
        {
            m_menu.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The delay is either a poll once per frame until GameSingleton reports it is initialized, or
    /// a fixed one-second wait. The menu is opened only when m_openOnStart is set.
    /// </summary>
    private IEnumerator Start()
    {
        if (m_waitGameSingletonInitialization)
        {
            while (!GameSingleton.IsInitialized)
            {
                yield return null;
            }
        }
        else
        {
            yield return new WaitForSeconds(1f);
        }

        if (m_openOnStart)
        {
            m_menu.Open();
        }
    }

    private void Open()
    {
        m_menu.Open();
    }

    private void Close()
    {
        m_menu.Close();
    }
}
