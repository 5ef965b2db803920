/*
 * Represents an angle stored only in radians. Because the constructor is private, instances come
 * from the degree or radian factories. The class also offers fixed quarter-turn constants,
 * addition and subtraction, and equality within a tolerance.
 */
using System;

namespace Geometries
{
    public class Angle
    {
        #region Unità di misura
        public double Radians { get; private set; }

        private Angle(double radians) { this.Radians = radians; }

        /// <summary>
        /// Converts with π/180, so 90 degrees becomes about 1.5708 radians.
        /// </summary>
        public static Angle FromDegrees(double degrees) { return new Angle(Math.PI * degrees / 180); }
        public static Angle FromRadians(double radians) { return new Angle(radians); }
        #endregion
        #region Constanti
        /// <summary>
        /// Each constant builds a new instance on every call, so callers never share one object.
        /// </summary>
        public static Angle Zero() { return FromDegrees(0); }
        public static Angle Right() { return FromDegrees(90); }
        public static Angle Plane() { return FromDegrees(180); }
        public static Angle ThreeRights() { return FromDegrees(270); }
        #endregion

        public static Angle operator +(Angle a, Angle b) { return FromRadians(a.Radians + b.Radians); }
        public static Angle operator -(Angle a, Angle b) { return FromRadians(a.Radians - b.Radians); }

        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;
            else  if(obj.GetType() != typeof(Angle))
                return false;

            Angle another = obj as Angle;

            // Two angles are equal when they differ by less than 0.001 radians. No wrapping is
            // applied, so 0 and 2π compare unequal.
            if (Math.Abs(Radians - another.Radians) < 0.001)
                return true;

            return false;
        }

        public override int GetHashCode()
        {
            // Scales by 100000 and rounds to the nearest integer, so π/2 gives about 157080.
            // Convert.ToInt32 throws OverflowException once the scaled value leaves the int range.
            return Convert.ToInt32((Radians * (100000)));
        }

        public static bool operator ==(Angle a, Angle b) { return (a.Equals(b)); }
        public static bool operator !=(Angle a, Angle b) { return (a.Equals(b) == false); }
    }
}
