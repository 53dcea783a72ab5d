/*
 * Shows a short Dofus-destroyed banner when an opponent's Dofus is removed from the fight. Execute
 * finds the removal event, looks up its DofusView and loads the fake or the regular menu
 * asynchronously. It chains the menu's callbacks so the menu closes as soon as it finishes opening
 * and unloads once closed. Wait decides how long the sequence stays on this instruction while that
 * plays.
 */
using System.Collections;
using UnityEngine;
using Pelnerix.Scripting;
using Pelnerix.OMG.Games.Data.Events;
using com.pelnerix.omg.data;

namespace Pelnerix.Scripting
{
    [EditionName("Show UI Dofus Break Feedback")]
    public class InstructionShowDofusBreakFeedback : BaseInstruction
	{
        public WaitMode Wait
        {
            get { return m_wait; }
            set { m_wait = value; }
        }
        protected WaitMode m_wait;

        /// <summary>
        /// DontWait returns right after Open; WaitOpened holds while the menu is still OPENING;
        /// WaitClosed holds until its state returns to NONE.
        /// </summary>
        public enum WaitMode
        {
            DontWait,
            WaitOpened,
            WaitClosed
        }

        #region Implementation of IScriptInstruction
        public override IEnumerator Execute(ScriptSequenceInstance sequence)
		{
            ScriptContext context = sequence.GetFirstContextWithEvent<FightObjectRemovedEvent>();

            if (context == null)
            {
                Debug.LogWarning("InstructionShowDofusBreakFeedback: Could not find a context matching FightObjectRemovedEvent in sequence named '" +
                    sequence.data.name + "'.");
                yield break;
            }

            FightObjectRemovedEvent evt = (FightObjectRemovedEvent)context.trigger;

            Pelnerix.Core.Option<DofusView> dofusOpt = OmgMain.GetFightObject<DofusView>(evt.ConcernedFightObject);
            if (!dofusOpt.HasValue)
            {
                Debug.LogWarning("InstructionShowDofusBreakFeedback: Could not retrieve DofusView in sequence named '" +
                    sequence.data.name + "'.");
                yield break;
            }


            DofusView dofus = dofusOpt.Value;

            bool isMine = dofus.IsMine;
            // A removed Dofus belonging to the local side shows nothing, and the instruction ends
            // at once.
            if (!isMine)
            {
                AnimatedMenu menu;

                if (dofus.Type == DofusType.Fake)
                {
                    // A fake Dofus uses a plain BaseMenu, and other types use DofusDestroyUIMenu
                    // so the sprite follows the type. Each menu is loaded and then fetched by the
                    // same resource key.
                    yield return UICreator.Instance.CreateUIAsync<BaseMenu>(ResourcesLoader.UIMenu.DofusDestroyFakeUI);
                    menu = UICreator.Instance.GetUI<BaseMenu>(ResourcesLoader.UIMenu.DofusDestroyFakeUI);
                }
                else
                {
                    yield return UICreator.Instance.CreateUIAsync<DofusDestroyUIMenu>(ResourcesLoader.UIMenu.DofusDestroyUI);
                    DofusDestroyUIMenu dofusDestroyUIMenu = UICreator.Instance.GetUI<DofusDestroyUIMenu>(ResourcesLoader.UIMenu.DofusDestroyUI);
                    dofusDestroyUIMenu.SetSprite(dofus.Type);
                    menu = dofusDestroyUIMenu;
                }
                
                // Close is triggered from OnOpenComplete, so the banner never rests open. Both
                // handlers are attached before Open is called.
                menu.OnOpenComplete += () => menu.Close();
                menu.OnCloseComplete += () => UICreator.Instance.UnloadUI(menu);
                menu.Open();

                switch(m_wait)
                {
                    case WaitMode.DontWait: yield break;
                    case WaitMode.WaitOpened:
                        while (menu.CurrentState == AnimatedMenu.State.OPENING)
                        {
                            yield return null;
                        }
                        yield break;
                    case WaitMode.WaitClosed:
                        while (menu.CurrentState != AnimatedMenu.State.NONE)
                        {
                            yield return null;
                        }
                        break;
                }
            }
        }
        #endregion
    }
}
