/*
 * Checks three counting rules through the public API. A catalyst fires only once every listed
 * precondition, duplicates included, has been placed, and never fires again. A goal set is won
 * only when every added goal copy has been reduced. A remove command acts only when a catalyst
 * runs it.
 */
using System.Collections.Generic;
using Catalysts;
using Catalysts.Commands;
using Geometries;
using Xunit;

namespace Tests
{
    public class CatalystsTests
    {
        [Fact]
        public void CatalystFiresOnceAfterEveryPreconditionIsPlaced()
        {
            Elementset elements = new Elementset();
            IElement goal = new NullElement();
            IElement other = new NullElement();
            Catalyst trigger = new Catalyst(new List<IElement> { goal, goal, other }, new CommandAddElement(elements, new WinningToken()));

            // After this call one copy of goal is still outstanding, so nothing fires yet.
            trigger.Execute(new List<IElement> { goal, other });
            Assert.False(elements.ContainsWinningToken());

            // The goal was listed twice, so it must be placed a second time.
            trigger.Execute(new List<IElement> { goal });
            Assert.True(elements.ContainsWinningToken());

            // A third placement adds nothing: only the single token remains in the set.
            trigger.Execute(new List<IElement> { goal });
            Assert.Single(elements.Elements);
        }

        [Fact]
        public void GoalsetIsWonOnlyWhenEveryGoalIsReduced()
        {
            Goalset goals = new Goalset();
            IElement twice = new NullElement();
            IElement once = new NullElement();
            new CommandAddGoal(goals, twice).Execute();
            new CommandAddGoal(goals, twice).Execute();
            // The goal twice is added two times, so it needs two reductions.
            new CommandAddGoal(goals, once, false).Execute();

            // An element that is not a goal changes nothing.
            goals.Reduce(new NullElement());
            goals.Reduce(twice);
            goals.Reduce(once);
            goals.Reduce(once);
            // Still not won because one copy of twice remains; reducing once a second time does
            // not block the win.
            Assert.False(goals.CheckWinning());

            goals.Reduce(twice);
            Assert.True(goals.CheckWinning());
        }

        [Fact]
        public void CommandRemoveElementRemovesItsElementAfterSetup()
        {
            IElement kept = new NullElement();
            IElement removed = new WinningToken();
            List<IElement> placed = new List<IElement> { kept, removed };
            CommandRemoveElement command = new CommandRemoveElement();

            // This call only records the list and element; the list keeps both items.
            command.Execute(placed, removed);
            Assert.Equal(2, placed.Count);

            // The removal happens when a catalyst with no preconditions runs the command.
            new Catalyst(new List<IElement>(), command).Execute(new List<IElement>());
            Assert.Equal(new List<IElement> { kept }, placed);
        }
    }
}
