/*
 * Command that adds a goal element to a shared Goalset when executed.
 */
using Geometries;

namespace Catalysts.Commands
{
    public class CommandAddGoal : ICommand
    {
        private IElement element;
        private bool draw;
        private Goalset goalset = new Goalset();

        public CommandAddGoal(Goalset goalset, IElement element, bool draw = true)
        {
            this.goalset = goalset;
            this.element = element;
            this.draw = draw;
        }

        /// <summary>
        /// With draw false, the goal is still stored and still blocks CheckWinning until it is
        /// reduced.
        /// </summary>
        public void Execute() => goalset.Add(element, draw);
    }
}
