/*
 * Slot variant with no behaviour beyond the base CardListSlot.
 */
using UnityEngine;

public class CardListEmptySlot : CardListSlot
{
}
