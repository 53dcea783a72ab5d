/*
 * One entry of a drop-down list, holding its label text, label color and optional image. It raises
 * OnSelect when its button is clicked or when Select is called from code, and DropDownUI and the
 * filter classes listen to update the header and the predicate.
 */
using Pelnerix.Framework.Helpers.Extensions;
using System;
using UnityEngine;
using UnityEngine.UI;

public class DropDownElementUI : MonoBehaviour
{

    [SerializeField]
    protected Text m_label;
    [SerializeField]
    protected Image m_image;
    [SerializeField]
    protected Button m_button;

    public event Action OnSelect;

    public string label
    {
        get { return m_label.text; }
        set { m_label.text = value; }
    }

    public Color labelColor
    {
        get
        {
            return m_label.color;
        }
        set
        {
            m_label.color = value;
        }
    }

    /// <summary>
    /// Entries built without an image return null and ignore assignment.
    /// </summary>
    public Sprite sprite
    {
        get
        {
            return m_image != null ? m_image.sprite : null;
        }
        set
        {
            if (m_image != null)
            {
                m_image.sprite = value;
            }
        }
    }

    void Awake()
    {
        m_button.onClick.AddListener(Select);
    }

    public void Select()
    {
        OnSelect.SafeInvoke();
    }
}
