/*
 * Seven anti-aliasing modes, implicitly numbered zero to six in declared order.
 */
namespace UltimateSurvival.StandardAssets
{
    public enum AAMode
    {
        FXAA2,
        FXAA3Console,
        FXAA1PresetA,
        FXAA1PresetB,
        NFAA,
        SSAA,
        DLAA,
    }
}
