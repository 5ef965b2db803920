/*
 * Serializable data holder for one level: name, title, tools, catalyst triggers, and element lists
 * for solutions, initial state and steps.
 */
using Catalysts;
using System;
using System.Collections.Generic;
using Tools;

namespace SaveAndRestore
{
    [Serializable]
    public class Level
    {
        public string name = string.Empty,
            title = string.Empty;
        /// <summary>
        /// Lists start empty rather than null, so a newly constructed level accepts Add calls
        /// directly.
        /// </summary>
        public List<Tool> tools = new List<Tool>();
        public List<Geometries.IElement> solutions = new List<Geometries.IElement>();
        public List<Geometries.IElement> initials = new List<Geometries.IElement>();
        public List<Geometries.IElement> steps = new List<Geometries.IElement>();
        public List<Catalyst> triggers = new List<Catalyst>();
    }
}
