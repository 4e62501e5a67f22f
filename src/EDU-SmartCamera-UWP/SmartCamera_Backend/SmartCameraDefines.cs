/*
 * Orders effect strength from Off (0) through Low and Medium to High (3).
 */
namespace MIRIVO.Cross.SmartCamera
{
    public enum EffectStrength
    {
        Off,
        Low,
        Medium,
        High
    }
}
