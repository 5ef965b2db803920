/*
 * Single Execute contract that lets Catalyst run any queued action alike.
 */
namespace Catalysts.Commands
{
    public interface ICommand
    {
        void Execute();
    }
}
