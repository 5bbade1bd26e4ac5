/*
 * Checks Matrix3 and Matrix4 composition, inversion and decomposition, and ZYX Euler angles. It
 * also covers CoordinateSystem mapping, rotation between two vectors, the cross and dot operators,
 * polygon normals and winding, circle–line intersection and Box expansion. AssertNear is shared
 * with the other geometry test classes.
 */
using System;
using System.Collections.Generic;
using TALLENEX.Shared.Geometry;
using Xunit;

namespace TALLENEX.Tests.Geometry
{
    public class GeometryMathsTests
    {
        /// <summary>
        /// Compares whole vectors by Euclidean distance rather than per component; the message
        /// shows both values.
        /// </summary>
        internal static void AssertNear(Vector3 expected, Vector3 actual, double tolerance = 1e-9)
        {
            Assert.True(expected.DistanceToPoint(actual) < tolerance, "expected " + expected + " but was " + actual);
        }

        [Fact]
        public void ComposedMatrixMapsPointsAndItsInverseUndoesIt()
        {
            Matrix3 rotation = Matrix3.ZRotation(Math.PI / 2);
            Matrix4 matrix = Matrix4.ComposeMatrix(rotation, new Vector3(2, 3, 4), new Vector3(10, 20, 30));
            // Scale (1,1,1) -> (2,3,4), rotate a quarter turn about Z -> (-3,2,4), translate -> (7,22,34).
            AssertNear(new Vector3(7, 22, 34), matrix * new Vector3(1, 1, 1));
            // Applying the translation and then the matrix to a point equals applying their
            // product to it.
            AssertNear(matrix * (Matrix4.TranslationMatrix(Vector3.XAxis) * Vector3.Zero), (matrix * Matrix4.TranslationMatrix(Vector3.XAxis)) * Vector3.Zero);

            Matrix4 inverse;
            Assert.True(matrix.GetInverseAffine(out inverse));
            AssertNear(new Vector3(1, 1, 1), inverse * new Vector3(7, 22, 34));
            // Zero scale collapses space, so there is no inverse and the call returns false.
            Assert.False(Matrix4.ScaleMatrix(0).GetInverseAffine(out inverse));

            Matrix3 rotationBack;
            Vector3 translation, scale;
            // The first two rotation columns are compared.
            matrix.DecomposeMatrix(out rotationBack, out translation, out scale);
            AssertNear(new Vector3(2, 3, 4), scale);
            AssertNear(new Vector3(10, 20, 30), translation);
            AssertNear(rotation.Column1, rotationBack.Column1);
            AssertNear(rotation.Column2, rotationBack.Column2);

            // A half turn about the vertical axis through (5,0,0) sends the origin to 2 · 5 − 0 =
            // 10 along X.
            Matrix4 aboutAxis = Matrix4.RotationAboutAxis(new Vector3(5, 0, 0), Vector3.ZAxis, Math.PI);
            AssertNear(new Vector3(10, 0, 0), aboutAxis * Vector3.Zero);
        }

        [Fact]
        public void EulerAnglesZyxRoundTrip()
        {
            // Away from y = ±π/2, the angles read back are the ones put in.
            Matrix3 matrix = Matrix3.EulerAnglesZYX(0.3, -0.4, 1.1);
            double z, y, x;
            matrix.GetEulerAnglesZYX(out z, out y, out x);
            Assert.Equal(0.3, z, 9);
            Assert.Equal(-0.4, y, 9);
            Assert.Equal(1.1, x, 9);
            // Z then Y then X: the rotation about X acts first.
            AssertNear(Matrix3.ZRotation(0.3) * (Matrix3.YRotation(-0.4) * (Matrix3.XRotation(1.1) * Vector3.YAxis)), matrix * Vector3.YAxis);

            // At y = π/2 the Z and X rotations act about the same axis. The test therefore
            // compares what the rebuilt matrix does to YAxis, not the angles themselves.
            Matrix3.EulerAnglesZYX(0, Math.PI / 2, 0.5).GetEulerAnglesZYX(out z, out y, out x);
            AssertNear(Matrix3.EulerAnglesZYX(0, Math.PI / 2, 0.5) * Vector3.YAxis, Matrix3.EulerAnglesZYX(z, y, x) * Vector3.YAxis);

            Matrix3 inverse;
            Assert.True(matrix.GetInverse(out inverse));
            AssertNear(new Vector3(1, 2, 3), inverse * (matrix * new Vector3(1, 2, 3)));
        }

