/*
 * Contract for one command per class; pressed carries a toggle state and defaults to false.
 */
namespace Prinelio.Belvodex.Word.Executer
{
    interface IExecuter
    {
        void Execute(bool pressed = false);
    }
}
