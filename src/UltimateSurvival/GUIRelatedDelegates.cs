/*
 * Declares two delegate signatures: a pointer drag over a slot in a container, and an item drop
 * carrying its source container and slot.
 */
using UltimateSurvival.GUISystem;
using UnityEngine.EventSystems;

namespace UltimateSurvival
{
    public delegate void DragAction(PointerEventData data, Slot slot, ItemContainer collection);
    public delegate void DropAction(ItemContainer initialCollection, Slot initialSlot, SavableItem item);
}
