/*
 * Holds one set of smart camera preferences: feature on/off flags, effect strengths, timing
 * values, external monitor support flags, reminder timestamps, don't-show flags for limitation
 * flyouts and a gesture map. Every property is publicly settable. The constructor replaces the
 * type defaults with chosen starting values, so beauty mode, lighting correction, the intro,
 * custom triggers, and the screen time reminder and record begin on, while the other features
 * begin off.
 */
using System;
using System.Collections.Generic;

namespace MIRIVO.Cross.SmartCamera
{
    public class SmartCameraDataStructure
    {
        public bool isShowIntro { get; set; }
        public bool IsAdaptiveDimmingOn { get; set; }
        public bool IsWalkAwayLockOn { get; set; }
        public bool IsWakeOnApproachOn { get; set; }
        public bool IsBeautyModeOn { get; set; }
        public bool IsAutoFrameOn { get; set; }
        public bool IsLightingCorrectionOn { get; set; }
        public bool IsEyeGazeCorrectionOn { get; set; }
        /// <summary>
        /// There are two separate beauty strength fields, an int for TGL and an EffectStrength for
        /// ADL. They default to 0 and Low.
        /// </summary>
        public int BeautyModeEffectForTGL { get; set; }
        public EffectStrength BeautyModeEffectForADL { get; set; }
        public bool IsShoulderSurfingOn { get; set; }
        public bool IsShoulderSurfingDefaultOptionInit { get; set; }
        public ShoulderSurfingReminderEffect ShoulderSurfingReminderEffect { get; set; }
        public bool IsScreenDistanceReminderOn { get; set; }
        public bool IsScreenTimeReminderOn { get; set; }
        public bool IsScreenTimeRecordOn { get; set; }
        public int ScreenTimeClock { get; set; }
        public int ShoulderSurfingSnoozeTime { get; set; }
        public int ScreenTimeSnoozeTime { get; set; }
        public int ScreenDistanceSnoozeTime { get; set; }
        public DateTime ScreenDistanceReminderLastSnoozeTime { get; set; }
        public DateTime ScreenDistanceReminderLastFireTime { get; set; }
        public DateTime ScreenTimeReminderLastSnoozeTime { get; set; }
        public DateTime ScreenTimeReminderLastFireTime { get; set; }
        public bool AllowCustomTrigger { get; set; }


        public bool IsBackgroundBlurOrReplacementOn { get; set; }

        /// <summary>
        /// The constructor adds only the four gesture keys, each set to false. Reading any other
        /// CameraFeatures key with the indexer throws KeyNotFoundException, so use TryGetValue or
        /// ContainsKey for those keys.
        /// </summary>
        public Dictionary<CameraFeatures, bool> GestureEnablingStatus { get; set; }

        public string SelectedBackgroundFilePath { get; set; }

        public BackgroundConcealmentMode bgConcealMode { get; set; }


        public bool WALExternalMonitorSupport { get; set; }
        public bool WOAExternalMonitorSupport { get; set; }

        public bool AdaptiveDimmingExternalMonitorSupport { get; set; }

        public int AdaptiveDimmingDimTime { get; set; }
        public int WALDimTime { get; set; }

        public int WALLockTime { get; set; }


        /// <summary>
        /// A ushort, so it holds 0 to 65535; it defaults to 600.
        /// </summary>
        public ushort ScreenDistanceMm { get; set; }
        public bool IsEyeContactLimitationFlyoutDontShow { get; set; }
        public bool IsAutoFrameLimitationFlyoutDontShow { get; set; }
        public bool IsBgConcealLimitationFlyoutDontShow { get; set; }
        public bool IsBeautyModeLimitationFlyoutDontShow { get; set; }
        public bool IsScreenDistanceSetBefore { get; set; }
        public SmartCameraDataStructure()
        {
            AllowCustomTrigger = true;
            isShowIntro = true;
            IsAdaptiveDimmingOn = false;
            IsWalkAwayLockOn = false;
            IsWakeOnApproachOn = false;
            IsBeautyModeOn = true;
            IsAutoFrameOn = false;
            IsLightingCorrectionOn = true;
            IsEyeGazeCorrectionOn = false;
            BeautyModeEffectForTGL = 0;
            BeautyModeEffectForADL = EffectStrength.Low;
            IsShoulderSurfingOn = false;
            IsScreenDistanceReminderOn = false;
            IsScreenTimeReminderOn = true;
            IsScreenTimeRecordOn = true;
            WALExternalMonitorSupport = false;
            WOAExternalMonitorSupport = false;
            AdaptiveDimmingExternalMonitorSupport = false;
            // These values default to 5 for both dim times and 10 for the lock time. They are
            // plain ints, and this type gives them no unit.
            AdaptiveDimmingDimTime = 5;
            WALDimTime = 5;
            WALLockTime = 10;

            ScreenTimeClock = 30;
            ScreenTimeSnoozeTime = 15;
            ScreenDistanceSnoozeTime = 15;
            ShoulderSurfingSnoozeTime = 15;

            ScreenDistanceMm = 600;

            ShoulderSurfingReminderEffect = ShoulderSurfingReminderEffect.NoBlur;
            IsShoulderSurfingDefaultOptionInit = false;
            // DateTime.MinValue is the earliest representable time, so any real timestamp compares
            // later than it, and the span from it to now is very large rather than negative.
            ScreenDistanceReminderLastSnoozeTime = DateTime.MinValue;
            ScreenDistanceReminderLastFireTime = DateTime.MinValue;
            ScreenTimeReminderLastSnoozeTime = DateTime.MinValue;
            ScreenTimeReminderLastFireTime = DateTime.MinValue;
            IsBackgroundBlurOrReplacementOn = false;

            // The default is an empty string rather than null, so Length and comparisons work
            // without a null check.
            SelectedBackgroundFilePath = string.Empty;

            bgConcealMode = BackgroundConcealmentMode.Blur;

            // The initializer order does not matter, but a repeated key here would throw
            // ArgumentException when the object is constructed.
            GestureEnablingStatus = new Dictionary<CameraFeatures, bool>()
            {
                {CameraFeatures.AutoFramingGesture, false},
                {CameraFeatures.MuteGesture, false},
                {CameraFeatures.NextPreviousGesture, false},
                {CameraFeatures.PauseResumeGesture, false},
            };
            IsEyeContactLimitationFlyoutDontShow = false;
            IsAutoFrameLimitationFlyoutDontShow = false;
            IsBgConcealLimitationFlyoutDontShow = false;
            IsBeautyModeLimitationFlyoutDontShow = false;
            IsScreenDistanceSetBefore = false;
        }
    }
}
