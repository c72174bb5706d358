/*
 * Contract for anything that accepts damage, delivered as one HealthEventData argument.
 */
namespace UltimateSurvival
{
    public interface IDamageable
    {
        void ReceiveDamage(HealthEventData damageData);
    }
}
