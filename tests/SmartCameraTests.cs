/*
 * Tests three things: the defaults of a new settings object, how a background replacement request
 * turns into driver control bytes, and the binary layout of the driver control structures. The
 * layout tests marshal each structure into a byte array and check its size and contents.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

namespace MIRIVO.Cross.SmartCamera
{
    public class SmartCameraTests
    {
        /// <summary>
        /// Gets the unmanaged layout of a value by marshalling it into a temporary native buffer
        /// and copying that buffer into a managed array, whose length equals the marshalled size.
        /// </summary>
        static byte[] ToBytes<T>(T value)
        {
            int size = Marshal.SizeOf<T>();
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(value, buffer, false);
                var bytes = new byte[size];
                Marshal.Copy(buffer, bytes, 0, size);
                return bytes;
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        [Fact]
        public void NewSettingsHoldTheProductDefaults()
        {
            var settings = new SmartCameraDataStructure();

            Assert.True(settings.isShowIntro);
            Assert.True(settings.IsBeautyModeOn);
            Assert.Equal(EffectStrength.Low, settings.BeautyModeEffectForADL);
            Assert.True(settings.IsLightingCorrectionOn);
            Assert.True(settings.IsScreenTimeReminderOn);
            Assert.True(settings.IsScreenTimeRecordOn);
            Assert.Equal(30, settings.ScreenTimeClock);
            // The three snooze times share a default of 15 and are checked together.
            Assert.Equal(new[] { 15, 15, 15 }, new[] { settings.ScreenTimeSnoozeTime, settings.ScreenDistanceSnoozeTime, settings.ShoulderSurfingSnoozeTime });
            Assert.Equal(600, settings.ScreenDistanceMm);
            Assert.Equal(5, settings.AdaptiveDimmingDimTime);
            Assert.Equal(5, settings.WALDimTime);
            Assert.Equal(10, settings.WALLockTime);
            Assert.False(settings.IsBackgroundBlurOrReplacementOn);
            Assert.Equal(BackgroundConcealmentMode.Blur, settings.bgConcealMode);
            Assert.Equal(string.Empty, settings.SelectedBackgroundFilePath);
            // Keys are sorted by name so the check does not depend on dictionary order. The
            // expected list is therefore in alphabetical order.
            Assert.Equal(
                new[] { CameraFeatures.AutoFramingGesture, CameraFeatures.MuteGesture, CameraFeatures.NextPreviousGesture, CameraFeatures.PauseResumeGesture },
                settings.GestureEnablingStatus.Keys.OrderBy(feature => feature.ToString()));
            // Every gesture starts switched off.
            Assert.All(settings.GestureEnablingStatus.Values, Assert.False);
            Assert.Equal(DateTime.MinValue, settings.ScreenDistanceReminderLastSnoozeTime);
            Assert.Equal(DateTime.MinValue, settings.ScreenDistanceReminderLastFireTime);
            Assert.Equal(DateTime.MinValue, settings.ScreenTimeReminderLastSnoozeTime);
            Assert.Equal(DateTime.MinValue, settings.ScreenTimeReminderLastFireTime);
        }

        [Fact]
        public void BackgroundReplacementChangeReachesTheDriverAsModeOne()
        {
            var change = new CameraFeatureSettings
            {
                featureName = CameraFeatures.BackgroundBlurOrReplacement,
                isOn = true,
                bgConcealSettings = new BackgroundConcealmentSettings { bgConcealMode = BackgroundConcealmentMode.BackgroundReplace, filePath = "bg.nv12" }
            };
            var ioctl = new IpuCameraStructure.IACAM_IOCTL { Flag = IpuCameraStructure.ON };
            ioctl.ctlValue.BCMode.Mode = (uint)change.bgConcealSettings.bgConcealMode;

            var bytes = ToBytes(ioctl);

            // The structure is 40 bytes. Byte 0 is the ON flag and byte 8 is mode 1, so the
            // control value starts at offset 8. Because only these two bytes are non-zero, the
            // file path never reaches the structure.
            Assert.Equal(40, bytes.Length);
            Assert.Equal(1, bytes[0]);
            Assert.Equal(1, bytes[8]);
            Assert.Equal(2, bytes.Count(b => b != 0));
            // These equalities are what make the plain uint cast correct for both modes.
            Assert.Equal((int)IpuCameraStructure.BGMode.IACAM_BC_MODE_REPLACEMENT, (int)BackgroundConcealmentMode.BackgroundReplace);
            Assert.Equal((int)IpuCameraStructure.BGMode.IACAM_BC_MODE_BLUR, (int)BackgroundConcealmentMode.Blur);
        }

        [Fact]
        public void IoctlLayoutMatchesTheDriver()
        {
            // Fixes the interface version constant so any change to it fails here.
            Assert.Equal(0x10322, IpuCameraStructure.IACAM_IOCTL_INTERFACE_VERSION);

            var value = new IpuCameraStructure.IoCtlValue();
            // A value written through BCMode.Mode reads back through IfCaps.ApiVer, which shows
            // that the two fields share the same storage.
            value.BCMode.Mode = 7;
            Assert.Equal(7u, value.IfCaps.ApiVer);

            // The setting marshals to 12 bytes. The mode takes four bytes, low byte first, and the
            // eight image bytes follow inline with no padding.
            var setting = new IpuCameraStructure.BCSetting { mode = 1, ReplaceImage = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 } };
            var bytes = ToBytes(setting);
            Assert.Equal(12, bytes.Length);
            Assert.Equal(new byte[] { 1, 0, 0, 0, 1, 2, 3, 4, 5, 6, 7, 8 }, bytes);
        }
    }
}
