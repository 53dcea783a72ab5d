/*
 * A menu that fills a HistoryPreview from a History and forwards clicks on its background to
 * OnBackgroundClick.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Pelnerix.Framework.Helpers.Extensions;

public class HistoryUI : BaseMenu
{
	[SerializeField]
	private HistoryPreview m_historyLayout;
	
	[SerializeField]
	private Button m_background;
	
	[SerializeField]
	private Text m_emptyText;

	public Action OnBackgroundClick;
	
	protected void Start()
	{
		// The lambda reads OnBackgroundClick at click time, so a handler assigned after Start is
		// still invoked.
		m_background.onClick.AddListener(() => OnBackgroundClick.SafeInvoke());
	}

	public void setInfo(History history)
	{
		if (history == null) 
		{
			Debug.LogError("[HistoryUI] history is null");
			return;
		}
		
		if (history.Events == null) {
			Debug.LogError("[HistoryUI] history event list is null");
			return;
		}

		for (int eidx = 0; eidx < history.Events.Count; eidx++)
		{
			if (history.Events[eidx] != null)
				AddEvent(history.Events[eidx]);
			else
				Debug.LogError("[HistoryUI] history event is null");
		}

		// The count includes null entries, so a list holding only nulls still hides the empty
		// text.
		m_emptyText.gameObject.SetActive(history.Events.Count == 0);
	}

	public void AddEvent(HistoryEvent historyEvent)
	{
		m_historyLayout.AddEvent(historyEvent);
	}
}
