/*
 * Button that toggles a single instance of a ClosableWindow prefab. Open creates the window under
 * Parent, copies the parent's layer and subscribes to the window's OnClose to reset this button's
 * state. Close asks the window to close itself. The instance reference is cleared only by OnClose,
 * so a click during the window's fade-out does nothing until the window is gone.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class SwapWindowButton : MonoBehaviour
{
    [SerializeField]
    private ClosableWindow m_windowPrefab;
    [SerializeField]
    private GameObject m_parent;

    private bool m_opened = false;
    private ClosableWindow m_windowInstance;

    public ClosableWindow WindowPrefab { get { return m_windowPrefab; } set { m_windowPrefab = value; } }
    /// <summary>
    /// Falls back to this object's parent when no parent is set. Changing it moves an open window
    /// under the new parent.
    /// </summary>
    public GameObject Parent { get { return m_parent ?? transform.parent.gameObject; } set { if (m_parent != value) { m_parent = value; if (m_windowInstance != null) m_windowInstance.transform.SetParent(Parent.transform); } } }

    private void Start()
    {
        var button = GetComponent<Button>();
        button.gameObject.hideFlags = HideFlags.DontSave;
        button.onClick.AddListener(Swap);
    }

    private void Swap()
    {
        if (m_opened)
        {
            Close();
        }
        else
        {
            Open();
        }
    }

    private void Open()
    {
        if (m_opened || m_windowInstance != null)
        {
            return;
        }
        m_opened = true;
        m_windowInstance = Instantiate(WindowPrefab);

        var parent = Parent;

        // Passing false keeps the prefab's local layout relative to the new parent.
        m_windowInstance.transform.SetParent(parent.transform, false);
        m_windowInstance.gameObject.layer = parent.layer;
        m_windowInstance.gameObject.hideFlags = HideFlags.DontSave;
        // This also fires when the window closes through its own close button, which keeps the
        // toggle in sync.
        m_windowInstance.OnClose += () =>
        {
            m_opened = false;
            m_windowInstance = null;
        };
    }

    private void Close()
    {
        if (!m_opened || m_windowInstance == null)
        {
            return;
        }
        m_opened = false;
        m_windowInstance.Close();
    }
}
