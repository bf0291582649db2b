/*
 * Off is 0, so an unset repeat mode reads as Off.
 */
namespace Lip.Player.Model
{
    public enum MovieRepeatMode
    {
        Off,
        RepeatOne,
        RepeatAll,
    }
}
