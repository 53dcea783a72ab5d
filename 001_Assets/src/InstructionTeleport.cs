/*
 * Moves the iso object from the sequence's movement context to the context's target cell. Board
 * objects also get their board container cell updated. A summon leaving or entering the column in
 * front of the Dofus gets its parent's Dofus attacker hidden before the move and shown after it. A
 * trap is hidden while it moves and shown again afterwards. A plain iso object only has its
 * position set.
 */
using UnityEngine;

using System.Collections;

using com.pelnerix.omg.data;




[EditionName("Teleport Fight Object")]
public class InstructionTeleport : BaseInstruction
{
    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        ScriptContextIsoObjectMovement context = sequence.GetFirstContextWithType<ScriptContextIsoObjectMovement>();
        if (context == null)
        {
            Debug.LogWarning("InstructionTeleport: Could not find a ScriptContextIsoObjectMovement in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        IsoObject isoObject = context.isoObject;
        if (null != isoObject)
        {
            var targetCell = context.targetedCell;
            var boardObject = isoObject as BoardObject;
            if (null != boardObject)
            {
                var board = OmgMain.Playground.Board;

                var summon = boardObject as SummonController;
                if (null != summon)
                {
                    // The column depends on the object's side. The hide check uses the position
                    // before the move, and the show check uses the target cell, so a summon that
                    // stays in that column is hidden and then shown again.
                    var lastColumn = BoardHelper.GetInFrontOfDofusColumn(boardObject.IsMine);
                    if (summon.LocalIsoPosition.x == lastColumn)
                    {
                        board.HideDofusAttacker(summon.Parent);
                    }

                    summon.LocalIsoPosition = targetCell;
                    board.UpdateContainerCell(summon);

                    if (targetCell.x == lastColumn)
                    {
                        board.ShowDofusAttacker(summon.Parent);
                    }
                }
                else
                {
                    var aoe = boardObject as AoeController;
                    if (null != aoe && aoe.Is(AoeType.Trap))
                    {
                        // The trap is hidden at its old cell before moving and shown once its
                        // position and container cell match the target.
                        board.HideTrap(aoe.Parent);
                        aoe.LocalIsoPosition = targetCell;
                        board.UpdateContainerCell(aoe);
                        board.ShowTrap(aoe.Parent);
                    }
                    else
                    {
                        boardObject.LocalIsoPosition = targetCell;
                        board.UpdateContainerCell(boardObject);
                    }
                }
                yield break;
            }

            // Reached only for iso objects that are not board objects, so no board bookkeeping
            // happens for them.
            isoObject.LocalIsoPosition = targetCell;
        }
    }
}
