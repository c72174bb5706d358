/*
 * Declares a parameterless delegate type that returns a bool result.
 */
using UltimateSurvival.GUISystem;
using UnityEngine.EventSystems;

namespace UltimateSurvival
{
    public delegate bool TryerDelegate();
}
