/*
 * Four shake phases, numbered from FadingIn at zero in declared order.
 */
namespace UltimateSurvival
{
    public enum ShakeState
    {
        FadingIn, FadingOut, Sustained, Inactive
    }
}
