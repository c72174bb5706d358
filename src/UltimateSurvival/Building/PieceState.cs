/*
 * Two states: Preview is value 0 and the default, Placed is 1.
 */
namespace UltimateSurvival.Building
{
    public enum PieceState
    {
        Preview, Placed
    }
}
