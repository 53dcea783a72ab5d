/*
 * End-of-fight screen. Start wires the continue button and the history button. setInfo is a
 * coroutine that hides history in the tutorial and picks the continue label. It then waits for the
 * god's victory sprite on a win, or defeat sprite on a loss, cancel or draw, which arrives through
 * SetGodSprite. Enabling the menu also turns on blur.
 */
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class VictoryDefeatUI : BaseMenu
{
    [SerializeField] private SpriteRenderer m_godSpriteRenderer;
    [SerializeField] private Button m_continueButton;
    [SerializeField] private Text m_continueButtonText;
    [SerializeField] private Button m_showHistoryButton;

		public System.Action OnContinueClick;

    protected override void OnEnable()
    {
        base.OnEnable();
        UseBlur(true);
    }

		private void Start()
		{
			m_continueButton.onClick.AddListener(() => onContinueClick());
      m_showHistoryButton.onClick.AddListener(OmgMain.FrontGameUI.showHistory);
		}

    public IEnumerator setInfo(EndFight endState, God god)
    {
      bool isTuto = OmgMain.FightInfo.FightConfig.IsTuto;
      m_showHistoryButton.gameObject.SetActive(!isTuto);

      // In the tutorial, any result other than a win shows the play-again label instead of
      // continue.
      m_continueButtonText.text = GameSingleton.GetText(isTuto && endState != EndFight.Win ? i18nTextKey.TUTO_PLAY_AGAIN : i18nTextKey.CONTINUE);

			switch(endState)
			{
        case EndFight.Win:
					yield return GameSingleton.Instance.GodUIAssetDictionnary[god].LoadVictoryGod(SetGodSprite);
            break;
        case EndFight.Lose:
        case EndFight.Cancelled:
        case EndFight.Draw:
					yield return GameSingleton.Instance.GodUIAssetDictionnary[god].LoadDefeatGod(SetGodSprite);
            break;
			}
    }

    private void SetGodSprite(Sprite s)
    {
        m_godSpriteRenderer.sprite = s;
    }

		private void onContinueClick()
		{
      OmgMain.FrontGameUI.hideHistory();
      // The button is disabled before invoking the callback so repeated clicks cannot fire it
      // again.
      m_continueButton.interactable = false;
			OnContinueClick.SafeInvoke();
		}
}
