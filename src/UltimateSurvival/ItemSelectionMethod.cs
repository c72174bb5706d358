/*
 * Three ways to choose an item; Randomly is the zero-valued default.
 */
namespace UltimateSurvival
{
    public enum ItemSelectionMethod
    {
        Randomly,
        RandomlyButExcludeLast,
        InSequence
    }
}
