/*
 * Carries one feature setting: the target feature, an on flag, a nullable strength, a ulong of
 * gesture status, background concealment settings and an int Time.
 */
namespace MIRIVO.Cross.SmartCamera
{
    public class CameraFeatureSettings
    {
        public CameraFeatures featureName { get; set; }
        public bool isOn { get; set; }
        public EffectStrength? effectStrength {get;set;}

        public ulong GestureEnablingStatus { get; set; }

        public BackgroundConcealmentSettings bgConcealSettings { get; set; }

        public int Time { get; set; }
    }

}
