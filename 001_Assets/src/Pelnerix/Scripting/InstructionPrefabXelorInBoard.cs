/*
 * Spawns a prefab on a board cell and tells its XelFXSwitch whether the fighter playing the
 * current card holds at least a set number of action points in reserve. Execute checks the target,
 * resolves the named prefab from the sequence data and gets a location through GetCell. It then
 * reads the fighter from the card-to-be-played context and hands the prefab to
 * InstructionPrefabInBoard.Instantiate, with InitializeInstance as the callback. Each failed
 * lookup logs a warning and ends the instruction without spawning anything.
 */
using UnityEngine;
using Pelnerix.OMG.Games.Data;
using Pelnerix.OMG.Games.Data.Events;
using System.Collections;
using Assets.Code.Game.Main;

namespace Pelnerix.Scripting
{
    /// <summary>
    /// Instruction to instantiate a prefab in the game board at prefered coords from the script contexts.
    /// </summary>
    [EditionName("Instantiate Xelor Prefab In Board")]
    public class InstructionPrefabXelorInBoard : BaseInstruction
    {
        /// <summary>
        /// Passed unchanged to InstructionPrefabInBoard.Instantiate together with the cell coords.
        /// </summary>
        protected Vector3 m_offset;

        [EditionClass("ConstantGameObjectSelectorGUI")]
        protected string m_prefab;

        /// <summary>
        /// Inclusive minimum: with the default of 5, a reserve of 5 sets the flag and a reserve of
        /// 4 clears it.
        /// </summary>
        [SerializeField]
        protected int m_paThreshold = 5;

        /// <summary>
        /// Must also implement IBaseTargetWithLocation, or Execute stops with a warning before any
        /// lookup.
        /// </summary>
        protected BaseTarget m_target = new TargetScriptContext();

        #region Accessors

        public Vector3 Offset
        {
            get { return m_offset; }
            set { m_offset = value; }
        }

        public string Prefab
        {
            get { return m_prefab; }
            set { m_prefab = value; }
        }

        public int paThreshold
        {
            get { return m_paThreshold; }
            set { m_paThreshold = value; }
        }

        public BaseTarget Target
        {
            get { return m_target; }
            set { m_target = value; }
        }
        #endregion

        #region IScriptInstruction
        public override IEnumerator Execute(ScriptSequenceInstance sequence)
        {
            // Checked first because GetCell casts m_target to IBaseTargetWithLocation without
            // checking it again.
            if (!(m_target is IBaseTargetWithLocation))
            {
                Debug.LogWarning("InstructionPrefabXelorInBoard: Target doesn't handle cell positions in sequence named '" +
                    sequence.data.name + "'.");
                yield break;
            }

            if (string.IsNullOrEmpty(m_prefab))
            {
                Debug.LogWarning("InstructionPrefabXelorInBoard: No prefab set in sequence named '" + sequence.data.name +
                    "'.");
                yield break;
            }

            GameObject prefab = sequence.data.GetPrefab(m_prefab);
            if (null == prefab)
            {
                Debug.LogWarning("InstructionPrefabXelorInBoard: Prefab set in sequence named '" + sequence.data.name +
                    "' is null.");
                yield break;
            }

            IScriptContext context;

            Vector3? cellOption = GetCell(sequence, out context);
            if (!cellOption.HasValue)
            {
                Debug.LogWarning("InstructionPrefabXelorInBoard: Context doesn't have a cell position in sequence named '" +
                    sequence.data.name + "'.");
                yield break;
            }

            Vector3 cellPosition = cellOption.Value;
            // The float x and y are cast to int, which truncates toward zero, so a location of
            // (3.7, 2.2) becomes Coords (3, 2); z is dropped.
            Coords coords = new Coords((int)cellPosition.x, (int)cellPosition.y);

            ScriptContextCardToBePlayed cardToBePlayeContext = sequence.GetFirstContextWithType<ScriptContextCardToBePlayed>();

            if (cardToBePlayeContext == null)
            {
                Debug.LogWarning("InstructionPrefabXelorInBoard: Could not find any context of type ScriptContextCardToBePlayed in sequence named '" +
                    sequence.data.name + "'.");
                yield break;
            }

            // A direct cast: a trigger of any other type throws InvalidCastException instead of
            // logging a warning.
            Pelnerix.OMG.Games.Data.Events.CardToBePlayedEvent cardToBePlayedEvent =
                (Pelnerix.OMG.Games.Data.Events.CardToBePlayedEvent)cardToBePlayeContext.trigger;

            Fighter fighter = OmgMain.FightInfo.GetFighter(cardToBePlayedEvent.ConcernedFighter);

            bool paThresholdReached = fighter.actionPointReserve >= m_paThreshold;

            // The flag is computed here and captured by the lambda, so the switch gets the reserve
            // as it was when the instruction ran; Execute then ends without waiting on the
            // instance.
            InstructionPrefabInBoard.Instantiate(prefab, coords, m_offset, go => InitializeInstance(go, paThresholdReached));
        }
        #endregion

        #region Methods
        /// <summary>
        /// Picks the context the location is read from: the target's own context when the target
        /// can supply one, otherwise the first sequence context exposing a target cell. If the
        /// target's own context is missing, it returns null and leaves context null. Callers must
        /// already have confirmed that m_target implements IBaseTargetWithLocation.
        /// </summary>
        protected Vector3? GetCell(ScriptSequenceInstance sequence, out IScriptContext context)
        {
            if (m_target is IBaseTargetWithContext)
            {
                context = ((IBaseTargetWithContext)m_target).GetContext(sequence);
                if (context == null)
                {
                    Debug.LogWarning("InstructionPrefabXelorInBoard: Could not find target context in sequence named '" +
                        sequence.data.name + "'.");
                    return null;
                }
            }
            else
            {
                context = sequence.GetFirstContext<IScriptContextWithTargetCell>();
            }

            return ((IBaseTargetWithLocation)m_target).GetLocation(context);
        }

        /// <summary>
        /// Instantiate callback: a prefab without XelFXSwitch only logs a warning, and the instance
        /// is returned unchanged either way.
        /// </summary>
        protected GameObject InitializeInstance(GameObject go, bool paThresholdReached)
        {
            XelFXSwitch switcher = go.GetComponent<XelFXSwitch>();
            if (null == switcher)
            {
                Debug.LogWarning("InstructionPrefabXelorInBoard: Called with a Prefab that does not contain a XelFXSwitch component.");
            }
            else
            {
                switcher.paThresholdReached = paThresholdReached;
            }
            return go;
        }
        #endregion
    }
}
