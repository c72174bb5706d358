/*
 * Distinguishes left from right foot; Left is the zero-valued default.
 */
namespace UltimateSurvival
{
    public enum FootType
    {
        Left, Right
    }
}
