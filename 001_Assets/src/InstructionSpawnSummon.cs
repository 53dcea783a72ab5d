/*
 * Turns a NewSummonEvent into a summon on the board, playing the script step by step as a
 * coroutine. Run first finds the target cell and the event from the script context, then gets the
 * summon definition from the trading card, loading it on demand. It loads the summon's audio bank
 * and creates and initializes the SummonController, waiting frames as needed. It then adds the
 * summon to the board and optionally plays a spawn particle with a delay. Last, it fades the
 * summon in and starts its idle state. Execute honours the InstantiateFx setting, while
 * ExecuteReconnection always skips the particle and its wait.
 */
using UnityEngine;

using System.Collections;

using com.pelnerix.omg.data;

using Pelnerix.OMG.Games.Data.Events;



[EditionName("Spawn Summon")]
public class InstructionSpawnSummon : BaseInstruction
{
    /// <summary>
    /// When false, Execute spawns without a particle or delay; the editor attributes on the next
    /// three fields refer to this flag by its property name.
    /// </summary>
    protected bool m_instantiateFx = true;
    [EditionHide("InstantiateFx", EditionHideComparator.EQUAL, 0)]
    [EditionClass("ConstantGameObjectSelectorGUI")]
    protected string m_defaultSpawnParticlePrefab;

    [EditionHide("InstantiateFx", EditionHideComparator.EQUAL, 0)]
    protected Vector3 m_defaulSpawnParticleOffset;
    /// <summary>
    /// Only consulted when the summon definition's own SpawnDelay is negative; it is evaluated
    /// against the running sequence at spawn time.
    /// </summary>
    [EditionHide("InstantiateFx", EditionHideComparator.EQUAL, 0)]
    protected DynamicFloat m_defaultWaitDelay = new DynamicFloatValue();

    public bool InstantiateFx { get { return m_instantiateFx; } set { m_instantiateFx = value; } }
    public Vector3 DefaultSpawnParticleOffset { get { return m_defaulSpawnParticleOffset; } set { m_defaulSpawnParticleOffset = value; } }
    public string DefaultSpawnParticlePrefab { get { return m_defaultSpawnParticlePrefab; } set { m_defaultSpawnParticlePrefab = value; } }
    public DynamicFloat DefaultWaitDelay { get { return m_defaultWaitDelay; } set { m_defaultWaitDelay = value; } }

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        yield return Run(sequence, m_instantiateFx);
    }

    /// <summary>
    /// Reconnection rebuilds the summon with instantiateFx forced to false, so no spawn particle is
    /// created and no spawn delay is waited.
    /// </summary>
    public override IEnumerator ExecuteReconnection(ScriptSequenceInstance sequence)
    {
        yield return Run(sequence, false);
    }

    protected IEnumerator Run(ScriptSequenceInstance sequence, bool instantiateFx)
    {
        // Walks outward from the sequence's innermost context and takes the first one carrying a
        // target cell; without it there is nowhere to place the summon, so the coroutine ends
        // after a warning.
        IScriptContextWithTargetCell scriptContext = sequence.GetFirstContext<IScriptContextWithTargetCell>();
        if (scriptContext == null)
        {
            Debug.LogWarning("InstructionSpawnSummon: Could not find a ScriptContextTargetCell context in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        NewSummonEvent evt = scriptContext.trigger as NewSummonEvent;
        if (evt == null)
        {
            Debug.LogWarning("InstructionSpawnSummon: Context trigger is not a NewSummonEvent in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        Vector3 cell = scriptContext.targetedCell;

        var singleton = GameSingleton.Instance;
        var tradingCard = singleton.GetTradingCard((TradingCardId)evt.TradingCardId);
        CardDataAsset cardAsset = tradingCard.CardDataAsset;
        SummonDefinition definition = cardAsset.SummonDefinition;
        // The definition is loaded lazily: if the card asset has none yet, this waits for
        // LoadModelDefinition and reads it again.
        if (null == definition)
        {
            yield return cardAsset.LoadModelDefinition();
            definition = cardAsset.SummonDefinition;
        }

        string audioBankname = definition.AudioBankName;

        // load the bank first if sound bank is not empty
        if (!string.IsNullOrEmpty(audioBankname))
        {
            Pelnerix.OMG.Audio.AudioManager audioManager = OmgMain.AudioManager;
            // The bank is loaded only when the audio manager exists and is initialized; otherwise
            // this step is skipped and the summon spawns without waiting.
            if (audioManager != null && audioManager.initialized)
            {
                var bankLoadOp = audioManager.LoadBank(Pelnerix.OMG.Audio.AudioConfiguration.Category.Summon, audioBankname);
                // Polls once per frame so the bank is ready before the summon is created.
                while (!bankLoadOp.isDone)
                {
                    yield return null;
                }
            }
        }

        bool mine = OmgMain.FightInfo.GetSide(evt.OwnerFighter).IsMine();
        var cardInstance = new CardInstance((CardInstanceId)evt.CardInstanceId, tradingCard);
        SummonController controller = singleton.CreateSummon(cell);
        controller.name = evt.ConcernedFightObject.ToString();
        controller.Initialize(evt.ConcernedFightObject, mine, cardInstance);
        // The loop exits on either success or failure, and the board registration below runs in
        // both cases.
        while (!controller.IsInitialized && !controller.InitializationHasFailed)
        {
            yield return null;
        }
        OmgMain.Playground.Board.AddSummon(controller);
        OmgMain.MatchTooltipFactory.RefreshTargetHighlights();

        var summonSyncState = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(evt.ConcernedFightObject);
        if (summonSyncState != null)
        {
            // HasRange mirrors whether the synchronized state has a range value; if no
            // synchronized state exists for this object, the controller's value is left untouched.
            controller.HasRange = summonSyncState.range.HasValue;
        }

        if (instantiateFx)
        {
            GameObject spawnPrefab;
            if (null != definition.SpawnParticle)
            {
                spawnPrefab = definition.SpawnParticle;
            }
            else
            {
                spawnPrefab = sequence.data.GetPrefab(m_defaultSpawnParticlePrefab);
            }

            if (null != spawnPrefab)
            {
                InstructionPrefabInBoard.Instantiate(spawnPrefab, cell.ToCoords(), m_defaulSpawnParticleOffset);
                // A non-negative definition delay always wins. For example, SpawnDelay -1 with a
                // default of 0.5 waits 0.5 s, and a default of 0 waits nothing. No delay is
                // applied at all when no spawn prefab was found.
                if (definition.SpawnDelay >= 0.0f)
                {
                    yield return new WaitForSeconds(definition.SpawnDelay);
                }
                else
                {
                    float spawnDelay = m_defaultWaitDelay.GetValue(sequence);
                    if (spawnDelay > 0.0f)
                    {
                        yield return new WaitForSeconds(spawnDelay);
                    }
                }
            }
        }

        controller.FadeIn();
        // Sickness is set only when both the fight rule and the event flag are on; otherwise the
        // controller keeps its current value.
        if (OmgMain.FightInfo.UseSummoningSickness && evt.HasSummoningSickness)
        {
            controller.HasSummoningSickness = true;
        }
        controller.StartIdle();
    }
}
