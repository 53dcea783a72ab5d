/*
 * Plays a death particle at the board cell of the summon or AoE found in the sequence's first
 * iso-object context, then optionally holds the sequence for a delay. Execute picks
 * ExecuteOnSummon or ExecuteOnAoe by the object's runtime type. Both read the particle and delay
 * from the object's definition. They fall back to this instruction's default prefab name and
 * DynamicFloat when the definition is missing or leaves a value unset. A null iso object, or one
 * of any other type, ends the instruction with no effect and no warning.
 */
using System.Collections;
using UnityEngine;
using Pelnerix.OMG.Games.Data.Events;

namespace Pelnerix.Scripting
{
    [EditionName("Instantiate Death Particle And Wait")]
    public class InstructionRemoveFightObject : BaseInstruction
    {
        /// <summary>
        /// Used by both branches; definitions supply no offset of their own.
        /// </summary>
        [SerializeField]
        protected Vector3 m_defaultDeathParticleOffset;

        [EditionClass("ConstantGameObjectSelectorGUI")]
        [SerializeField]
        protected string m_defaultDeathParticlePrefab;

        /// <summary>
        /// Evaluated against the sequence only when the definition is absent or its DeathDelay is
        /// negative.
        /// </summary>
        [SerializeField]
        protected DynamicFloat m_defaultWaitDelay = new DynamicFloatValue();

        #region Accessors

        public Vector3 DefaultDeathParticleOffset
        {
            get { return m_defaultDeathParticleOffset; }
            set { m_defaultDeathParticleOffset = value; }
        }

        public string DefaultDeathParticlePrefab
        {
            get { return m_defaultDeathParticlePrefab; }
            set { m_defaultDeathParticlePrefab = value; }
        }

        public DynamicFloat DefaultWaitDelay
        {
            get { return m_defaultWaitDelay; }
            set { m_defaultWaitDelay = value; }
        }
        #endregion

        #region Implementation of IScriptCommand
        public override IEnumerator Execute(ScriptSequenceInstance sequence)
        {
            IScriptContextWithIsoObject isoObjectContext = sequence.GetFirstContext<IScriptContextWithIsoObject>();

            if (isoObjectContext == null)
            {
                Debug.LogWarning("InstructionRemoveFightObject: Could not find a ScriptContextIsoObject context in sequence named '" +
                    sequence.data.name + "'.");
                yield break;
            }

            IsoObject target = isoObjectContext.isoObject; // Summons, AoEs, etc..

            // A context that exists but holds no object counts as nothing to do and ends silently,
            // unlike a missing context.
            if (null == target)
            {
                yield break;
            }
            
            SummonController summon = target as SummonController;
            if (null != summon)
            {
                // The sub-routine is yielded rather than only created, so its WaitForSeconds is
                // passed on to whatever drives this instruction.
                yield return ExecuteOnSummon(sequence, summon);
            }
            else
            {
                AoeController aoe = target as AoeController;
                if (null != aoe)
                {
                    yield return ExecuteOnAoe(sequence, aoe);
                }
            }
        }

        /// <summary>
        /// A summon falls back to the default prefab whenever its definition has no DeathParticle;
        /// there is no opt-out flag here.
        /// </summary>
        protected IEnumerator ExecuteOnSummon(ScriptSequence sequence, SummonController summon)
        {
            SummonDefinition definition = summon.Definition;

            GameObject prefab;
            float delay;

            if (null == definition)
            {
                prefab = sequence.GetPrefab(m_defaultDeathParticlePrefab);
                delay = m_defaultWaitDelay.GetValue(sequence);
            }
            else
            {
                if (null != definition.DeathParticle)
                {
                    prefab = definition.DeathParticle;
                }
                else
                {
                    prefab = sequence.GetPrefab(m_defaultDeathParticlePrefab);
                }

                // Zero counts as set and means no wait. Only a negative value falls back, so a
                // DeathDelay of -1 with a default of 0.5 waits 0.5 seconds.
                if (definition.DeathDelay >= 0)
                {
                    delay = definition.DeathDelay;
                }
                else
                {
                    delay = m_defaultWaitDelay.GetValue(sequence);
                }
            }

            // Without a prefab there is neither particle nor wait, even when a delay was resolved.
            if (null != prefab)
            {
                InstructionPrefabInBoard.Instantiate(prefab, summon.Coords, m_defaultDeathParticleOffset);
                if (delay > 0)
                {
                    yield return new WaitForSeconds(delay);
                }
            }
        }

        /// <summary>
        /// Works like ExecuteOnSummon, except that a definition without DeathParticle uses the
        /// default prefab only when UseDefaultParticle is true. Otherwise prefab stays null and the
        /// AoE gets neither particle nor delay.
        /// </summary>
        protected IEnumerator ExecuteOnAoe(ScriptSequence sequence, AoeController aoe)
        {
            // Starts as null because the definition branch can leave it unassigned.
            GameObject prefab = null;

            AoeDefinition definition = aoe.Definition;

            float delay;
            if (null == definition)
            {
                prefab = sequence.GetPrefab(m_defaultDeathParticlePrefab);
                delay = m_defaultWaitDelay.GetValue(sequence);
            }
            else
            {
                if (null != definition.DeathParticle)
                {
                    prefab = definition.DeathParticle;
                }
                else if(definition.UseDefaultParticle)
                {
                    prefab = sequence.GetPrefab(m_defaultDeathParticlePrefab);
                }

                if (definition.DeathDelay >= 0)
                {
                    delay = definition.DeathDelay;
                }
                else
                {
                    delay = m_defaultWaitDelay.GetValue(sequence);
                }
            }

            if (null != prefab)
            {
                InstructionPrefabInBoard.Instantiate(prefab, aoe.Coords, m_defaultDeathParticleOffset);
                if (delay > 0)
                {
                    yield return new WaitForSeconds(delay);
                }
            }

        }

        #endregion
    }
}
