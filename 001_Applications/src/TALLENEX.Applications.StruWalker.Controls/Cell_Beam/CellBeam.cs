/*
 * Reads the DSTV CAM file of a cellular beam's main member, measures its cells with
 * CellBeamExtractor, and uses the results to write attributes or to edit the part data. A CellBeam
 * is built from an assembly, where AssemblyWelding finds the main part, or from a bare entity.
 * With a bare entity the assembly is null and every infill step is skipped. SetBimReviewAttributes
 * loads and measures the file on its own. TidyUpMainDstvFile takes cell and beam properties of the
 * kind Extractor returns, trims the web contour at both beam ends and, with an assembly, copies
 * infill holes into the data and stores the rewritten file. All steps share the main member and
 * the DstvTransformation built from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TALLENEX.Applications.Cam.Geometry;
using TALLENEX.Applications.StruWalker.Controls.Welding;
using TALLENEX.Applications.StruWalker.Core.LayoutMarking;
using AC.DSTV;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.Boolean2D;
using TALLENEX.Shared.StruCad;

namespace TALLENEX.Applications.StruWalker.Controls.Cell_Beam
{
	internal class CellBeam
	{
		/// <summary>
		/// Null when built from an entity; every infill-related step checks it first.
		/// </summary>
		public Assembly assembly { get; }
		/// <summary>
		/// Part whose CAM file is read and replaced; Extractor and SetBimReviewAttributes return
		/// early when it is null.
		/// </summary>
		private Entity mMainMember;
		private string mAssemblyMark = "";
		/// <summary>
		/// Built once from the main member and used to map infill secondary parts into the main
		/// part's DSTV coordinates.
		/// </summary>
		private readonly DstvTransformation _dstvTransformation;

		public CellBeam(Assembly currentAssembly)
		{
			assembly = currentAssembly;
			var assemblyWelding = new AssemblyWelding(assembly);
			mMainMember = assemblyWelding.GetMainPart(assembly);
			_dstvTransformation = new DstvTransformation(mMainMember);
		}

		public CellBeam(Entity entity)
		{
			assembly = null;
			mMainMember = entity;
			_dstvTransformation = new DstvTransformation(mMainMember);
		}

		/// <summary>
		/// Acts only when the main member has an ID attribute and a CAM file name that loads as
		/// DSTV data. The end trimming edits the data in memory, and the file is written back only
		/// through MoveHolesFromInfills, so without an assembly nothing is saved.
		/// </summary>
		public void TidyUpMainDstvFile(CellBeamExtractor.CellProperties cellProperties,
			CellBeamExtractor.BeamProperties beamProperties)
		{
			int id;
			if (mMainMember.GetAttribute("ID", out id))
			{
				var camFileName = mMainMember.GetCamFileName();
				if (!string.IsNullOrEmpty(camFileName))
				{
					var dstvMainPartData = DstvDataExtensions.GetDstvData(camFileName);

					if (dstvMainPartData == null) return;
					RemoveCutOutsAtEndsOfBeam(dstvMainPartData, cellProperties, beamProperties);
					if (assembly != null)
					{
						MoveHolesFromInfills(dstvMainPartData, cellProperties);
					}
				}
			}
		}

		/// <summary>
		/// Returns false only for a null main member or DSTV data that fails to load. It returns
		/// true even when there is no ID or CAM file name, and then both outputs keep their
		/// all-zero defaults.
		/// </summary>
		public bool Extractor(out CellBeamExtractor.CellProperties cellProperties,
			out CellBeamExtractor.BeamProperties beamProperties)
		{
			cellProperties = new CellBeamExtractor.CellProperties();
			beamProperties = new CellBeamExtractor.BeamProperties();
			if (mMainMember == null) return false;
			int id;
			if (mMainMember.GetAttribute("ID", out id))
			{
				var camFileName = mMainMember.GetCamFileName();
				if (!string.IsNullOrEmpty(camFileName))
				{
					var dstvMainPartData = DstvDataExtensions.GetDstvData(camFileName);

					if (dstvMainPartData == null) return false;
					var extractor = new CellBeamExtractor(dstvMainPartData);
					extractor.GetParametersNoInfills(out cellProperties, out beamProperties);
				}
			}

			return true;
		}

		/// <summary>
		/// Attribute definitions are registered on the parent model before any value is set, and
		/// each key is looked up first so repeated calls add no duplicates.
		/// </summary>
		public void SetBimReviewAttributes()
		{
			if (mMainMember == null) return;
			var parentModel = mMainMember.ParentModel;
			var attributeDefinition = parentModel.AttributeDefinitions.FirstOrDefault(x => x.Key == "Westok Infills");
			if (attributeDefinition == null)
			{
				parentModel.AddAttributeDefinition("Westok Infills", typeof (Dictionary<int, InfillType>));
			}

			attributeDefinition = parentModel.AttributeDefinitions.FirstOrDefault(x => x.Key == "Westok LongCells");
			if (attributeDefinition == null)
			{
				parentModel.AddAttributeDefinition("Westok LongCells", typeof (List<int>));
			}

			attributeDefinition = parentModel.AttributeDefinitions.FirstOrDefault(x => x.Key == "Westok Top Tee Height");
			if (attributeDefinition == null)
			{
				parentModel.AddAttributeDefinition("Westok Top Tee Height", typeof (float));
			}
			attributeDefinition = parentModel.AttributeDefinitions.FirstOrDefault(x => x.Key == "Westok Bottom Tee Height");
			if (attributeDefinition == null)
			{
				parentModel.AddAttributeDefinition("Westok Bottom Tee Height", typeof (float));
			}

			attributeDefinition = parentModel.AttributeDefinitions.FirstOrDefault(x => x.Key == "Westok Beam Valid");
			if (attributeDefinition == null)
			{
				parentModel.AddAttributeDefinition("Westok Beam Valid", typeof (bool));
			}

			int id;
			if (mMainMember.GetAttribute("ID", out id))
			{
				var camFileName = mMainMember.GetCamFileName();
				if (!string.IsNullOrEmpty(camFileName))
				{
					var dstvMainPartData = DstvDataExtensions.GetDstvData(camFileName);
					if (dstvMainPartData == null) return;
					var extractor = new CellBeamExtractor(dstvMainPartData);
					CellBeamExtractor.CellProperties cellProperties;
					CellBeamExtractor.BeamProperties beamProperties;
					extractor.GetParametersNoInfills(out cellProperties, out beamProperties);
					mMainMember.SetAttribute("Westok Height", (float) (beamProperties.overallHeight));
					// The extractor measures a radius, and the attribute stores the diameter.
					mMainMember.SetAttribute("Westok Cell Diameter", (float) (2.0*cellProperties.cellRadius));
					mMainMember.SetAttribute("Westok Cell Pitch", (float) (cellProperties.pitch));
					mMainMember.SetAttribute("Westok Cell Offset", (float) (cellProperties.offset));
					mMainMember.SetAttribute("Westok Top Tee Height", (float) (beamProperties.topTeeHeight));
					mMainMember.SetAttribute("Westok Bottom Tee Height", (float) (beamProperties.bottomTeeHeight));

					// The adjusted first-cell distance is stored and also passed on to the infill
					// numbering below.
					cellProperties.distanceToFirstCell = FirstCellAdjustment(cellProperties);

					mMainMember.SetAttribute("Westok Distance to First Cell",
						(float) (cellProperties.distanceToFirstCell));
					var orderedCells = extractor.GetOrderedCells(cellProperties.cellRadius,
						dstvMainPartData.InternalContours.ToList());
					var numberOfPitches = Math.Truncate(dstvMainPartData.Header.Length - cellProperties.distanceToFirstCell) /
					                                    cellProperties.pitch;
					var currentDistance = cellProperties.distanceToFirstCell;
					AddInfillAttributes(numberOfPitches, orderedCells, currentDistance, cellProperties, dstvMainPartData);

					AddLongCellAttributes(extractor, dstvMainPartData, cellProperties);
				}
			}
		}

		/// <summary>
		/// Long cells are inner contours that reduce to two arcs and four edges, and each is stored
		/// by its cell index along the beam.
		/// </summary>
		private void AddLongCellAttributes(CellBeamExtractor extractor, DstvData dstvMainPartData,
			CellBeamExtractor.CellProperties cellProperties)
		{
			var longCellsStartPosition = extractor.LongCellsStartPosition(dstvMainPartData.InternalContours.ToList(),
				cellProperties.cellRadius);
			var longCellIndexes = GetLongCellIndexes(longCellsStartPosition, cellProperties);
			mMainMember.SetAttribute("Westok LongCells", longCellIndexes);
		}

		/// <summary>
		/// Maps each infill part into the main part's frame, asks for infill types keyed by
		/// position along the beam, then finds the cell index at that position by stepping one
		/// pitch at a time from the first cell.
		/// </summary>
		private void AddInfillAttributes(double numberOfPitches, List<Cell> cells, double currentDistance,
			CellBeamExtractor.CellProperties cellProperties, DstvData dstvMainPartData)
		{
			if (assembly != null)
			{
				int id;
				if (mMainMember.GetAttribute("ID", out id))
				{
					var secondaryPartsList = DstvDataExtensions.GetSecondaryParts(assembly, id);

					var seconardaryPartToDstvTransformation = new Dictionary<Entity, LayoutMarking.SeconardaryPartTransformations>();
					Dictionary<Guid, LayoutMarking.WeldLayoutPlacementResult> weldLayoutPlacementResults = new Dictionary<Guid, LayoutMarking.WeldLayoutPlacementResult>();

					// Non-infills must be removed before the DSTV filter and the transformations,
					// so that only infill parts are mapped.
					FilterOutNonInfills(secondaryPartsList);
					_dstvTransformation.FilterOutSecondaryPartsWithUnSupportedDstv(secondaryPartsList,
						weldLayoutPlacementResults);
					
					var mainMemberTranslationAdjustment =
						_dstvTransformation.GetMainMemberTranslationAdjustment(dstvMainPartData);
					_dstvTransformation.CreateDstvTransformationsForSecondaryParts(weldLayoutPlacementResults,mainMemberTranslationAdjustment,
						seconardaryPartToDstvTransformation, secondaryPartsList);
					

					var infillTypes = DstvTransformation.GetInfillTypes(dstvMainPartData, seconardaryPartToDstvTransformation,
						cellProperties.cellRadius);

					var reviewInfills = new Dictionary<int, InfillType>();
					var cellPosition = 1;
					// Numbering starts at 0 one pitch before the first cell when that cell still
					// overlaps the beam start. Example: first cell 350, pitch 400, radius 150
					// gives -50 > -150, so cell 0 sits at -50; with first cell 100 it gives -300,
					// so numbering starts at 1 at 100.
					if (HasCellZero(cellProperties)) cellPosition = 0;
					var currentDistanceToCell = cellProperties.distanceToFirstCell;
					if (HasCellZero(cellProperties))
						currentDistanceToCell = cellProperties.distanceToFirstCell - cellProperties.pitch;

					foreach (var kvp in infillTypes)
					{
						var cachedKey = kvp.Key;
						var cachedCurrentDistance = currentDistanceToCell;
						var cachedCellPosition = cellPosition;
						// The walk stops one radius past the beam end, and a key within 0.1 of a
						// cell position claims that index. Two infills on the same index make
						// Dictionary.Add throw.
						while (cachedCurrentDistance < dstvMainPartData.Header.Length + cellProperties.cellRadius)
						{
							if (Math.Abs(cachedKey - cachedCurrentDistance) < 0.1)
							{
								reviewInfills.Add(cachedCellPosition, kvp.Value);
								break;
							}
							cachedCellPosition++;
							cachedCurrentDistance = cachedCurrentDistance + cellProperties.pitch;
						}
					}


					mMainMember.SetAttribute("Westok Infills", reviewInfills);
				}
			}
		}

		/// <summary>
		/// Repeats the infill filtering and mapping of AddInfillAttributes, then edits the main
		/// part data with the infill holes and writes the file. It uses the first-cell distance
		/// exactly as passed in.
		/// </summary>
		private void MoveHolesFromInfills(DstvData dstvMainPartData, CellBeamExtractor.CellProperties cellProperties)
		{
			if (assembly != null)
			{
				int id;
				if (mMainMember.GetAttribute("ID", out id))
				{
					var secondaryPartsList = DstvDataExtensions.GetSecondaryParts(assembly, id);

					var secondaryPartToDstvTransformation = new Dictionary<Entity, LayoutMarking.SeconardaryPartTransformations>();
					Dictionary<Guid, LayoutMarking.WeldLayoutPlacementResult> weldLayoutPlacementResults = new Dictionary<Guid, LayoutMarking.WeldLayoutPlacementResult>();

					FilterOutNonInfills(secondaryPartsList);
					_dstvTransformation.FilterOutSecondaryPartsWithUnSupportedDstv(secondaryPartsList,
						weldLayoutPlacementResults);

					var mainMemberTranslationAdjustment =
						_dstvTransformation.GetMainMemberTranslationAdjustment(dstvMainPartData);
					_dstvTransformation.CreateDstvTransformationsForSecondaryParts(weldLayoutPlacementResults,
						mainMemberTranslationAdjustment,
						secondaryPartToDstvTransformation, secondaryPartsList);

					DstvTransformation.ModifyDstvMainPartWithHolesFromInfills(dstvMainPartData,
						secondaryPartToDstvTransformation,
						cellProperties.pitch, cellProperties.distanceToFirstCell, cellProperties.cellRadius);

					UpdateDstvFile(dstvMainPartData);
				}
			}
		}

		/// <summary>
		/// The data is written under the CAM file's own name in the temporary folder, and
		/// AddOrReplaceCamFile then loads it into the model. Its result is kept as the beam-valid
		/// attribute.
		/// </summary>
		private void UpdateDstvFile(DstvData dstvMainPartData)
		{
			var temporaryFolder = ApplicationFolders.GetTemporaryFolder();
			var camFileName = mMainMember.GetCamFileName();
			if (!string.IsNullOrEmpty(camFileName))
			{
				var newFileName = Path.GetFileName(camFileName);
				var dstvFileName = Path.Combine(temporaryFolder, newFileName);
				dstvMainPartData.Write(path: dstvFileName);


				var writeResult = mMainMember.ParentModel.CamFileContainer.AddOrReplaceCamFile(temporaryFolder, newFileName);
				mMainMember.SetAttribute("Westok Beam Valid", writeResult);
			}
		}

		/// <summary>
		/// Index = (start − first cell distance) / pitch, kept only when it lies within 0.001 of a
		/// whole number. Example: first 100, pitch 400, start 900 gives 2; start 950 gives 2.125
		/// and is dropped. A zero pitch gives an infinite or NaN ratio, so no index is kept.
		/// </summary>
		private static List<int> GetLongCellIndexes(List<double> longCellsStartPosition,
			CellBeamExtractor.CellProperties cellProperties)
		{
			var result = new List<int>();
			foreach (var currentLongCell in longCellsStartPosition)
			{
				var distanceToCell = (currentLongCell - cellProperties.distanceToFirstCell);
				var testAnswer = distanceToCell/cellProperties.pitch;
				if (Math.Abs(testAnswer - Math.Round(testAnswer)) < 0.001)
				{
					result.Add((int) Math.Round(testAnswer));
				}
			}
			return result;
		}

		/// <summary>
		/// Moves the first cell back one pitch only if the result stays positive: 500 with pitch
		/// 400 gives 100, while 300 stays 300.
		/// </summary>
		private double FirstCellAdjustment(CellBeamExtractor.CellProperties cellProperties)
		{
			var distanceToFirstCell = cellProperties.distanceToFirstCell;
			if (cellProperties.distanceToFirstCell - cellProperties.pitch > 0)
			{
				distanceToFirstCell = cellProperties.distanceToFirstCell - cellProperties.pitch;
			}
			return distanceToFirstCell;
		}

		/// <summary>
		/// True when a cell centred one pitch before the first cell would lie less than one radius
		/// before x = 0, so it would still cut into the beam start.
		/// </summary>
		private bool HasCellZero(CellBeamExtractor.CellProperties cellProperties)
		{
			var result = cellProperties.distanceToFirstCell - cellProperties.pitch > -cellProperties.cellRadius;
			return result;
		}

		/// <summary>
		/// Removes items from the end backwards so that RemoveAt does not shift indexes still to be
		/// visited.
		/// </summary>
		private void FilterOutNonInfills(List<Entity> secondaryPartsList)
		{
			for (var i = secondaryPartsList.Count - 1; i >= 0; --i)
			{
				if (!DstvTransformation.IsAnInfill(secondaryPartsList[i]))
				{
					secondaryPartsList.RemoveAt(i);
				}
			}
		}

		/// <summary>
		/// Puts a cell-sized circle at the first cell position (cell 0 if present) and another at
		/// the last pitch position, then straightens the web outline where each circle crosses the
		/// end lines x = 0 and x = length.
		/// </summary>
		private void RemoveCutOutsAtEndsOfBeam(DstvData dstvMainPartData, CellBeamExtractor.CellProperties cellProperties,
			CellBeamExtractor.BeamProperties beamProperties)
		{
			var webContour = dstvMainPartData.ExternalContours.FirstOrDefault(x => x.Face == Face.Web);
			if (webContour == null) return;

			var offset = cellProperties.distanceToFirstCell;
			if (HasCellZero(cellProperties))
			{
				offset = offset - cellProperties.pitch;
			}

			// Cell centres lie at the bottom tee height plus the cell offset.
			var centre = new Vector2(offset, beamProperties.bottomTeeHeight + cellProperties.offset);
			var circ2 = new Circle2(centre, cellProperties.cellRadius);
			var line2 = new Line2(new Vector2(0, 0), new Vector2(0, 1));
			RemoveEndCut(circ2, line2, webContour);

			var distanceToLastLongCell = offset;
			// Steps on to the last pitch position whose centre is still less than one radius past
			// the end. Example: offset 100, pitch 400, length 1000, radius 150 runs 100, 500, 900
			// and stops, since 900 is not below 750.
			while (distanceToLastLongCell < dstvMainPartData.Header.Length + cellProperties.cellRadius - cellProperties.pitch)
			{
				distanceToLastLongCell = distanceToLastLongCell + cellProperties.pitch;
			}

			centre = new Vector2(distanceToLastLongCell, beamProperties.bottomTeeHeight + cellProperties.offset);
			circ2 = new Circle2(centre, cellProperties.cellRadius);
			line2 = new Line2(new Vector2(dstvMainPartData.Header.Length, 0), new Vector2(0, 1));
			RemoveEndCut(circ2, line2, webContour);
		}

		/// <summary>
		/// Length left after the first cell and the whole pitches. Example: length 6000, pitch 400,
		/// first 100 gives 14 pitches and 6000 − 5600 − 100 = 300.
		/// </summary>
		public double DistanceToLastCell(double length, double pitch, double distanceToFirstCell)
		{
			var numberOfPitches = NumberOfFullPitches(length, pitch, distanceToFirstCell);
			return length - (numberOfPitches*pitch) - distanceToFirstCell;
		}

		/// <summary>
		/// The cast truncates toward zero, so a partial pitch is not counted.
		/// </summary>
		public int NumberOfFullPitches(double length, double pitch, double distanceToFirstCell)
		{
			return (int) Math.Truncate((length - distanceToFirstCell)/pitch);
		}

		/// <summary>
		/// Works only when the circle crosses the end line at two points. For each crossing it
		/// takes the last web point within 0.25 in X and Y, sorts the two indexes, clears their arc
		/// radius and deletes the points between them, which replaces the notch with a straight
		/// edge. With fewer than two matches the contour is left unchanged, and if both crossings
		/// match one point only its radius is cleared.
		/// </summary>
		private static void RemoveEndCut(Circle2 circ2, Line2 line2, DstvContour webContour)
		{
			var intersections = circ2.IntersectionWith(line2);
			if (intersections.Length == 2)
			{
				var matchingPointIndexes = new List<int>();
				for (var i = 0; i < intersections.Length; i++)
				{
					var currentIndexValue = -1;
					for (var j = 0; j < webContour.ContourPoints.Count; j++)
					{
						if (Math.Abs(webContour.ContourPoints[j].Y - intersections[i].Y) < 0.25 && Math.Abs(webContour.ContourPoints[j].X - intersections[i].X) < 0.25)
						{
							currentIndexValue = j;
						}
					}
					if (currentIndexValue == -1) continue;
					matchingPointIndexes.Add(currentIndexValue);
				}
				matchingPointIndexes.Sort();
				if (matchingPointIndexes.Count < 2) return;
				int numberPointsBetween;
				numberPointsBetween = matchingPointIndexes[1] - matchingPointIndexes[0] - 1;
				webContour.ContourPoints[matchingPointIndexes[0]].Radius = 0;
				webContour.ContourPoints[matchingPointIndexes[1]].Radius = 0;
				if(numberPointsBetween>0)webContour.ContourPoints.RemoveRange(matchingPointIndexes[0] + 1, numberPointsBetween);
			}
		}
	}
}
