/*
 * Turns a cellular beam's DSTV data into cell and beam measurements. The cell radius is the
 * largest arc radius found on web inner contours, and the tee heights are parsed from the profile
 * name. Cell centres come from inner contours that reduce to one round arc or to a two-arc,
 * four-edge slot. Pitch and first-cell distance come from the centres sorted by X, and the offset
 * is the first centre's height above the bottom tee. CellProperties and BeamProperties carry these
 * values to callers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TALLENEX.Applications.Cam.Geometry;
using TALLENEX.Applications.StruWalker.Controls.Welding;
using TALLENEX.Applications.StruWalker.Core.LayoutMarking;
using AC.DSTV;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Graphics3D;
using TALLENEX.Shared.Utility;

namespace TALLENEX.Applications.StruWalker.Controls.Cell_Beam
{
	public enum CellType
	{
		Full,
		Left,
		Right,
		Bottom,
		Top
	}

	public class CellBeamExtractor
	{
		/// <summary>
		/// Tolerance for radius matching and for the uniform pitch and height checks.
		/// </summary>
		private const double TOLD1 = 0.1;
		public DstvData dstvData { get; set; }

		public CellBeamExtractor(DstvData data)
		{
			dstvData = data;
		}

		/// <summary>
		/// This extracts the parameters for the Beam (not the Infills)
		/// </summary>
		public bool GetParameters(out CellProperties cellProps, out BeamProperties beamProps)
		{
			var infills = true;

			var webInternalCircles = dstvData.InternalContours.Where(x => x.Face == Face.Web).ToList();

			cellProps.cellRadius = GetMaxRadius(webInternalCircles);

			GetBasicParameters(dstvData.Header.ProfileName, out beamProps);

			var testCells = ExtractCells(webInternalCircles, cellProps.cellRadius);
			testCells = testCells.OrderBy(x => x.Centre.X).ToList();
			if (testCells.Count < 2)
			{
				cellProps.distanceToFirstCell = 0;
				cellProps.pitch = 0;
				cellProps.offset = 0;
				return false;
			}
			cellProps.distanceToFirstCell = testCells[0].Centre.X;
			cellProps.pitch = testCells[1].Centre.X - testCells[0].Centre.X;
			for (int i = 2; i < testCells.Count; i++)
			{
				var pitch = testCells[i].Centre.X - testCells[i - 1].Centre.X;
				if (Math.Abs(pitch - cellProps.pitch) > TOLD1)
				{
					//this isn't a uniform cell beam
					infills = false;
				}
			}

			cellProps.offset = testCells[0].Centre.Y - (beamProps.bottomTeeHeight);
			for (int i = 1; i < testCells.Count; i++)
			{
				if (Math.Abs(testCells[i].Centre.Y - beamProps.bottomTeeHeight - cellProps.offset) > TOLD1)
				{
					infills = false;
				}
			}

			return infills;
		}

		/// <summary>
		/// Takes the pitch as the smallest gap between neighbouring centres, so a place with no
		/// cell does not enlarge it: centres 100, 500, 1300 give 400. With one or no cell the pitch
		/// stays Double.MaxValue. The method returns false when there are no cells or when the
		/// centres are not at a common height.
		/// </summary>
		public bool GetParametersNoInfills(out CellProperties cellProps, out BeamProperties beamProps)
		{
			bool noProblemsWithInfills = true;

			var webInternalCircles = dstvData.InternalContours.Where(x => x.Face == Face.Web).ToList();

			cellProps.cellRadius = GetMaxRadius(webInternalCircles);

			GetBasicParameters(dstvData.Header.ProfileName, out beamProps);

			var testCells = GetOrderedCells(cellProps.cellRadius, webInternalCircles);
			//lets get the min pitch:
			var pitch = Double.MaxValue;
			for (int i = 1; i < testCells.Count; i++)
			{
				if (testCells[i].Centre.X - testCells[i - 1].Centre.X < pitch)
					pitch = testCells[i].Centre.X - testCells[i - 1].Centre.X;
			}
			if (testCells.Count == 0)
			{
				cellProps.distanceToFirstCell = 0;
				cellProps.pitch = pitch;
				cellProps.offset = 0;
				return false;
			}
			cellProps.distanceToFirstCell = testCells[0].Centre.X;
			cellProps.pitch = pitch;
			
			cellProps.offset = testCells[0].Centre.Y - (beamProps.bottomTeeHeight);
			for (int i = 1; i < testCells.Count; i++)
			{
				if (Math.Abs(testCells[i].Centre.Y - beamProps.bottomTeeHeight - cellProps.offset) > TOLD1)
				{
					noProblemsWithInfills = false;
				}
			}
			return noProblemsWithInfills;
		}

		/// <summary>
		/// Lengths along the beam in DSTV units; offset is the height of the cell centres above the
		/// bottom tee.
		/// </summary>
		public struct CellProperties
		{
			public double cellRadius;
			public double offset;
			public double distanceToFirstCell;
			public double pitch;
		}

		public struct BeamProperties
		{
			public double overallHeight;
			public double topTeeHeight;
			public double bottomTeeHeight;
		}

		/// <summary>
		/// Cells are sorted by centre X, ascending.
		/// </summary>
		public List<Cell> GetOrderedCells(double radius, List<DstvContour> ikContour)
		{
			var testCells = ExtractCells(ikContour, radius);
			testCells = testCells.OrderBy(x => x.Centre.X).ToList();
			return testCells;
		}

		/// <summary>
		/// Ignores the sign of each radius and returns 0 when there are no points.
		/// </summary>
		private static double GetMaxRadius(List<DstvContour> ikContour)
		{
			double radius = 0;
			foreach (var currentInnerContour in ikContour)
			{
				foreach (var currentIkPoint in currentInnerContour.ContourPoints)
				{
					if (Math.Abs(currentIkPoint.Radius) > radius)
					{
						radius = Math.Abs(currentIkPoint.Radius);
					}
				}
			}
			return radius;
		}

		private bool GetBasicParameters(string profileName, out BeamProperties beamProps)
		{
			var success = false;

			var westokSection = profileName.Replace("WESTOK", "");

			char[] delimiterChars = {'-','*'};

			var parameters = westokSection.Split(delimiterChars).Select(s => Convert.ToDouble(s, CultureInfo.InvariantCulture)).ToList();

			beamProps.overallHeight = 0;
			beamProps.bottomTeeHeight = 0;
			beamProps.topTeeHeight = 0;

			if (parameters.Count == 8)
			{
				beamProps.overallHeight = parameters[0];
				beamProps.bottomTeeHeight = parameters[4];
				beamProps.topTeeHeight = beamProps.overallHeight - beamProps.bottomTeeHeight;
				success = true;
			}

			return success;
		}

		/// <summary>
		/// Redundant arcs are merged first. A loop of one arc within 0.1 of maxRadius becomes a
		/// round cell, and a four-edge loop with two arcs becomes two cells at its arc centres
		/// without a radius check. Every cell gets maxRadius.
		/// </summary>
		private List<Cell> ExtractCells(List<DstvContour> ikContour, double maxRadius)
		{
			var cells = new List<Cell>();
			for (int i = 0; i < ikContour.Count; i++)
			{
				var additionalInnerCutOut = ikContour[i];
				var loop = additionalInnerCutOut.CreateDstvLoop();
				DstvPlateOrientation.RemoveRedundantArcs(loop);
				var arcList =
					loop.Edges.Where(edge => edge.GetType() == typeof (ArcEdge2D)).Cast<ArcEdge2D>().ToList();
				if (arcList.Count == 1 && loop.Edges.Count==1)
				{
					if (Math.Abs(arcList[0].Radius - maxRadius) < TOLD1)
					{
						var centre = new Vector2(arcList[0].Centre);
						var cell = new Cell(centre, maxRadius);
						cells.Add(cell);
					}
				}
				if (arcList.Count == 2 && loop.Edges.Count == 4)
				{
					var leftCell = new Cell(arcList[0].Centre, maxRadius);
					cells.Add(leftCell);
					var rightCell = new Cell(arcList[1].Centre, maxRadius);
					cells.Add(rightCell);
				}
			}
			return cells;
		}

		/// <summary>
		/// Uses the same two-arc, four-edge test as ExtractCells and records the X of the first arc
		/// centre in edge order.
		/// </summary>
		public List<double> LongCellsStartPosition(List<DstvContour> ikContour, double maxRadius)
		{
			var longCells = new List<double>();
			for (int i = 0; i < ikContour.Count; i++)
			{
				var additionalInnerCutOut = ikContour[i];
				var loop = additionalInnerCutOut.CreateDstvLoop();
				DstvPlateOrientation.RemoveRedundantArcs(loop);
				var arcList =
					loop.Edges.Where(edge => edge.GetType() == typeof (ArcEdge2D)).Cast<ArcEdge2D>().ToList();
				if (arcList.Count == 2 && loop.Edges.Count == 4 ) 
				{
					longCells.Add(arcList[0].Centre.X);
				}
			}
			return longCells;
		}

		/// <summary>
		/// Exactly three points with a radius below -0.1 mark a long cell, whose centre is point 0
		/// moved right by its radius: (200, 300) with radius -150 gives (350, 300). Otherwise the
		/// result is a default definition with IsALongCell false.
		/// </summary>
		public CellDefinition ExtractElonglatedCells(DstvContour currentInnerContour)
		{
			var result = new CellDefinition();
			var numberOfNegativeRadius = currentInnerContour.ContourPoints.Count(x => x.Radius < -0.1);
			if (numberOfNegativeRadius == 3)
			{
				var negativeRadiusIndex = 0;
				var startPoint = currentInnerContour.ContourPoints[negativeRadiusIndex];
				var currentRadius = Math.Abs(startPoint.Radius);
				var centre = new Vector2(startPoint.X + currentRadius, startPoint.Y);
				result = new CellDefinition
				{
					IsALongCell = true,
					XCentre = centre.X,
					YCentre = centre.Y,
				};
			}
			return result;
		}

		/// <summary>
		/// Needs at least three points, with the first and third within 0.001 of each other and the
		/// first two one diameter apart. Example: (100,200), (400,200), (100,200) with radius 150
		/// gives centre (250,200); otherwise null is returned.
		/// </summary>
		private static Cell ExtractCellForCircularCell(DstvContour currentInnerContour)
		{
			var locationAndRadius0 = currentInnerContour.ContourPoints[0];
			var locationAndRadius1 = currentInnerContour.ContourPoints[1];
			var locationAndRadius2 = currentInnerContour.ContourPoints[2];
			if (Math.Abs(locationAndRadius0.X - locationAndRadius2.X) > 0.001 ||
			    Math.Abs(locationAndRadius0.Y - locationAndRadius2.Y) > 0.001) return null;
			var deltaX = locationAndRadius1.X - locationAndRadius0.X;
			var deltaY = locationAndRadius1.Y - locationAndRadius0.Y;
			var deltaVector = new Vector2(deltaX, deltaY);
			var halfChordLength = 0.5*deltaVector.Length();
			var radius = Math.Abs(locationAndRadius0.Radius);
			if (Math.Abs(halfChordLength - radius) > 0.001) return null;
			var centreX = (locationAndRadius0.X + (0.5)*(locationAndRadius1.X - locationAndRadius0.X));
			var centreY = (locationAndRadius0.Y + (0.5)*(locationAndRadius1.Y - locationAndRadius0.Y));
			var centre = new Vector2(centreX, centreY);
			var cell = new Cell(centre, radius);
			return cell;
		}
	}

	/// <summary>
	/// CellType is left at its default, Full, unless set by a caller.
	/// </summary>
	public class CellDefinition
	{
		public bool IsALongCell { get; set; }
		public double XCentre { get; set; }
		public double YCentre { get; set; }
		public CellType CellType { get; set; }

		public CellDefinition()
		{ }

	}
}
