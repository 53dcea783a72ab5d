/*
 * Sets the text of a dialog box and opens or closes it through the AnimatedMenu that must be on
 * the same GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class GodDialogUI : MonoBehaviour
{
    [SerializeField]
    protected Text m_text;

    public void setInfo(string text)
    {
        m_text.text = text;
    }

    public void Open()
    {
        this.GetComponent<AnimatedMenu>().Open();
    }

    public void Close()
    {
        this.GetComponent<AnimatedMenu>().Close();
    }
}
