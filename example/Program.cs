/*
 * Shows the background blur and replacement path end to end from a command-line mode name. It
 * prints the default settings object and a feature-change request as JSON, then copies the mode
 * into the driver control structure and prints its marshalled bytes as hex.
 */
using System;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace MIRIVO.Cross.SmartCamera
{
    class Program
    {
        static int Main(string[] args)
        {
            // With a string argument, IsDefined matches enum member names only and is
            // case-sensitive, so "blur" or "1" print usage and exit with 1.
            if (args.Length == 0 || !Enum.IsDefined(typeof(BackgroundConcealmentMode), args[0]))
            {
                Console.WriteLine("usage: dotnet run --project example -- <Blur|BackgroundReplace> [background file]");
                return 1;
            }
            var mode = (BackgroundConcealmentMode)Enum.Parse(typeof(BackgroundConcealmentMode), args[0]);

            var json = new JsonSerializerOptions { WriteIndented = true };
            // Makes enums serialize as their member names instead of their numeric values.
            json.Converters.Add(new JsonStringEnumConverter());
            Console.WriteLine(JsonSerializer.Serialize(new SmartCameraDataStructure(), json));

            var change = new CameraFeatureSettings
            {
                featureName = CameraFeatures.BackgroundBlurOrReplacement,
                isOn = true,
                bgConcealSettings = new BackgroundConcealmentSettings
                {
                    bgConcealMode = mode,
                    filePath = args.Length > 1 ? args[1] : string.Empty
                }
            };
            Console.WriteLine(JsonSerializer.Serialize(change, json));

            var ioctl = new IpuCameraStructure.IACAM_IOCTL { Flag = IpuCameraStructure.ON };
            // The enum value is passed straight through as the driver mode, so Blur becomes 0 and
            // BackgroundReplace becomes 1.
            ioctl.ctlValue.BCMode.Mode = (uint)change.bgConcealSettings.bgConcealMode;
            int size = Marshal.SizeOf(ioctl);
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                // The buffer was just allocated and holds no earlier structure, so nothing needs
                // to be released before the write.
                Marshal.StructureToPtr(ioctl, buffer, false);
                var bytes = new byte[size];
                Marshal.Copy(buffer, bytes, 0, size);
                Console.WriteLine($"IACAM_IOCTL {size} bytes: {BitConverter.ToString(bytes)}");
            }
            finally
            {
                // Runs even if marshalling throws, so the unmanaged buffer is always released.
                Marshal.FreeHGlobal(buffer);
            }
            return 0;
        }
    }
}
