/*
 * Enumerates building slot kinds with explicit, spaced integer values; None is zero and the enum's
 * default.
 */
namespace UltimateSurvival.Building
{
    public enum BuildingSpace
    {
        None = 0,
        Foundation = 1,
        Pillar = 2,
        Wall = 5,
        Floor = 10,
        Roof = 15,
        OuterStairs = 20,
        InnerStairs = 25,
        Door = 30,
        Window = 35,
    }
}
