/*
 * Shows a level number as text in the assigned label.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChestReward : MonoBehaviour
{
    [SerializeField]
    private Text m_text;

    public void SetLevel(int level)
    {
        m_text.text = level.ToString();
    }
}
