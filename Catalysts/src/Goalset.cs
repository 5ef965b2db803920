/*
 * Tracks the goal elements still to be reached. Adding stores a goal and can draw it, Reduce
 * strikes off one equal goal, and CheckWinning reports a win once none are left.
 */
using Geometries;
using System;
using System.Collections.Generic;

namespace Catalysts
{
    public class Goalset
    {
        private List<IElement> goals = new List<IElement>();

        public void Add(IElement element, bool draw = true)
        {
            goals.Add(element);
            if (draw)
                element.Draw();
        }

        /// <summary>
        /// Removes only the first equal goal, so two equal goals need two calls. An element that
        /// matches no goal changes nothing.
        /// </summary>
        public void Reduce(IElement element)
        {
            for (int i = 0; i < goals.Count; i++)
            {
                if (element.Equals(goals[i]))
                {
                    goals.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// An empty set counts as won, so a Goalset with no goals added reports a win at once.
        /// </summary>
        public bool CheckWinning()
        {
            if (goals.Count == 0)
                return true;
            return false;
        }
    }
}
