/*
 * Tutorial mission menu that forwards clicks on its next button to the OnNextClick event.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TutoMissionUI : BaseMenu
{
    [SerializeField] private Button m_nextButton = null;

    public event Action OnNextClick;

    void Start()
    {
        m_nextButton.onClick.AddListener(() => OnNextClick());
    }
}
