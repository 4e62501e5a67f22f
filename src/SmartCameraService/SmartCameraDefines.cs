/*
 * Declares three enums: the features a setting can target, how a shoulder-surfing reminder is
 * shown, and whether the background is blurred or replaced.
 */
namespace MIRIVO.Cross.SmartCamera
{
    public enum CameraFeatures
    {
        /// <summary>
        /// Members take implicit values from 0 in order, ending with M1Status at 23, so inserting
        /// or reordering a member changes the value of every later member.
        /// </summary>
        AdaptiveDimming,
        WakeOnApproach,
        WalkAwayLock,
        BeautyMode,
        AutoFrame,
        LightingCorrection,
        ShoulderSurfing,
        ScreenTime,
        ScreenDistance,
        HumanPresence,
        ServiceControl,
        EyeGazeCorrection,
        BackgroundBlurOrReplacement,
        PauseResumeGesture,
        NextPreviousGesture,
        AutoFramingGesture,
        MuteGesture,
        AdExt,
        WalExt,
        WoaExt,
        WalTimeToDim,
        AdTimeToDim,
        WalTimeToLockAfterDim,
        M1Status
    }

    public enum ShoulderSurfingReminderEffect
    {
        NoBlur,
        FullBlur,
        Hidden,
        HPSureView
    }

    public enum BackgroundConcealmentMode
    {
        Blur,
        BackgroundReplace
    }
}
