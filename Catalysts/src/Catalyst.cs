/*
 * Waits on a list of precondition elements and holds one command to run. Each Execute call strikes
 * off the preconditions that match the elements passed in. Once none remain, the command runs, and
 * it never runs a second time.
 */
using Catalysts.Commands;
using Geometries;
using System;
using System.Collections.Generic;

namespace Catalysts
{
    public class Catalyst
    {
        private ICommand command;
        private bool fired = false;
        private List<IElement> preconditions = new List<IElement>();

        /// <summary>
        /// The list is stored by reference, so removing preconditions also shrinks the caller's
        /// list.
        /// </summary>
        public Catalyst(List<IElement> preconditions, ICommand command)
        {
            this.preconditions = preconditions;
            this.command = command;
        }

        /// <summary>
        /// Only the first equal entry is removed, so two equal preconditions need two matching
        /// elements.
        /// </summary>
        private void removePrecondition(IElement element)
        {
            for (int i = 0; i < preconditions.Count; i++)
            {
                if (element.Equals(preconditions[i]))
                {
                    preconditions.RemoveAt(i);
                    return;
                }
            }
        }

        public void Execute(List<IElement> elements)
        {
            foreach (var element in elements)
            {
                removePrecondition(element);
            }
            // Without the fired flag, every later call with an empty list would run the command
            // again.
            if (!fired && preconditions.Count == 0)
            {
                command.Execute();
                fired = true;
            }
        }
    }
}
