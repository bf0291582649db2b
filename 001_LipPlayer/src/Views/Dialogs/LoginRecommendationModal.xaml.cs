/*
 * Closed is 0 and the default result; Login and Signup are the other values.
 */
namespace Lip.Player.Views.Dialogs
{
    public enum LoginRecommendationResult
    {
        Closed,
        Login,
        Signup,
    }
}
