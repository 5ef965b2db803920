/*
 * Each drawable shape draws itself and lists the points where it crosses another element.
 */
using System.Collections.Generic;

namespace Geometries
{
    public enum ElementAppearance { SOLUTION, PAPER, TEMPORARY, Principal = PAPER, Help = TEMPORARY }
    public interface IElement
    {
        void Draw();

        List<Punto> IntersectsWith(IElement geometry);
    }
}
