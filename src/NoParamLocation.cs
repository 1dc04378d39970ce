/// <summary>
/// Parameterless delegate types used for callbacks, one of them inside the GalviVik namespace.
/// </summary>
internal delegate void NotParamAdItem();
internal delegate void NotParamRemoveItem();
internal delegate void NoParamShowForm();
internal delegate void NoParamLocation();
internal delegate void Noparam();

namespace GalviVik
{
    public delegate void LogoutDelegate();
}
