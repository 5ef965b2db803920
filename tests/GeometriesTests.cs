/*
 * Checks Angle's unit conversion, its tolerant equality and its arithmetic, and Punto's rounding,
 * its one-unit equality and its distance.
 */
using System;
using Geometries;
using Xunit;

namespace Tests
{
    public class GeometriesTests
    {
        [Fact]
        public void AngleConvertsComparesWithinToleranceAndAdds()
        {
            Assert.Equal(Math.PI / 2, Angle.FromDegrees(90).Radians, 10);

            // The tolerance lies between 0.0009 and 0.002 radians.
            Assert.True(Angle.Right() == Angle.FromRadians(Math.PI / 2 + 0.0009));
            Assert.True(Angle.Right() != Angle.FromRadians(Math.PI / 2 + 0.002));
            // Comparing with a raw double is never equal.
            Assert.False(Angle.Right().Equals(Math.PI / 2));

            Assert.True(Angle.Right() + Angle.Right() == Angle.Plane());
            Assert.True(Angle.ThreeRights() - Angle.Right() == Angle.Plane());
        }

        [Fact]
        public void PuntoRoundsComparesWithinOneUnitAndMeasures()
        {
            // 2.5 becomes 2 and 3.6 becomes 4, so halves go to the even neighbour.
            Punto rounded = new Punto(2.5, 3.6);
            Assert.Equal(2, rounded.X);
            Assert.Equal(4, rounded.Y);

            // Points within one unit on each axis compare equal.
            Assert.True(new Punto(0, 0) == new Punto(1, -1));
            Assert.True(new Punto(0, 0) != new Punto(0, 2));
            Assert.False(new Punto(0, 0) == null);

            // The point rounds to (3, 4), giving a 3-4-5 triangle; unrounded, the distance would
            // be about 5.57.
            Assert.Equal(5, new Punto(0, 0).DistanceFrom(new Punto(3.4, 4.4)));
        }
    }
}
