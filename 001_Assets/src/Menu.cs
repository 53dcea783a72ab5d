/*
 * Menu whose open state is kept in an Animator bool named IsOpen on the same object; Open and
 * Close only set that bool. Awake zeroes the rect offsets so the menu fills its anchors.
 * SetInteractable switches raycast blocking and interactivity on the CanvasGroup together.
 */
using UnityEngine;


[RequireComponent(typeof(CanvasGroup))]
public class Menu : MonoBehaviour 
{
	private Animator _animator;
	private CanvasGroup _canvasGroup;

	public bool IsOpen
	{
		get	{ 
			return _animator.GetBool("IsOpen");
		}
		private set {
			_animator.SetBool("IsOpen", value);
		}
	}

	public void Open()
	{
		IsOpen = true;
	}

	public void Close()
	{
		IsOpen = false;
	}

	void Awake () 
	{
		_animator = GetComponent<Animator>();
		_canvasGroup = GetComponent<CanvasGroup>();
		ForceInitialPosition(); 
	}
	
	void Update () 
	{
	}

	void ForceInitialPosition()
	{		
		var rt = GetComponent<RectTransform>();
		rt.offsetMax = rt.offsetMin = Vector2.zero;
	}

	public void SetInteractable(bool currentStateIsOpen)
	{
		_canvasGroup.blocksRaycasts = _canvasGroup.interactable = currentStateIsOpen;
	}
}