        [Fact]
        public void CoordinateSystemTurnsLocalIntoGlobal()
        {
            // Local (1,2,3) maps to 1 · Y + 2 · (−X) + 3 · Z = (−2,1,3). Adding the origin
            // (100,0,0) gives (98,1,3). A vector ignores the origin; the default system maps
            // points to themselves.
            var system = new CoordinateSystem(Vector3.YAxis, -Vector3.XAxis, Vector3.ZAxis, new Vector3(100, 0, 0));
            AssertNear(new Vector3(98, 1, 3), system.PositionLocalToGlobal(new Vector3(1, 2, 3)));
            AssertNear(new Vector3(-2, 1, 3), system.VectorLocalToGlobal(new Vector3(1, 2, 3)));
            AssertNear(new Vector3(98, 1, 3), (Matrix4)system * new Vector3(1, 2, 3));
            AssertNear(new Vector3(1, 2, 3), new CoordinateSystem().PositionLocalToGlobal(new Vector3(1, 2, 3)));
        }

        [Fact]
        public void GetRotationToTurnsOneVectorOntoAnother()
        {
            Vector3 target = new Vector3(1, 2, 2);
            // The target (1,2,2) has length 3, so the rotated unit Z must equal target / 3.
            Quaternion rotation = Vector3.ZAxis.GetRotationTo(target);
            AssertNear(target / 3, rotation * Vector3.ZAxis);
            AssertNear(target / 3, rotation.GetRotationMatrix() * Vector3.ZAxis);
            // Opposite vectors still give a rotation that turns Z onto −Z.
            AssertNear(-Vector3.ZAxis, Vector3.ZAxis.GetRotationTo(-Vector3.ZAxis) * Vector3.ZAxis);
            // `*` between vectors is the cross product, and `%` is the dot product: 4 + 10 + 18 =
            // 32.
            Assert.Equal(new Vector3(0, 0, 1), Vector3.XAxis * Vector3.YAxis);
            Assert.Equal(32, new Vector3(1, 2, 3) % new Vector3(4, 5, 6));
        }

        [Fact]
        public void NormalAndWindingOfASquareInBothOrders()
        {
            // Anticlockwise seen from above gives normal +Z; the z = 5 offset does not change it.
            var square = new List<Vector3> { new Vector3(0, 0, 5), new Vector3(2, 0, 5), new Vector3(2, 2, 5), new Vector3(0, 2, 5) };
            AssertNear(Vector3.ZAxis, Functions.CalculateNormal(square));
            square.Reverse();
            AssertNear(-Vector3.ZAxis, Functions.CalculateNormal(square));

            var flat = new[] { new Vector2(0, 0), new Vector2(2, 0), new Vector2(2, 2), new Vector2(0, 2) };
            // The extension form and the static form of IsClockwise are both used.
            Assert.False(flat.IsClockwise());
            Array.Reverse(flat);
            Assert.True(Functions.IsClockwise(flat));
        }

        [Fact]
        public void CircleMeetsALineInNoneOneOrTwoPoints()
        {
            // Each Line2 is given a point and a direction. The line x = 0 is 5 from the centre,
            // beyond the radius of 2.
            var circle = new Circle2(new Vector2(5, 3), 2);
            Assert.Empty(circle.IntersectionWith(new Line2(new Vector2(0, 0), new Vector2(0, 1))));
            // x = 7 just touches the circle, and a tangent gives one point, not two equal ones.
            Vector2[] touch = circle.IntersectionWith(new Line2(new Vector2(7, 0), new Vector2(0, 1)));
            Assert.Equal(new[] { new Vector2(7, 3) }, touch);
            // The direction (0,2) is not unit length. The points are expected in order along it,
            // (5,1) before (5,5).
            Vector2[] cut = circle.IntersectionWith(new Line2(new Vector2(5, 0), new Vector2(0, 2)));
            Assert.Equal(new[] { new Vector2(5, 1), new Vector2(5, 5) }, cut);
        }

        [Fact]
        public void BoxExpandsOverDefinedBoxesOnly()
        {
            // A default Box is undefined, and expanding by an undefined box leaves it undefined.
            var box = new Box();
            Assert.False(box.IsDefined);
            box.Expand(new Box());
            Assert.False(box.IsDefined);
            box.Expand(new Box(new Vector3(0, 0, 0), new Vector3(1, 2, 3)));
            box.Expand(new Box(new Vector3(-1, 1, 1), new Vector3(0, 5, 2)));
            Assert.True(box.IsDefined);
            Assert.Equal(new Vector3(-1, 0, 0), box.MinPoint);
            // The union runs from (−1,0,0) to (1,5,3), so its size is (2,5,3).
            Assert.Equal(new Vector3(2, 5, 3), box.Size);
        }
    }
}
