/*
 * Eight sound categories, numbered implicitly from Footstep at zero.
 */
namespace UltimateSurvival
{
    public enum SoundType
    {
        Footstep, BulletImpact, Chop, Hit, Jump, Land, SpearPenetration, ArrowPenetration
    }
}
