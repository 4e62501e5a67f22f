/*
 * Gives managed mirrors of a native camera control interface: version and feature constants,
 * command numbers and fixed-layout structs for marshaling. An IACAM_IOCTL carries a Flag plus an
 * IoCtlValue union whose overlapping members hold capabilities, background mode, filter strength
 * or reserved space. Layout attributes pin field offsets and padding so the marshaled sizes stay
 * fixed.
 */
using System;
using System.Runtime.InteropServices;

namespace MIRIVO.Cross.SmartCamera
{
    public class IpuCameraStructure
    {
        #region Consts
        public const int IACAM_IOCTL_VER_MAJOR = 1;
        public const int IACAM_IOCTL_VER_SUB = 802;
        /// <summary>
        /// 1 &lt;&lt; 16 is 0x10000, and OR with 802 (0x322) gives 0x10322. The major number fills
        /// the upper 16 bits and the sub number the lower 16, so a sub value above 0xFFFF would
        /// spill into the major bits.
        /// </summary>
        public const int IACAM_IOCTL_INTERFACE_VERSION = IACAM_IOCTL_VER_MAJOR << 16 | IACAM_IOCTL_VER_SUB; // 0x10322
        public const int DeviceType = 0x9000;
        public const int FunctionBase = 0xF00;

        /// <summary>
        /// Each value is a distinct single bit, so any set of them can be OR-ed into one mask and
        /// each tested with AND, e.g. 0x1 | 0x40 = 0x41.
        /// </summary>
        public const int IACAM_EVCP_PROP_ECC = 0x1;
        public const int IACAM_EVCP_PROP_BC_BLUR = 0x2;
        public const int IACAM_EVCP_PROP_BC_REPLACEMENT = 0x4;
        public const int IACAM_EVCP_PROP_FF = 0x8;
        public const int IACAM_EVCP_PROP_SR = 0x10;
        public const int IACAM_EVCP_PROP_PLC = 0x20;
        public const int IACAM_EVCP_PROP_AF = 0x40;



        public const int OFF = 0x0;
        public const int ON = 0x1;
        #endregion Consts

        #region enum
        public enum CamFeature : int
        {
            IACAM_IOCTL_FUNC_INF_CAPS = 0x0,    /* Get Interface Version and Features Capability */
            IACAM_IOCTL_FUNC_ECC,               /* Eye gaze correction */
            IACAM_IOCTL_FUNC_BC,                /* Background concealment */
            IACAM_IOCTL_FUNC_FF,                /* Face Framing */
            IACAM_IOCTL_FUNC_SR,                /* Super Resolution */
            IACAM_IOCTL_FUNC_PLC,               /* Lighting Correction */
            IACAM_IOCTL_FUNC_AF,                /* Appearance Filter */
            /// <summary>
            /// Its value, 7, equals the count of members above it, so it stays right only while new
            /// functions are added above it.
            /// </summary>
            IACAM_IOCTL_FUNC_NUM                /* The total features number supported by firmware */
        }

        public enum AFStrength : int
        {
            /// <summary>
            /// Values 1 to 3 equal the numbers of EffectStrength Low, Medium and High;
            /// EffectStrength.Off (0) has no counterpart here.
            /// </summary>
            IACAM_AF_STRENGTH_LOW = 0x1,
            IACAM_AF_STRENGTH_MEDIUM = 0x2,
            IACAM_AF_STRENGTH_HIGH = 0x3,
        }

        public enum BGMode : int
        {
            IACAM_BC_MODE_BLUR = 0x0,
            IACAM_BC_MODE_REPLACEMENT = 0x1,
        }

        public enum BGFormat : int
        {
            IACAM_BGN_FORMAT_NV12 = 0x0,
        }
        #endregion enum

        #region structs

        public struct IntfCaps
        {
            public uint ApiVer;
            public ulong Capabilities;
        }

        public struct AppearanceFilter
        {
            public uint Strength;
        }

        public struct BackgroundConcealment
        {
            public uint Mode;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct IoReserved
        {
            public Int64 Reserved0;
            public Int64 Reserved1;
            public Int64 Reserved2;
            public Int64 Reserved3;
        }

        /// <summary>
        /// Every member starts at offset 0, so they overlay one another as a union. Writing one
        /// overwrites the others, and the size is that of the largest member, IoReserved, at 32
        /// bytes.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 8)]
        public struct IoCtlValue
        {
            [FieldOffset(0)] public IntfCaps IfCaps;
            [FieldOffset(0)] public BackgroundConcealment BCMode;
            [FieldOffset(0)] public AppearanceFilter AFStrength;
            [FieldOffset(0)] public IoReserved reserved;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct IACAM_IOCTL
        {
            /// <summary>
            /// The union holds 8-byte fields, so ctlValue aligns to 8, leaving 4 padding bytes
            /// after Flag and a total size of 40 bytes.
            /// </summary>
            public uint Flag;
            public IoCtlValue ctlValue;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct DisplayBrightnessLevel
        {
            public uint CurVal;
            public uint MinVal;
            public uint MaxVal;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct AFSetting
        {
            public uint effects;
            public uint CurStrength;
            public uint MinStrength;
            public uint MaxStrength;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct BCSetting
        {
            public uint mode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] ReplaceImage;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct IACAM_BGN_IMAGE_BUFFER
        {
            public uint Width;
            public uint Height;
            public uint Format;
            public uint DataSize;
        }
        #endregion
    }
}
