/*
 * Runs the offerings tab of the collection screen. Enter runs the base setup, loads the collection
 * menu at the offerings tab and creates OfferingUI. It then forwards each offering state change to
 * the UI and opens the menu and the UI. Terminate runs the base teardown, unloads the menu,
 * unsubscribes and closes the UI.
 */
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.data;
using System.Collections;
using System.Collections.Generic;

namespace Assets.Code.Game.Main
{
    public class OfferingsState : BaseCollectionState
    {
        public OfferingsState()
        {
        }

        private OfferingUI m_ui;

        public override IEnumerator Enter()
        {
            yield return base.Enter();
            yield return LoadCollectionMenu(2);//index for Offerings in CollectionMenu UI
            OfferingsManager offeringsManager = OmgMain.OfferingsManager;

            UICreator uiCreator = UICreator.Instance;

            //Load OfferingUI
            yield return uiCreator.CreateUIAsync<OfferingUI>(ResourcesLoader.UIMenu.OfferingUI, UICreator.CanvasLevel.Standard);

            m_ui = uiCreator.GetUI<OfferingUI>(ResourcesLoader.UIMenu.OfferingUI);

            // Terminate removes this handler before it clears m_ui.
            offeringsManager.OnOfferingStateChanged += RefreshUI;

            yield return null;

            OpenCollectionMenuUI();

            m_ui.OpenOnNewlyOwned();
        }

        protected override IEnumerator Terminate(bool transition, Pelnerix.Core.Option<MainStateBehaviour> nextState)
        {
            yield return base.Terminate(transition, nextState);
            yield return UnloadCollectionMenu(transition, nextState);

            // Unsubscribes before the UI is closed and cleared, so RefreshUI does not run on a
            // cleared m_ui.
            OmgMain.OfferingsManager.OnOfferingStateChanged -= RefreshUI;

            if (m_ui != null)
            {
                yield return CloseUI(m_ui, transition);
                m_ui = null;
            }
        }

        /// <summary>
        /// Passes each id and status change straight to the UI.
        /// </summary>
        private void RefreshUI(OfferingId id, OfferingStatus status)
        {
            m_ui.Refresh(id, status);
        }
    }
}
