/*
 * Creates a Dofus from the sequence's first ScriptContextDofusSpawn. It instantiates the factory
 * prefab, places it at the context's x and y, initializes it from the context data and registers
 * it with the board. Execute plays the spawn animation; ExecuteReconnection repeats the same steps
 * but starts the idle state instead.
 */
using UnityEngine;
using System.Collections;
using Pelnerix.Scripting;

namespace Pelnerix.Scripting
{
    [EditionName("Spawn Dofus")]
    public class InstructionSpawnDofus : BaseInstruction
    {
        #region Implementation of IScriptCommand
        public override IEnumerator Execute(ScriptSequenceInstance sequence)
        {
            ScriptContextDofusSpawn scriptContext = sequence.GetFirstContextWithType<ScriptContextDofusSpawn>();
            if (scriptContext == null)
            {
                Debug.LogWarning("InstructionSpawnDofus: Could not find a ScriptContextDofusSpawn context in sequence named '" +
                    sequence.data.name + "'.");
                yield break;                
            }

            DofusView dofus = UnityEngine.Object.Instantiate(OmgMain.MatchPrefabsFactory.DofusPrefab);

            // z is fixed at 0; only the context's x and y set the position.
            dofus.LocalIsoPosition = new Vector3(scriptContext.x, scriptContext.y, 0);

            dofus.Initialize(scriptContext.id, scriptContext.type, scriptContext.isMine, scriptContext.life, scriptContext.damageBoost);
            // No yield follows, so the sequence continues while this animation plays.
            dofus.StartAnim("spawn", false);
            OmgMain.Playground.Board.AddDofus(dofus);


        }

        public override IEnumerator ExecuteReconnection(ScriptSequenceInstance sequence)
        {
            ScriptContextDofusSpawn scriptContext = sequence.GetFirstContextWithType<ScriptContextDofusSpawn>();
            if (scriptContext == null)
            {
                Debug.LogWarning("InstructionSpawnDofus: Could not find a ScriptContextDofusSpawn context in sequence named '" +
                    sequence.data.name + "'.");
                yield break;
            }

            DofusView dofus = UnityEngine.Object.Instantiate(OmgMain.MatchPrefabsFactory.DofusPrefab);

            dofus.LocalIsoPosition = new Vector3(scriptContext.x, scriptContext.y, 0);

            dofus.Initialize(scriptContext.id, scriptContext.type, scriptContext.isMine, scriptContext.life, scriptContext.damageBoost);
            // On reconnection the Dofus appears already at rest, without the spawn animation.
            dofus.StartIdle();
            OmgMain.Playground.Board.AddDofus(dofus);
        }
    }
        #endregion
}
