/*
 * Normal is 0 and so the default; Movie and VrMovie are the other screen types.
 */
namespace Lip.Player.Services
{
    public enum ScrrenType
    {
        Normal,
        Movie,
        VrMovie,
    }
}
