/*
 * Checks the geometry library with small numbers that can be worked by hand: points, curves,
 * polygons and their booleans, planes, matrices, angles and rounding. It then checks the text,
 * XML, property-grid and registry forms of the values and a few parsing helpers. Each test builds
 * its own values; the digit setting changes only inside a using block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AcadLibCs3d;
using Microsoft.Win32;
using Xunit;

namespace Tests.Lib
{
    public class Lib3dTests
    {
        static Point2d P(double x, double y) => new Point2d(x, y);
        /// <summary>
        /// Corners go counterclockwise from (x, y), which is why the square below reports isCCW.
        /// </summary>
        static Polygon2d Square(double x, double y, double s) => new Polygon2d(new List<Point2d> { P(x, y), P(x + s, y), P(x + s, y + s), P(x, y + s) });

        [Fact]
        public void PointsAndVectors()
        {
            // A quarter turn of (1,0,0) about Z through the origin gives (0,1,0).
            var p = new Point3d(1, 0, 0).rotateBy(Math.PI / 2, Vector3d.kZAxis, Point3d.kOrigin);
            CommonUnitTest._Same3d(p, 0, 1, 0);
            Assert.Equal(5.0, new Point2d(0, 0).distanceTo(new Point2d(3, 4)), 6);
        }

        [Fact]
        public void Curves2d()
        {
            var pt = new Line2d(P(0, 0), P(10, 10)).GetInt(new Line2d(P(0, 10), P(10, 0)));
            CommonUnitTest._Same2d(pt, 5, 5);
            var poly = Square(0, 0, 4);
            Assert.Equal(16.0, poly.area, 6);
            Assert.True(poly.isCCW);
            Assert.True(poly.IsContain(P(1, 1)));
            Assert.False(poly.IsContain(P(5, 1)));
            // The ray along y = 3 from x = -10 meets the radius-5 circle at x = -4 and x = 4, both
            // ahead of its start, so there are two hits.
            Assert.Equal(2, new Circle2d(P(0, 0), 5).GetInt(new Ray2d(P(-10, 3), new Vector2d(1, 0))).Count);
            Assert.Equal(20.0, new LineSegs2d(new List<Point2d> { P(0, 0), P(10, 0), P(10, 10) }).length, 6);
            // The arguments give x from 0 to 4 and y from 0 to 3, so (4,3) is a corner and counts
            // as inside only when the border does.
            var extent = new Extent2d(0, 4, 0, 3);
            Assert.True(extent.IsContain(P(4, 3), BORDER_.BORDER_INCLUDE));
            Assert.False(extent.IsContain(P(4, 3), BORDER_.BORDER_EXCLUDE));
            // Parallel rays never cross, and GetInt throws instead of returning a point.
            Assert.Throws<ExceptionLibCs3d>(() => new Ray2d(P(0, 0), new Vector2d(1, 0)).GetInt(new Ray2d(P(0, 1), new Vector2d(1, 0))));
            var circle = new Circle2d(P(1, 1), 5);
            var scale = new Matrix2d();
            scale[0, 0] = scale[1, 1] = 2;
            // Scaling by 2 with an x shift of 3 moves the centre (1,1) to (2·1+3, 2·1) = (5,2) and
            // the radius from 5 to 10.
            scale[0, 2] = 3;
            circle.transformBy(scale);
            CommonUnitTest._Same2d(circle.center, 5, 2);
            Assert.Equal(10.0, circle.rad, 6);
        }

        [Fact]
        public void NonConvexPolygonContainsOnlyWhatLiesInside()
        {
            var l = new Polygon2d(new List<Point2d> { P(0, 0), P(10, 0), P(10, 2), P(2, 2), P(2, 10), P(0, 10) });
            // The square from (5,5) to (8,8) lies within the L's bounding box but in its notch, so
            // containment must follow the edges, not the extent.
            Assert.False(l.IsContain(Square(5, 5, 3)));
            Assert.True(l.IsContain(Square(0.5, 0.5, 1)));
        }

        [Fact]
        public void ReferencesCompareWithNull()
        {
            Extent1d e1 = null;
            Extent2d e2 = null;
            Quaternion q = null;
            // The == operators take null on either side, and Extent2d compares by its values
            // rather than by reference.
            Assert.True(e1 == null);
            Assert.True(e2 == null);
            Assert.True(q == null);
            Assert.True(new Extent1d() != null);
            Assert.True(new Extent2d() != null);
            Assert.False(new Quaternion() == null);
            Assert.True(new Extent2d(0, 4, 0, 3) == new Extent2d(0, 4, 0, 3));
        }

        [Fact]
        public void Curves3dAndPlanes()
        {
            Assert.Equal(3.0, new Plane(new Point3d(0, 0, 5), Vector3d.kZAxis).Distance(new Point3d(1, 1, 8)), 6);
            // The line from the origin along (1,0,1) reaches the plane z = 5 at t = 5, giving
            // (5,0,5).
            Assert.True(Common3d.GetIntPtPlaneAndXline(new Point3d(0, 0, 5), Vector3d.kZAxis, Point3d.kOrigin, new Vector3d(1, 0, 1), out Point3d ip));
            CommonUnitTest._Same3d(ip, 5, 0, 5);
        }

        [Fact]
        public void PolygonBooleanAndOffset()
        {
            var a = Square(0, 0, 10);
            var b = Square(5, 5, 10);
            // The squares overlap in a 5 by 5 corner, so union is 100 + 100 - 25 = 175,
            // intersection 25 and difference 75; results come back as polygon lists, hence the
            // sums.
            Assert.Equal(175.0, a.BooleanUnion(b).Sum(p => p.area), 3);
            Assert.Equal(25.0, a.BooleanIntersect(b).Sum(p => p.area), 3);
            Assert.Equal(75.0, a.BooleanSubtract(b).Sum(p => p.area), 3);
            Assert.Equal(Math.Pow(10 + Math.Sqrt(2), 2), Math.Abs(a.GetOffset(1).area), 3); // radial: each corner moves 1 away from the centre
        }

        [Fact]
        public void PolygonOfTwoPointsThrowsWithItsMessage()
        {
            var ex = Assert.ThrowsAny<Exception>(() => new Polygon2d(new List<Point2d> { P(0, 0), P(1, 0) }));
            Assert.Contains("3 or more", ex.Message);
        }

        [Fact]
        public void MatricesAndRotations()
        {
            CommonUnitTest._Same3d(new Quaternion(new UnitVector3d(0, 0, 1), Math.PI / 2).rotate(new Point3d(1, 0, 0)), 0, 1, 0);
            // Inverting a translation by (1,2,3) moves the origin to (-1,-2,-3).
            var inv = Common3d.CreateTranslateMatrix3D(1, 2, 3).inverse();
            inv.getCoordSystem(out Point3d o, out _, out _, out _);
            CommonUnitTest._Same3d(o, -1, -2, -3);
        }

        [Fact]
        public void AnglesAndNearestSegment()
        {
            // The angle from X to -Y about Z is 3π/2 by default, -π/2 in the signed range and π/2
            // when limited to 0..π.
            Assert.Equal(3 * Math.PI / 2, Common3d.GetAngle(Vector3d.kZAxis, Vector3d.kXAxis, new Vector3d(0, -1, 0)), 6);
            Assert.Equal(-Math.PI / 2, Common3d.GetAngle(Vector3d.kZAxis, Vector3d.kXAxis, new Vector3d(0, -1, 0), ANGLERANGE.MINUSPI_TO_PI), 6);
            Assert.Equal(Math.PI / 2, Common3d.GetAngle(Vector3d.kZAxis, Vector3d.kXAxis, new Vector3d(0, -1, 0), ANGLERANGE.kZeroToPi), 6);
            Assert.Equal(Common3d.emQuadrant.emQuadrantSecond, Common3d.GetQuadrant(new Vector2d(-1, 1)));
            var pts = new List<Point3d> { new Point3d(0, 0, 0), new Point3d(10, 0, 0), new Point3d(10, 10, 0) };
            // Segments count from 0: (5,1) is 1 from the first segment, while (9,5) is 5 from the
            // first and 1 from the second.
            Assert.Equal(0, Common3d.GetNearestSegment(pts, new Point3d(5, 1, 0)));
            Assert.Equal(1, Common3d.GetNearestSegment(pts, new Point3d(9, 5, 0)));
        }

        [Fact]
        public void RoundsAtNegativeDigitsAndMidpointsAwayFromZero()
        {
            // Digits of -2 round to hundreds and -1 to tens; midpoints go away from zero, so 1250
            // gives 1300 and 2.5 gives 3, unlike Math.Round's default, which gives 2 for 2.5.
            Assert.Equal(1200.0, Common3d.round(1234.5, -2));
            Assert.Equal(1300.0, Common3d.round(1250, -2));
            Assert.Equal(-1300.0, Common3d.round(-1250, -2));
            Assert.Equal(40.0, Common3d.round(37.5, -1));
            Assert.Equal(3.0, Common3d.round(2.5));
            Assert.Equal(-3.0, Common3d.round(-2.5));
        }

        [Fact]
        public void AntiparallelOnlyForOppositeVectors()
        {
            // Length does not matter, since (-2,0,0) still counts as opposite to X, but the same
            // direction does not count as antiparallel.
            Assert.True(Common3d.antiparallel(Vector3d.kXAxis, new Vector3d(-2, 0, 0)));
            Assert.False(Common3d.antiparallel(Vector3d.kXAxis, Vector3d.kYAxis));
            Assert.False(Common3d.antiparallel(Vector3d.kXAxis, Vector3d.kXAxis));
            Assert.True(UnitVector2d.kXAxis.antiparallel(new UnitVector2d(-1, 0)));
            Assert.False(UnitVector2d.kXAxis.antiparallel(UnitVector2d.kYAxis));
            Assert.True(UnitVector3d.kXAxis.antiparallel(new UnitVector3d(-1, 0, 0)));
            Assert.False(UnitVector3d.kXAxis.antiparallel(UnitVector3d.kYAxis));
            var ray2d = new Ray2d(new Point2d(0, 0), new Point2d(1, 0));
            // A ray built from two points runs from the first to the second, so (5,5) to (3,5)
            // runs along -X, opposite the first ray, though the two lie on different lines.
            Assert.True(ray2d.antiparallel(new Ray2d(new Point2d(5, 5), new Point2d(3, 5))));
            Assert.False(ray2d.antiparallel(new Ray2d(new Point2d(0, 0), new Point2d(0, 1))));
            var ray3d = new Ray3d(new Point3d(0, 0, 0), new Point3d(0, 0, 1));
            Assert.True(ray3d.antiparallel(new Ray3d(new Point3d(1, 1, 1), new Point3d(1, 1, 0))));
            Assert.False(ray3d.antiparallel(new Ray3d(new Point3d(0, 0, 0), new Point3d(1, 0, 0))));
        }

        [Fact]
        public void ToleranceSettingsAreScoped()
        {
            // The digit count holds only inside the using block; disposing it brings back six
            // decimals.
            using (new LibCs3dConfigRestoreDecimalDigits(2))
                Assert.Equal("1.00,2.00,3.00", new Point3d(1, 2, 3).ToString());
            Assert.Equal("1.000000,2.000000,3.000000", new Point3d(1, 2, 3).ToString());
        }

        [Fact]
        public void TextAndXmlOfGeometry()
        {
            var line = new Line3d(new Point3d(1, 2, 3), new Point3d(4, 5, 6));
            var back = Line3d.parse(line.ToString());
            CommonUnitTest._Same3d(back.start, line.start);
            CommonUnitTest._Same3d(back.end, line.end);
            // A line from (1,2,3) to (4,5,6) has length √27 ≈ 5.196.
            Assert.Equal(5.196, Line3d.parse("Start=(1,2,3), End=(4,5,6)").length, 3);
            Assert.Equal("<Point3d xyz=\"1.000000,2.000000,3.000000\" />", new Point3d(1, 2, 3).getXElemnt().ToString());
        }

        [Fact]
        public void SortLinesUsesStartZ()
        {
            var high = new Line3d(new Point3d(0, 0, 9), new Point3d(1, 0, 0));
            var low = new Line3d(new Point3d(0, 0, 1), new Point3d(1, 0, 0));
            // With false, the line whose start has the lower z comes first.
            var sorted = Line3d._SORT_LINES(new List<Line3d> { high, low }, false);
            Assert.Equal(1.0, sorted[0].start.z, 6);
        }

        public class Ordered
        {
            [PropertyOrder(2)] public int A { get; set; }
            [PropertyOrder(1)] public int B { get; set; }
        }

        [Fact]
        public void PropertyGridConvertersAndOrder()
        {
            var pt = (Point3d)TypeDescriptor.GetConverter(typeof(Point3d)).ConvertFrom("1,2,3");
            CommonUnitTest._Same3d(pt, 1, 2, 3);
            var props = new PropertySorter().GetProperties(null, new Ordered(), null);
            // PropertyOrder, not declaration order, decides the order, so B (1) comes before A
            // (2).
            Assert.Equal("B", props[0].Name);
        }

        public class RegSettings : UTILProperties
        {
            public int IntVal { get; set; }
            public Point3d Pt { get; set; }
            public List<double> Reals { get; set; } = new List<double>();
            public List<uint> UInts { get; set; } = new List<uint>();
            protected override RegistryKey UTILProperties_GetRegKey() => Registry.CurrentUser.CreateSubKey(@"Software\AcadCliTests\RegSettings");
        }

        [Fact]
        public void SettingsRoundTripThroughRegistry()
        {
            // Lists of doubles and of uints make the trip to the registry and back with their
            // values and order.
            new RegSettings { IntVal = 9, Pt = new Point3d(4, 5, 6), Reals = new List<double> { 7, 8 }, UInts = new List<uint> { 10, 20 } }.WriteReg();
            var read = new RegSettings();
            read.ReadReg();
            Assert.Equal(9, read.IntVal);
            CommonUnitTest._Same3d(read.Pt, 4, 5, 6);
            Assert.Equal(new List<double> { 7, 8 }, read.Reals);
            Assert.Equal(new List<uint> { 10, 20 }, read.UInts);
        }

        public class Node
        {
            public string Name { get; set; } = "n";
            public Node Next { get; set; }
        }

        [Fact]
        public void SettingsToXmlKeepsStructTextAndStopsAtBackReferences()
        {
            using (var grid = new System.Windows.Forms.PropertyGrid())
            {
                var xml = UTILProperties.GetTypeFields("S", new RegSettings { IntVal = 9, Pt = new Point3d(4, 5, 6), Grid = grid });
                // A Point3d is written as one element holding its text form, not split into
                // fields, and the Grid control is left out.
                Assert.Equal("4.000000,5.000000,6.000000", Assert.Single(xml.Elements("Pt")).Attribute("value").Value);
                Assert.Equal("9", xml.Element("IntVal").Attribute("value").Value);
                Assert.Null(xml.Element("Grid"));
            }
            var node = new Node();
            node.Next = new Node { Name = "m", Next = node };
            var nodeXml = UTILProperties.GetTypeFields("N", node);
            Assert.Equal("m", nodeXml.Element("Next").Element("Name").Attribute("value").Value);
            // The walk stops at the reference back to the root node, so the inner Next is not
            // written.
            Assert.Null(nodeXml.Element("Next").Element("Next"));
        }

        [Fact]
        public void CollectionAndParsingHelpers()
        {
            Assert.Equal(new List<int> { 1, 1, 2, 3 }, Common._SORT(new List<int> { 3, 1, 2, 1 }));
            Assert.False(Common.ParseBool("no"));
            // "ff" reads as hexadecimal 255, while "10" reads as decimal 10.
            Assert.Equal(255u, Common.ParseUInt("ff"));
            Assert.Equal(10u, Common.ParseUInt("10"));
            Assert.Equal(new List<uint> { 10, 20 }, Common.toListUInt("10,20"));
        }

        [Fact]
        public void AssertThrows()
        {
            // A false condition throws ExceptionAssert carrying the message; a true one returns
            // without effect.
            var ex = Assert.Throws<ExceptionAssert>(() => Diagnostics._ASSERT(false, "boom"));
            Assert.Contains("boom", ex.Message);
            Diagnostics._ASSERT(true);
        }
    }
}
