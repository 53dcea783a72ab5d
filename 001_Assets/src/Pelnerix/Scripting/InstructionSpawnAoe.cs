/*
 * Spawns an area-of-effect object on the board for a NewAOEEvent. It loads the card's
 * AoeDefinition if needed, optionally plays a spawn particle and waits, then creates and
 * initializes the AoeController. After waiting for the controller to load, it registers the
 * controller on the board and plays its spawn animation. Execute and ExecuteReconnection share Run
 * and differ only in whether the particle step happens. A missing target-cell context, or a
 * trigger that is not a NewAOEEvent, logs a warning and spawns nothing.
 */
using Assets.Code.Core.Graphics;
using Pelnerix.OMG.Games.Data.Events;
using System.Collections;
using UnityEngine;

namespace Pelnerix.Scripting
{
    [EditionName("Spawn AOE")]
    public class InstructionSpawnAoe : BaseInstruction
    {
        /// <summary>
        /// Read only inside the particle step of Run, so it has no effect when FX are off.
        /// </summary>
        [EditionHide("InstantiateFx", EditionHideComparator.EQUAL, 0)]
        [SerializeField]
        protected Vector3 m_defaulSpawnParticleOffset;

        /// <summary>
        /// Used only when the definition has no SpawnParticle and its UseDefaultParticle is true.
        /// </summary>
        [EditionClass("ConstantGameObjectSelectorGUI")]
        [EditionHide("InstantiateFx", EditionHideComparator.EQUAL, 0)]
        [SerializeField]
        protected string m_defaultSpawnParticlePrefab;

        /// <summary>
        /// Evaluated after the controller has loaded and passed to PlayAnimAndGotoIdle.
        /// </summary>
        [SerializeField]
        protected DynamicString m_spawnAnimationName = new DynamicStringValue();

        [SerializeField]
        protected bool m_instantiateFx = true;

        /// <summary>
        /// Consulted only when a particle was spawned and the definition's SpawnDelay is negative.
        /// </summary>
        [EditionHide("InstantiateFx", EditionHideComparator.EQUAL, 0)]
        [SerializeField]
        protected DynamicFloat m_defaultWaitDelay = new DynamicFloatValue();

        #region Accessors
        public DynamicString SpawnAnimationName
        {
            get { return m_spawnAnimationName; }
            set { m_spawnAnimationName = value; }
        }

        public bool InstantiateFx
        {
            get { return m_instantiateFx; }
            set { m_instantiateFx = value; }
        }

        public Vector3 DefaultSpawnParticleOffset
        {
            get { return m_defaulSpawnParticleOffset; }
            set { m_defaulSpawnParticleOffset = value; }
        }

        public string DefaultSpawnParticlePrefab
        {
            get { return m_defaultSpawnParticlePrefab; }
            set { m_defaultSpawnParticlePrefab = value; }
        }

        public DynamicFloat DefaultWaitDelay
        {
            get { return m_defaultWaitDelay; }
            set { m_defaultWaitDelay = value; }
        }
        #endregion

        #region Implementation of IScriptInstruction
        public override IEnumerator Execute(ScriptSequenceInstance sequence)
        {
            yield return Run(sequence, m_instantiateFx);
        }

        public override IEnumerator ExecuteReconnection(ScriptSequenceInstance sequence)
        {
            // We skip spawn particle on reconnection
            yield return Run(sequence, false);
        }
        #endregion

        protected IEnumerator Run(ScriptSequenceInstance sequence, bool instantiateFx)
        {
            IScriptContextWithTargetCell scriptContext = sequence.GetFirstContext<IScriptContextWithTargetCell>();
            if (scriptContext == null)
            {
                Debug.LogWarning("InstructionSpawnAoe: Could not find a ScriptContextTargetCell context in sequence named '" +
                    sequence.data.name + "'.");
                yield break;
            }

            // A safe cast: any other trigger type gives null and leads to the warning below.
            NewAOEEvent evt = scriptContext.trigger as NewAOEEvent;
            if (evt == null)
            {
                Debug.LogWarning("InstructionSpawnAoe: Context trigger is not a NewAOEEvent in sequence named '" +
                    sequence.data.name + "'.");
                yield break;
            }

            Vector3 cell = scriptContext.targetedCell;

            GameSingleton gameSingleton = GameSingleton.Instance;

            // First get the definition

            TradingCardAsset tradingCard = gameSingleton.GetTradingCard(evt.TradingCardId);

            CardDataAsset cardDataAsset = tradingCard.CardDataAsset;

            // The definition may not be loaded yet, so LoadModelDefinition is yielded to
            // completion and the field is read again.
            AoeDefinition definition = cardDataAsset.AoeDefinition;
            if (null == definition)
            {
                yield return cardDataAsset.LoadModelDefinition();
                definition = cardDataAsset.AoeDefinition;
            }

            if (instantiateFx)
            {
                GameObject prefab = null;

                if (null != definition.SpawnParticle)
                {
                    prefab = definition.SpawnParticle;
                }
                else if (definition.UseDefaultParticle)
                {
                    prefab = sequence.data.GetPrefab(m_defaultSpawnParticlePrefab);
                }

                if (null != prefab)
                {
                    InstructionPrefabInBoard.Instantiate(prefab, cell.ToCoords(), m_defaulSpawnParticleOffset);

                    // A SpawnDelay of zero or more overrides the default, zero included. Only a
                    // negative value falls back to DefaultWaitDelay, which is skipped unless it is
                    // positive.
                    if (definition.SpawnDelay >= 0)
                    {
                        yield return new WaitForSeconds(definition.SpawnDelay);
                    }
                    else
                    {
                        float spawnDelay = m_defaultWaitDelay.GetValue(sequence);
                        if (spawnDelay > 0f)
                        {
                            yield return new WaitForSeconds(spawnDelay);
                        }
                    }
                }
            }

            // The owner's side decides whether the AoE is initialized as the local player's.
            bool mine = OmgMain.FightInfo.GetSide(evt.OwnerFighter).IsMine();

            CardInstance cardInstance = new CardInstance(evt.CardInstanceId, tradingCard);

            AoeController controller = gameSingleton.CreateAoe(cell, definition.PrefabType);
            controller.name = evt.ConcernedFightObject.ToString();

            controller.Initialize(evt.ConcernedFightObject, mine, cardInstance);

            // Yields one frame at a time until initialization leaves the Loading state.
            while (controller.initializationState == AoeController.InitilizationState.Loading)
            {
                yield return null;
            }
            
            // The controller is added to the board whether loading ended in Loaded or in another
            // state. Only the highlight refresh and the spawn animation require Loaded.
            OmgMain.Playground.Board.AddAoe(controller);

            if (controller.initializationState == AoeController.InitilizationState.Loaded)
            {
                OmgMain.MatchTooltipFactory.RefreshTargetHighlights();

                string animationName = m_spawnAnimationName.GetValue(sequence);
                controller.PlayAnimAndGotoIdle(animationName);
            }
        }
    }
}
