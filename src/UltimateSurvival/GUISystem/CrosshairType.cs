/*
 * Two crosshair modes; Simple is the zero-valued default member.
 */
namespace UltimateSurvival.GUISystem
{
    public enum CrosshairType
    {
        Simple, Dynamic,
    }
}
