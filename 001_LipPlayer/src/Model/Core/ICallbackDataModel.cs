/*
 * Declares two hooks, AfterLoad and BeforeSave, that take no arguments and return nothing.
 */
namespace Lip.Player.Model.Core
{
    public interface ICallbackDataModel
    {
        void AfterLoad();

        void BeforeSave();
    }
}
