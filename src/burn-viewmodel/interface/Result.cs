/*
 * Engine status codes with fixed numeric values, from Success at zero up to unspecified at six.
 */
namespace Ellemex.Framework.Burn.ViewModel
{
    public enum BurnEngineStatus
    {
        Success             = 0,
        COMError            = 1,
        InvalidArgs         = 2,
        NoDriveFound        = 3,
        NoDriveAccessible   = 4,
        NotInitialized      = 5,
        unspecified         = 6
    }
}
