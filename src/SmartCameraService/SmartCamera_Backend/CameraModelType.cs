/*
 * Lists camera model kinds with explicit values 0 to 4, and two CPU generations.
 */
namespace MIRIVO.Cross.SmartCamera.Enums
{
    public enum CameraModelType
    {
        AltekIcssIpu = 0,
        AltekIcstIpu = 1,
        IpuOnly = 2,
        NotSupport = 3,
        AltekIcstIpu23C2 = 4
    }

    public enum CpuGen
    {
        TGL,
        ADL
    }
}
