/*
 * Two smelting station kinds; Furnace is the zero-valued default.
 */
namespace UltimateSurvival
{
    public enum SmeltingStationType
    {
        Furnace, Campfire
    }
}
