/*
 * Imports a binary .bsw structural model into a StruWalkerModel and wraps it in a
 * StruWalkerDocument. ReadBswFile reads a short header, then dispatches on one-character section
 * markers (bodies, grid, drawings location, curves, assemblies, view, clashes, ground plane) until
 * an 'F' marker or the end of the stream. Curve and assembly sections find their members through
 * mEntitiesByMembersNumber, which ReadBody fills as it goes, so any member number not yet read by
 * then is skipped. Bodies without geometry reuse earlier bodies found by mark, and bolt records
 * are merged into shared grouped-bolt bodies. The base class's selection result or exclusion flags
 * decide which objects are added and how they are coloured.
 */
using TALLENEX.Shared;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using TALLENEX.Shared.Graphics3D;
using TALLENEX.Shared.Graphics3D.Render;
using TALLENEX.Shared.ModelObjects;
using static TALLENEX.Shared.ModelObjects.Fitting;
using TALLENEX.Shared.StruCad;
using TALLENEX.Shared.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TALLENEX.Applications.StruWalker.Controls
{
	class BswImport : BaseImport
	{
		#region Member fields

		/// <summary>
		/// Maps clash symbol strings to clash types; filled once by the static constructor and
		/// shared by all instances.
		/// </summary>
		private static Dictionary<string, StruWalkerClash.ClashType> mClashTypes;

		/// <summary>
		/// Model being built by the current ReadBswFile call; every section reader adds to it.
		/// </summary>
		private StruWalkerModel mModel;
		private BinaryReader mReader;
		/// <summary>
		/// Version from the header; the section readers use it to decide which optional fields are
		/// present and whether colours are stored as integers or as float triples.
		/// </summary>
		private int mFileVersion;
        /// <summary>
        /// Set only when a view section is read; LoadDocument attaches it to the document.
        /// </summary>
        private TALLENEX.Shared.Graphics3D.Camera mCamera = null;
        /// <summary>
        /// Bolt bodies that have their own geometry, each kept with its solid so it can serve as
        /// the template for a grouped bolt.
        /// </summary>
        private Dictionary<Body, BrepSolid> mIndividualBolts;
        /// <summary>
        /// Grouped bolt bodies already built, searched first by GetBoltBody so matching bolt
        /// records share one body.
        /// </summary>
        private List<Body> mGroupedBolts;
		/// <summary>
		/// Bodies indexed by mark so that later records without geometry can reuse them; a later
		/// body with the same mark replaces the earlier one.
		/// </summary>
		private Dictionary<string, Body> mMembers;
        private Dictionary<string, Body> mPlates;
        private Dictionary<string, Body> mCleats;
		/// <summary>
		/// Entities indexed by member number, used to attach fittings to their parent member and to
		/// resolve members listed in curve and assembly sections.
		/// </summary>
		private Dictionary<int, Entity> mEntitiesByMembersNumber;
		/// <summary>
		/// Path set by AsynchronousReadBswFile; LoadModel reads it, as does ReadDrawingsLoc when
		/// resolving relative drawing folders.
		/// </summary>
		private string mFileName;

		#endregion

        /// <summary>
        /// Registers the four known clash symbols; ReadClash falls back to a hard clash for any
        /// other symbol.
        /// </summary>
        static BswImport()
        {
            mClashTypes = new Dictionary<string, StruWalkerClash.ClashType>();
            mClashTypes[StruCadSystemStrings.HardClashSymbol] = StruWalkerClash.ClashType.Hard;
            mClashTypes[StruCadSystemStrings.SoftClashSymbol] = StruWalkerClash.ClashType.Soft;
            mClashTypes[StruCadSystemStrings.FlyingFittingSymbol] = StruWalkerClash.ClashType.Flying;
            mClashTypes[StruCadSystemStrings.MemberClashSymbol] = StruWalkerClash.ClashType.Member;
        }

		#region Constructors

		/// <summary>
		/// Passes the import mode straight to the base class; all per-read state is created in
		/// ReadBswFile.
		/// </summary>
		public BswImport(bool importToExistingDocument) : base(importToExistingDocument)
		{

		}

		public BswImport(bool importToExistingDocument, bool useAlternateImportHandling)
			: base(importToExistingDocument, useAlternateImportHandling)
		{

		}

        #endregion

		#region Protected methods

        /// <summary>
        /// LoadModel runs first so that mCamera, set while reading the view section, is available
        /// when the document's extra data is filled in below.
        /// </summary>
        protected override StruWalkerDocument LoadDocument()
        {
            StruWalkerDocument document = new StruWalkerDocument();
			document.AddModel(LoadModel());
            document.DocumentPath = mFileName;

            // Display settings are copied from the selection only when it exists and its
            // UseOptions flag is false; otherwise the document keeps its own defaults.
            if (mSelectionResult.HasValue)
            {
                if (!mSelectionResult.Value.UseOptions)
                {
                    document.GridColor = mSelectionResult.Value.GridColor;
                    document.AxesColor = mSelectionResult.Value.AxesColor;
                    document.EdgeColor = mSelectionResult.Value.EdgeColor;

                    document.DisplayAxes = mSelectionResult.Value.DisplayAxes;
                    document.DisplayGrid = mSelectionResult.Value.DisplayModelGrid;
                    document.DisplayClashes = mSelectionResult.Value.DisplayClashes;

                    document.DisplayPlanes = mSelectionResult.Value.DisplayClipPlanes;
                    document.GroundPlaneEnabled = mSelectionResult.Value.DisplayGroundPlane;
                    document.DisplayShadows = mSelectionResult.Value.DisplayShadows;
                    document.DisplayReflections = mSelectionResult.Value.DisplayReflections;
                    document.DisplayTerrain = mSelectionResult.Value.DisplayTerrain;

                    // Only lights that already have lens flare are touched, so this can switch
                    // flare off or leave it on but never adds it to a light without it.
                    foreach (DirectionalLight dirLight in document.Lights.OfType<DirectionalLight>().Where(x => x.LensFlare))
                    {
                        dirLight.LensFlare = mSelectionResult.Value.DisplayLensFlare;
                    }
                }
            }

            if (mCamera != null)
            {
                document.AdditionalSerialisedData = new AdditionalSerialisedData { Camera = mCamera };
            }

            return document;
        }

        protected override StruWalkerModel LoadModel()
        {
            return ReadBswFile(mFileName);
        }
        #endregion

		#region Public methods

		/// <summary>
		/// Stores the path that LoadModel reads and then starts the base class's background worker;
		/// the path must be set before the worker starts.
		/// </summary>
		public void AsynchronousReadBswFile(string filename)
		{
            mFileName = filename;
			mBackgroundWorker.RunWorkerAsync();
		}

		/// <summary>
		/// Resets all lookup tables on each call, so one instance can read several files in turn
		/// without carrying state over.
		/// </summary>
		public StruWalkerModel ReadBswFile(string filename)
		{
			mModel = new StruWalkerModel(StruWalkerModel.ModelSource.Local);

			mModel.Name = Path.GetFileNameWithoutExtension(filename);
			if (string.IsNullOrEmpty(mModel.Identifier))
			{
				mModel.Identifier = Guid.NewGuid().ToString();
			}

            mIndividualBolts = new Dictionary<Body, BrepSolid>();
            mGroupedBolts = new List<Body>();
			mMembers = new Dictionary<string, Body>();
            mPlates = new Dictionary<string, Body>();
            mCleats = new Dictionary<string, Body>();
			mEntitiesByMembersNumber = new Dictionary<int, Entity>();

			CreateAttributeDefinitions();

			// ASCII encoding makes each character one byte, which the section readers rely on when
			// they step the stream back by one position.
			mReader = new BinaryReader(File.OpenRead(filename), Encoding.ASCII);

			// The header is a 32-bit version, a 16-bit screen style and a double background
			// distance, read in that order before the version is checked.
			mFileVersion = mReader.ReadInt32();
			short screenStyle = mReader.ReadInt16();
			double backgroundPlaneDistance = mReader.ReadDouble();
			
			// Versions above 4 are rejected; every lower value is accepted and drives the version
			// checks in the section readers.
			if (mFileVersion > 4)
			{
				throw new BswImportException("Bsw file version is invalid");
			}
			Char section;
			int characterIndex = 0;
			try
			{
				do
				{
					section = mReader.ReadChar();
					// Progress is reported on every 100th section marker; for example at byte 5000
					// of a 20000-byte file the worker reports 25 percent.
					if (characterIndex++ % 100 == 0)
					{
						int percentageCompleted = (int)(((float)mReader.BaseStream.Position * 100) / mReader.BaseStream.Length);
						mBackgroundWorker.ReportProgress(percentageCompleted, StruCadSystemStrings.ReadingBswFileCaption);
					}
					switch (section)
					{
						case 'B':
							ReadBody();
							break;
						case 'G':
							ReadGrid();
							break;
						case 'd':
							ReadDrawingsLoc();
							break;
						case 'c':
							ReadCurve();
							break;
						case 'a':
							ReadAssembly();
							break;
						case 'v':
							ReadView();
							break;
						case 'C':
							ReadClash();
							break;
						case 'P':
							ReadGroundPlane();
							break;
						// 'F' marks the end of the sections and ends the loop through the while
						// condition.
						case 'F':
							break;
						default:
							throw new BswImportException(string.Format("Unrecognised section character: {0}", section));
					}
				} while (section != 'F');
			}
			catch (EndOfStreamException)
			{
			}

			// Finds the lowest Z among all grid line ends to use as the default level; with no
			// grid lines the level stays at 0. For example lines with ends at Z 0 and 3, then -2
			// and 5, give -2.
			double minimumZ = 0;
			foreach (GridLine gridLine in mModel.Grid.Lines)
			{
				// The first line seeds the minimum with the lower of its two ends, replacing the
				// initial 0 so that an all-positive grid does not report 0.
				if (gridLine == mModel.Grid.Lines[0])
				{
					minimumZ = gridLine.Start.Z > gridLine.End.Z ? gridLine.End.Z : gridLine.Start.Z;
				}

				if (minimumZ > gridLine.Start.Z)
					minimumZ = gridLine.Start.Z;

				if (minimumZ > gridLine.End.Z)
					minimumZ = gridLine.End.Z;
			}
			mModel.Grid.GridLevels.Add(StruCadSystemStrings.DefaultCaption, minimumZ);
			mModel.Grid.CurrentLevel = 0;

			mReader.Close();

			return mModel;
		}


		#endregion
		#region Private methods

		/// <summary>
		/// Registers the built-in attribute definitions that the section readers later fetch by
		/// name, so this must run before any section is read.
		/// </summary>
		private void CreateAttributeDefinitions()
		{
			mModel.AddAttributeDefinition("MemberNumber", typeof(int));
			mModel.AddAttributeDefinition("JointNumber", typeof(int));
			mModel.AddAttributeDefinition("BodyType", typeof(Body.BodyType));
			mModel.AddAttributeDefinition("Mark", typeof(string));
			mModel.AddAttributeDefinition("Grade", typeof(string));
			mModel.AddAttributeDefinition("StockSize", typeof(string));
			mModel.AddAttributeDefinition("Length", typeof(Length));
			mModel.AddAttributeDefinition("NumberInX", typeof(int));
			mModel.AddAttributeDefinition("PitchInX", typeof(Length));
			mModel.AddAttributeDefinition("NumberInY", typeof(int));
			mModel.AddAttributeDefinition("PitchInY", typeof(Length));
			mModel.AddAttributeDefinition("BoltDiameter", typeof(Length));
			mModel.AddAttributeDefinition("Grip", typeof(Length));
			mModel.AddAttributeDefinition("BoltType", typeof(string));
			mModel.AddAttributeDefinition("HoldingDownSpec", typeof(string));
			mModel.AddAttributeDefinition("WeldSize", typeof(Length));
			mModel.AddAttributeDefinition("Drawing", typeof(string));
			mModel.AddAttributeDefinition("ShaftDrawing", typeof(string));
			mModel.AddAttributeDefinition("Ownership", typeof(OwnershipType));
			mModel.AddAttributeDefinition("AssemblyMark", typeof(string));
            mModel.AddAttributeDefinition("Layer", typeof(string));
			LocaliseAttributeStrings(mModel);
		}

		/// <summary>
		/// Reuses a user attribute with the same name and no key if one exists, so repeated
		/// attribute names across bodies share a single string definition.
		/// </summary>
		private AttributeDefinition GetOrCreateUserAttributeDefinition(string attributeName)
		{
			AttributeDefinition attribute = mModel.AttributeDefinitions.FirstOrDefault(x => x.Name == attributeName && x.Key == null);
			if (attribute == null)
			{
				attribute = mModel.AddUserAttributeDefinition(attributeName, typeof(string));
			}
			return attribute;
		}

		/// <summary>
		/// Version 4 and later store colours as one 32-bit ARGB integer; earlier data stores three
		/// single-precision components in the 0 to 1 range, scaled to bytes with alpha left opaque.
		/// For example 0.5 becomes 127.
		/// </summary>
		private Color ReadColor(bool fromInteger)
		{
			if (fromInteger)
			{
				return Color.FromArgb(mReader.ReadInt32());
			}
			else
			{
				Vector3 color = Vector3SerialisationHelper.ReadVector3Single(mReader);
				return Color.FromArgb((int)(byte)(color.X * 255), (int)(byte)(color.Y * 255), (int)(byte)(color.Z * 255));
			}
		}

		/// <summary>
		/// Strings are a 16-bit length followed by that many single-byte characters; a length of 0
		/// gives an empty string.
		/// </summary>
		private string ReadString()
		{
			short stringLength = mReader.ReadInt16();
			return new string(mReader.ReadChars(stringLength));
		}

        /// <summary>
        /// The ground plane section holds one double, which is read here so the next section marker
        /// is in place.
        /// </summary>
        private void ReadGroundPlane()
		{
            double backgroundPlaneDistance = mReader.ReadDouble();
		}

		/// <summary>
		/// Reads a count followed by that many clash records of a symbol string and a
		/// single-precision location.
		/// </summary>
		private void ReadClash()
		{
			int count = mReader.ReadInt32();

			for (int i = 0; i < count; i++)
			{
				string clashSymbol = ReadString();
				Vector3 location = Vector3SerialisationHelper.ReadVector3Single(mReader);

				StruWalkerClash.ClashType clashType;
				if (!mClashTypes.TryGetValue(clashSymbol, out clashType))
				{
					//Default to hard clash.
					clashType = StruWalkerClash.ClashType.Hard;
				}

                // Each record is read in full even when clashes are not imported, so the stream
                // stays aligned for the next record.
                bool importClash = true;
                if (mSelectionResult.HasValue)
                {
                    importClash = mSelectionResult.Value.ImportClashes;
                }

                if (importClash)
				{
                    mModel.Clashes.Add(new StruWalkerClash(clashType, location));
				}
			}
		}

		/// <summary>
		/// The colour format and the set of leading fields depend on the file version: versions
		/// above 3 add extra byte and colour pairs, and versions above 1 add another colour.
		/// </summary>
		private void ReadView()
		{
			Color clashMarkerColour = ReadColor(mFileVersion > 3);

			if (mFileVersion > 3)
			{
				int unknownValue1 = mReader.ReadByte();
				Color unknownColour1 = ReadColor(mFileVersion > 3);
				Color unknownColour2 = ReadColor(mFileVersion > 3);
			}

			int unknownValue2 = mReader.ReadByte();
			Color unknownColour3 = ReadColor(mFileVersion > 3);
			Color unknownColour4 = ReadColor(mFileVersion > 3);

			if (mFileVersion > 1)
			{
				Color unknownColour5 = ReadColor(mFileVersion > 3);
				if (mFileVersion > 3)
				{
					int unknownValue3 = mReader.ReadByte();
					Color unknownColour6 = ReadColor(mFileVersion > 3);
				}
			}

			short unknownValue4 = mReader.ReadInt16();
			short unknownValue5 = mReader.ReadInt16();
			short unknownValue6 = mReader.ReadInt16();
			short unknownValue7 = mReader.ReadInt16();

			// Camera position, look-at direction and up direction follow as single-precision
			// vectors after four 16-bit values.
			Vector3 cameraPosition = Vector3SerialisationHelper.ReadVector3Single(mReader);
			Vector3 lookAtDirection = Vector3SerialisationHelper.ReadVector3Single(mReader);
			Vector3 upDirection = Vector3SerialisationHelper.ReadVector3Single(mReader);

			float unknownValue8 = mReader.ReadSingle();
			float unknownValue9 = mReader.ReadSingle();
			float unknownValue10 = mReader.ReadSingle();

			float unknownValue11 = mReader.ReadSingle();

            // The camera is built from the three vectors, two of the floats that follow them and
            // the model's bounding box as it stands when this section is read.
            mCamera = Factory.CreateCamera();
            mCamera.Initialize(cameraPosition, lookAtDirection, upDirection, unknownValue8, unknownValue9, mModel.BoundingBox);
		}

		/// <summary>
		/// An assembly is a mark followed by member numbers ending with -1; members not found in
		/// the lookup are ignored.
		/// </summary>
		private void ReadAssembly()
		{
			Assembly assembly = new Assembly(mModel);

			string assemblyMark = ReadString();
			assembly.SetAttribute("Mark", assemblyMark);
			assembly.SetAttribute("BodyType", Body.BodyType.Assembly);

			while (true)
			{
				int memberNumber = mReader.ReadInt32();
				if (memberNumber == -1)
				{
					break;
				}

				Entity assemblyMember;
				if (mEntitiesByMembersNumber.TryGetValue(memberNumber, out assemblyMember))
				{
					// A member number repeated in the same assembly is added and marked only once.
					if (!assembly.Entities.Contains(assemblyMember))
					{
						assemblyMember.SetAttribute("AssemblyMark", assemblyMark);
						assembly.AddEntity(assemblyMember);
					}
				}
			}

			mModel.AddAssembly(assembly);
		}
		
		/// <summary>
		/// Merges the members listed for one curve mark into a single entity whose solid holds
		/// copies of all their lumps, placed in global coordinates.
		/// </summary>
		private void ReadCurve()
		{
			string curveMark = ReadString();

			int memberNumber;
			List<Entity> composingEntities = new List<Entity>();
			while (true)
			{
				// Member numbers end at -1; numbers not yet seen are skipped, as in assemblies.
				memberNumber = mReader.ReadInt32();
				if (memberNumber == -1)
				{
					break;
				}

				Entity curveMember;
				if (mEntitiesByMembersNumber.TryGetValue(memberNumber, out curveMember))
				{
					composingEntities.Add(curveMember);
				}
			}

			BrepSolid compositeCurveSolid = new BrepSolid();
			foreach (Entity compositeEntity in composingEntities)
			{
				//Only add the lumps of brep solids.
				BrepSolid compositeSolid;
				ISolid source = compositeEntity.Body.SourceSolid;
				if (source is CompressedBrepSolid)
				{
					// Compressed solids are expanded to a brep before their lumps can be copied;
					// sources that are neither form add nothing.
					compositeSolid = ((CompressedBrepSolid)source).ExtractBrepSolid((byte)16);
				}
				else if (source is BrepSolid)
				{
					compositeSolid = (BrepSolid)source;
				}
				else
				{
					continue;
				}

				//Clone the solid so the local transformation does not affect the original solid
				compositeSolid = compositeSolid.Clone();

				//Apply the transformation of the member entity so any translation of the bar is already applied before it is added to the curve
				compositeSolid.TransformLocalToGlobal(compositeEntity.EntityTransform);

				foreach (Lump lump in compositeSolid.LumpList)
				{
					compositeCurveSolid.AddLump(lump.Clone());
				}
			}

			// If no member produced any lumps, the curve is dropped and the original members stay
			// in the model.
			if (compositeCurveSolid.LumpList.Count > 0)
			{
				//Create a new entity of the composite curve
				Entity firstComposingEntity = composingEntities[0];

				// The lumps are already global, so the new entity uses an identity transform.
				Body compositeBody = new Body(mModel, compositeCurveSolid);

				//Attributes
				foreach (KeyValuePair<AttributeDefinition, object> attribute in firstComposingEntity.Body.Attributes)
				{
					compositeBody.Attributes.Add(attribute);
				}
				compositeBody.SetAttribute("Mark", curveMark);
				Entity compositedCurveEntity = new Entity(mModel, compositeBody, Matrix4.Identity);
				// Entity-level attributes are copied from the first member only where the new
				// entity does not already hold that key.
				foreach (KeyValuePair<AttributeDefinition, object> attribute in firstComposingEntity.Attributes)
				{
					if (!compositedCurveEntity.Attributes.ContainsKey(attribute.Key))
					{
						compositedCurveEntity.Attributes.Add(attribute);
					}
				}

				// Without a selection result the curve keeps the first member's colour; with one
				// it takes the selection's member colour and obeys its member import flag.
				bool importMember = true;
				if (mSelectionResult.HasValue)
				{
					importMember = mSelectionResult.Value.ImportMembers;
					compositedCurveEntity.SetInitialColor(mSelectionResult.Value.MemberColor);
				}
				else
				{
					compositedCurveEntity.SetInitialColor(firstComposingEntity.DisplayColor);
				}
				
				compositedCurveEntity.DisplayFlags = firstComposingEntity.DisplayFlags;

				compositedCurveEntity.SetDisplayDefaults();

				if (importMember)
				{
					mModel.AddEntity(compositedCurveEntity);
				}

				// Children are re-parented and member numbers remapped even when the curve entity
				// itself is not added to the model.
				foreach (Entity compositeEntity in composingEntities)
				{
					//Ensure child entities are carried over otherwise attached plates and fittings will not be in the composited curve
					foreach (Entity childEntity in compositeEntity.GetChildEntities(false))
					{
						childEntity.ParentEntity = compositedCurveEntity;
					}

					int memberNumberAttribute;
					if (compositeEntity.GetAttribute("MemberNumber", out memberNumberAttribute))
					{
						// Every member number of the merged members now points at the curve
						// entity, so later assemblies and fittings resolve to it.
						mEntitiesByMembersNumber[memberNumberAttribute] = compositedCurveEntity;
					}
				}
				mModel.RemoveEntities(composingEntities);
			}
		}

		private string mDrawingsLocation;
		private string mShaftPrefix;

		/// <summary>
		/// The stored folder is resolved against the directory of the .bsw file and normalised to a
		/// full path.
		/// </summary>
		private void ReadDrawingsLoc()
		{
			mDrawingsLocation = ReadString();
			mDrawingsLocation = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(mFileName), mDrawingsLocation));

			// The shaft prefix string exists only from version 3 onwards.
			if (mFileVersion > 2)
			{
				mShaftPrefix = ReadString();
			}
		}

		/// <summary>
		/// A grid section is a byte, a float-triple colour and then 'g' records of a name and two
		/// single-precision points.
		/// </summary>
		private void ReadGrid()
		{
			int unknownByte = mReader.ReadByte();
			Color gridColour = ReadColor(false);

			Char gridLineSection = mReader.ReadChar();
			while (gridLineSection == 'g')
			{
				string gridLineName = ReadString();
				Vector3 start = Vector3SerialisationHelper.ReadVector3Single(mReader);
				Vector3 end = Vector3SerialisationHelper.ReadVector3Single(mReader);

                // Each grid record is read in full even when grids are not imported, keeping the
                // stream aligned.
                bool importGrid = true;
                if (mSelectionResult.HasValue)
                {
                    importGrid = mSelectionResult.Value.ImportGrids;
                }

                if (importGrid)
                {
                    mModel.Grid.AddGridLine(gridLineName, start, end);
                }

				gridLineSection = mReader.ReadChar();
			}
			// The marker that ended the loop belongs to the next section, so the stream steps back
			// one byte for the main loop to read it again.
			mReader.BaseStream.Position--;
		}

		/// <summary>
		/// Reads one body record: a subtype and its fixed fields, then optional attribute ('A'),
		/// local axes ('O') and display ('D') sections, then the solid geometry. The entity is
		/// created even when its kind is not imported, so later records can still find it by member
		/// number.
		/// </summary>
		private void ReadBody()
		{
			Char bodySubType = mReader.ReadChar();
			AttributeCollection bodyAttributes = new AttributeCollection();
			AttributeCollection entityAttributes = new AttributeCollection();
			Body.BodyType bodyType;
			string mark = null;
			// Only members carry a member number; the other kinds carry a joint number plus the
			// number of the member they belong to.
			int unexplodedMemberNumber = -1; //Parent member of an attached plate or fitting, or joint number of a bolt or weld.
			entityAttributes[mModel.GetAttributeDefinition("FileAttachments")] = new FileListAttribute();

			switch (bodySubType)
			{
				case 'M':
					bodyType = Body.BodyType.Member;
					entityAttributes[mModel.GetAttributeDefinition("MemberNumber")] = mReader.ReadInt32();
					bodyAttributes[mModel.GetAttributeDefinition("StockSize")] = ReadString();
					// Members and cleats store the stock size before the mark, whereas plates
					// store the mark first, so the read order differs per case.
					mark = ReadString();
					if (mFileVersion > 1)
					{
						bodyAttributes[mModel.GetAttributeDefinition("Grade")] = ReadString();
					}
					break;
				case 'C':
					bodyType = Body.BodyType.Cleat;
					entityAttributes[mModel.GetAttributeDefinition("JointNumber")] = mReader.ReadInt32();
					unexplodedMemberNumber = mReader.ReadInt32();
					bodyAttributes[mModel.GetAttributeDefinition("StockSize")] = ReadString();
					mark = ReadString();
					if (mFileVersion > 1)
					{
						bodyAttributes[mModel.GetAttributeDefinition("Grade")] = ReadString();
					}
					// A negative parent number marks a fitting as common; the sign is dropped so
					// the parent lookup still works. For example -12 means member 12, common
					// ownership.
					if (unexplodedMemberNumber < 0)
					{
						unexplodedMemberNumber = -unexplodedMemberNumber;
						bodyAttributes[mModel.GetAttributeDefinition("Ownership")] = OwnershipType.Common;
					}
					break;
				case 'P':
					bodyType = Body.BodyType.Plate;
					entityAttributes[mModel.GetAttributeDefinition("JointNumber")] = mReader.ReadInt32();
					unexplodedMemberNumber = mReader.ReadInt32();
					mark = ReadString();
					bodyAttributes[mModel.GetAttributeDefinition("StockSize")] = ReadString();
					if (mFileVersion > 1)
					{
						bodyAttributes[mModel.GetAttributeDefinition("Grade")] = ReadString();
					}
					bodyAttributes[mModel.GetAttributeDefinition("Length")] = (Length)mReader.ReadSingle();
					if (unexplodedMemberNumber < 0)
					{
						unexplodedMemberNumber = -unexplodedMemberNumber;
						bodyAttributes[mModel.GetAttributeDefinition("Ownership")] = OwnershipType.Common;
					}
					break;
				case 'B':
					bodyType = Body.BodyType.Bolt;
					entityAttributes[mModel.GetAttributeDefinition("JointNumber")] = mReader.ReadInt32();
					unexplodedMemberNumber = mReader.ReadInt32();
					bodyAttributes[mModel.GetAttributeDefinition("BoltDiameter")] = (Length)mReader.ReadSingle();
					bodyAttributes[mModel.GetAttributeDefinition("Grip")] = (Length)mReader.ReadSingle();
					bodyAttributes[mModel.GetAttributeDefinition("Length")] = (Length)mReader.ReadSingle();
					bodyAttributes[mModel.GetAttributeDefinition("Grade")] = ReadString();
					bodyAttributes[mModel.GetAttributeDefinition("BoltType")] = ReadString();
					// An empty holding-down spec is not stored, so grouped-bolt matching treats it
					// the same as a missing attribute.
					string strHoldingDownSpec = ReadString();
					if (strHoldingDownSpec != string.Empty)
					{
						bodyAttributes[mModel.GetAttributeDefinition("HoldingDownSpec")] = strHoldingDownSpec;
					}
					bodyAttributes[mModel.GetAttributeDefinition("NumberInX")] = (int)mReader.ReadInt16();
					bodyAttributes[mModel.GetAttributeDefinition("NumberInY")] = (int)mReader.ReadInt16();
					bodyAttributes[mModel.GetAttributeDefinition("PitchInX")] = (Length)mReader.ReadSingle();
					bodyAttributes[mModel.GetAttributeDefinition("PitchInY")] = (Length)mReader.ReadSingle();
					break;
				case 'W':
					bodyType = Body.BodyType.Weld;
					entityAttributes[mModel.GetAttributeDefinition("JointNumber")] = mReader.ReadInt32();
					unexplodedMemberNumber = mReader.ReadInt32();
					bodyAttributes[mModel.GetAttributeDefinition("Grade")] = ReadString();
					bodyAttributes[mModel.GetAttributeDefinition("WeldSize")] = (Length)mReader.ReadSingle();
					// Welds are always marked as common and never carry a mark, so they never
					// reach FindBody.
					bodyAttributes[mModel.GetAttributeDefinition("Ownership")] = OwnershipType.Common;
					break;
				default:
					throw new BswImportException(string.Format("Unrecognised body type: {0}", bodySubType));
			}
			bodyAttributes[mModel.GetAttributeDefinition("BodyType")] = bodyType;

			if (mark != null)
			{
				// A mark of "-" or any of the listed placeholder words, compared in lower case, is
				// treated as no mark, so the body gets no Mark attribute and is not indexed by
				// mark.
				if (mark == "-" || mark.ToLower() == "dummy" || mark.ToLower() == "虚拟物体" || mark.ToLower() == "мнимый" || mark.ToLower() == "fittizio")
				{
					mark = null;
				}
				else
				{
					bodyAttributes[mModel.GetAttributeDefinition("Mark")] = mark;
				}
			}

			Char section = mReader.ReadChar();
			while (section == 'A')
			{
				string attributeName = ReadString();
				string attributeValue = ReadString();
				AttributeDefinition attributeDefinition;
                // The attribute named by the layer caption goes to the built-in Layer definition;
                // any other name becomes a string user attribute.
                if (attributeName == StruCadSystemStrings.LayerCaption)
                {
                    attributeDefinition = mModel.GetAttributeDefinition("Layer");
                }
                else
                {
                    attributeDefinition = GetOrCreateUserAttributeDefinition(attributeName);
                }
				// A value of "null" is skipped, though the user attribute definition has already
				// been created by then.
				if (attributeValue != "null")
				{
					entityAttributes[attributeDefinition] = attributeValue;
				}
				section = mReader.ReadChar();
			}

			Matrix4 transform = Matrix4.Identity; 
			// If several local-axes sections appear, the last one sets the transform; without any
			// the entity uses the identity.
			while (section == 'O')
			{
				Vector3 translation = Vector3SerialisationHelper.ReadVector3Single(mReader);

				// The X and Y marker characters must sit between the vectors; any other byte means
				// the stream is out of step and the import stops.
				if (mReader.ReadChar() != 'X')
				{
					throw new BswImportException("Error reading local coordinates");
				}
				Vector3 xDirection = Vector3SerialisationHelper.ReadVector3Single(mReader);

				if (mReader.ReadChar() != 'Y')
				{
					throw new BswImportException("Error reading local coordinates");
				}
				Vector3 yDirection = Vector3SerialisationHelper.ReadVector3Single(mReader);

				// The third axis is formed from the two read axes and all three set the rotation
				// part of the transform.
				Vector3 zDirection = xDirection * yDirection;
				transform.Matrix3 = Matrix3.AxesRotation(xDirection, yDirection, zDirection);
				transform.Translation = translation;

				section = mReader.ReadChar();
			}

			// Defaults used when no display section is present: white, with edges and faces both
			// shown (flags 3).
			Color entityColour = Color.White;
			int displayFlags = 3;

			while (section == 'D')
			{
				displayFlags = mReader.ReadByte();
				entityColour = ReadColor(false);

				section = mReader.ReadChar();
			}

			BrepSolid brep = ReadSolid(ref section);

			//We always create the body in order to support 'backtracking' to earlier entities that need to be attached to this member.
			Body body = null;
			// A body is made only when the solid has at least one vertex; records without geometry
			// rely on the lookups below.
			if (brep.VertexList.FirstOrDefault() != null)
			{
				body = new Body(mModel, brep);
				foreach (KeyValuePair<AttributeDefinition, object> bodyAttribute in bodyAttributes)
				{
					body.Attributes.Add(bodyAttribute.Key, bodyAttribute.Value);
				}

				switch (bodyType)
				{
					case Body.BodyType.Member:
						if (mark != null) mMembers[mark] = body;
						break;
					case Body.BodyType.Plate:
						if (mark != null) mPlates[mark] = body;
						break;
					case Body.BodyType.Cleat:
						if (mark != null) mCleats[mark] = body;
						break;
					case Body.BodyType.Bolt:
						// Every bolt with geometry is kept with its solid so GetBoltBody can use
						// it as a template, including for this very record.
						mIndividualBolts.Add(body, brep);
						break;
				}
			}

			// Bolts always use the shared grouped body; if no bolt template matches, body is null
			// and the record adds nothing.
			if (bodyType == Body.BodyType.Bolt)
			{
				body = GetBoltBody(bodyAttributes);
			}
			else if (body == null && mark != null)
			{
				// A non-bolt record without geometry takes the earlier body with the same type and
				// mark, or nothing if that mark has not been seen.
				body = FindBody(bodyType, mark);
			}
			
			if (body != null)
			{
				bool importEntity = true;
                Color? entityOverrideColor = null;
                if (mSelectionResult.HasValue)
                {
                    switch (bodyType)
                    {
                        case Body.BodyType.Bolt:
                            importEntity = mSelectionResult.Value.ImportBolts;
                            entityOverrideColor = mSelectionResult.Value.BoltColor;
                            break;
                        case Body.BodyType.Cleat:
                            importEntity = mSelectionResult.Value.ImportCleats;
                            entityOverrideColor = mSelectionResult.Value.CleatColor;
                            break;
                        case Body.BodyType.Member:
                            importEntity = mSelectionResult.Value.ImportMembers;
                            entityOverrideColor = mSelectionResult.Value.MemberColor;
                            break;
                        case Body.BodyType.Plate:
                            importEntity = mSelectionResult.Value.ImportPlates;
                            entityOverrideColor = mSelectionResult.Value.PlateColor;
                            break;
                        case Body.BodyType.Weld:
                            importEntity = mSelectionResult.Value.ImportWelds;
                            entityOverrideColor = mSelectionResult.Value.WeldColor;
                            break;
                    }
                }
                else
                {
                    // Without a selection result only bolts and welds can be excluded, through the
                    // base class flags.
                    switch (bodyType)
                    {
                        case Body.BodyType.Bolt:
                            importEntity = !mExcludeBolts;
                            break;
                        case Body.BodyType.Weld:
                            importEntity = !mExcludeWelds;
                            break;
                    }
                }

                Entity entity = new Entity(mModel, body, transform);
				foreach (KeyValuePair<AttributeDefinition, object> entityAttribute in entityAttributes)
				{
					entity.Attributes.Add(entityAttribute.Key, entityAttribute.Value);
				}

                bool useLayerColor = true;
                if (mSelectionResult.HasValue)
                {
                    useLayerColor = mSelectionResult.Value.UseLayerColor;
                }

                // The file colour is applied first; the selection's per-kind colour replaces it
                // only when layer colours are switched off, which needs a selection result.
                entity.SetInitialColor(entityColour);
                if ((!useLayerColor) && (entityOverrideColor.HasValue))
                {
                    entity.DisplayColor = entityOverrideColor.Value;
                }
				
				// Bit 0 of the flags shows edges and bit 1 shows faces; values outside 0 to 3
				// leave the entity's defaults unchanged.
				switch (displayFlags)
				{
					case 0:
						entity.ShowEdges = false;
						entity.ShowFaces = false;
						break;
					case 1:
						entity.ShowEdges = true;
						entity.ShowFaces = false;
						break;
					case 2:
						entity.ShowEdges = false;
						entity.ShowFaces = true;
						break;
					case 3:
						entity.ShowEdges = true;
						entity.ShowFaces = true;
						break;
				}

				int memberNumber;
				// Members register themselves under their number, replacing any earlier entity
				// with that number; other kinds are linked to an already-read member through the
				// number read earlier.
				if (entity.GetAttribute("MemberNumber", out memberNumber))
				{
					mEntitiesByMembersNumber[memberNumber] = entity;
				}
				else
				{
					//If there is no member number then the entity is a plate or fitting attached to a member. Here we re-link it to its parent member.
					Entity parentEntity;
					if (mEntitiesByMembersNumber.TryGetValue(unexplodedMemberNumber, out parentEntity))
					{
						entity.ParentEntity = parentEntity;
					}
				}

				entity.SetDisplayDefaults();
				entity.SetDisplayDefaults();

				if (importEntity)
				{
					mModel.AddEntity(entity);
				}
			}
			// ReadSolid stops on a marker that starts the next top-level section, so the stream
			// steps back one byte for the main loop to read it.
			mReader.BaseStream.Position--;
		}

		/// <summary>
		/// Builds a solid from vertex ('V'), edge ('S' straight, 'E' arc), and face ('P' plane, 'C'
		/// cone) records, each followed by its own loops ('L'); section holds the marker that ended
		/// the last record.
		/// </summary>
		private BrepSolid ReadSolid(ref Char section)
		{
			BrepSolid brep = new BrepSolid();

			//Read vertices
			List<Vertex> vertices = new List<Vertex>();
			while (section == 'V')
			{
				// Vertex positions are double precision, unlike most other vectors in the file,
				// which are single precision.
				Vector3 location = Vector3SerialisationHelper.ReadVector3Double(mReader);

				vertices.Add(new Vertex(location));

				section = mReader.ReadChar();
			}

			//Read edges
			List<Edge> edges = new List<Edge>();
			while (section == 'S' || section == 'E')
			{
				Curve curve;
				if (section == 'S')
				{
					curve = null;
				}
				else if (section == 'E')
				{
					Vector3 arcOrigin = Vector3SerialisationHelper.ReadVector3Double(mReader);
					Vector3 arcNormal = Vector3SerialisationHelper.ReadVector3Single(mReader);
					double radius = mReader.ReadSingle();
					curve = new Arc(arcOrigin, arcNormal, radius);
				}
				else
				{
					throw new BswImportException();
				}

				// Vertex indices are 1-based in the file; an index outside the vertices read so
				// far makes the list indexer throw.
				int startVertexIndex = mReader.ReadInt16() - 1;
				int endVertexIndex = mReader.ReadInt16() - 1;

				Edge edge = new Edge(vertices[startVertexIndex], vertices[endVertexIndex], curve);
				edges.Add(edge);

				section = mReader.ReadChar();
			}

			//Read surfaces
			while (section == 'P' || section == 'C')
			{
				Surface surface;
				if (section == 'P')
				{
					Vector3 normal = Vector3SerialisationHelper.ReadVector3Single(mReader);
					// The plane distance is not stored; it is worked out once the first coedge of
					// the face is known.
					surface = new Plane(normal, 0);
				}
				else if (section == 'C')
				{
					Vector3 baseOrigin = Vector3SerialisationHelper.ReadVector3Double(mReader);
					Vector3 baseNormal = Vector3SerialisationHelper.ReadVector3Single(mReader);
					double baseRadius = mReader.ReadSingle();
					// The stored angle is multiplied by 180/π, turning a value in radians into
					// degrees before the cone is built.
					double halfCone = mReader.ReadSingle() * 180 / Math.PI;
					surface = new Cone(baseOrigin, baseNormal, baseRadius, halfCone);
				}
				else
				{
					throw new BswImportException();
				}

				Face face = new Face(surface);

				section = mReader.ReadChar();

				while (section == 'L')
				{
					Loop loop = face.AddLoop();

					// Each loop is a list of signed 1-based edge indices ending with 0; a positive
					// value uses the edge forward and a negative one reverses it. For example -3
					// adds edges[2] reversed.
					int read = mReader.ReadInt16();
					//The number coedges in a face is variable, using the coedge keyword is more intuitive
					while (read != 0)
					{
						int edgesIndex = Math.Abs(read) - 1;
						loop.AddCoedge(edges[edgesIndex], (read > 0) ? Coedge.Direction.Forward : Coedge.Direction.Reverse);

						if (loop.CoedgeList.Count == 1)
						{
							Plane surfacePlane = surface as Plane;
							if (surfacePlane != null)
							{
								Coedge initialCoedge = loop.CoedgeList[0];
								// The plane passes through the first coedge's start point, so the
								// distance is minus the normal dotted with that point. For example
								// normal (0,0,1) through Z = 5 gives -5.
								surfacePlane.Distance = -surfacePlane.Normal.DotProduct(initialCoedge.StartVertex.Position);
							}
						}

						read = mReader.ReadInt16();
					}

					//Special case for cones - fix up irregular coedges in the loops and cap the ends of cones
					if (surface is Cone
						&& face.LoopList.Count == 2
						&& face.LoopList.First().CoedgeList.Count == 1
						&& face.LoopList.First().CoedgeList.First().Edge.Curve is Arc
						// `id` bsw files represent cones as a single Face with two loops, each loop having an incomplete arc the size of a semi-circle epsilon.
						// This special case identifies this and fixes up the loop to add the semi-circle epsilon and close the loop so the cone base is still visible in the NetRep interface.
						&& face.LoopList.Last().CoedgeList.Count == 1
						&& face.LoopList.Last().CoedgeList.Last().Edge.Curve is Arc)
					{
						Edge startEdgeCurve = face.LoopList.First().CoedgeList.First().Edge;
						Edge endEdgeCurve = face.LoopList.Last().CoedgeList.Last().Edge;

						// The fix applies only when both arcs are closed (start equals end); the
						// end arc's vertices then take the start arc's X and Y while keeping their
						// own Z.
						if (startEdgeCurve.StartVertex.Position == startEdgeCurve.EndVertex.Position
						    && endEdgeCurve.StartVertex.Position == endEdgeCurve.EndVertex.Position)
						{
							endEdgeCurve.StartVertex.Position = new Vector3(startEdgeCurve.StartVertex.Position.X,
							                                                startEdgeCurve.StartVertex.Position.Y,
							                                                endEdgeCurve.StartVertex.Position.Z);
							endEdgeCurve.EndVertex.Position = new Vector3(startEdgeCurve.EndVertex.Position.X,
							                                              startEdgeCurve.EndVertex.Position.Y,
							                                              endEdgeCurve.EndVertex.Position.Z);
						}
					}

					section = mReader.ReadChar();
				}
				brep.AddFace(face);
			}

			// Called after all faces are added, once the solid is complete.
			brep.CompactMemoryUsage();
			return brep;
		}

        /// <summary>
        /// Returns the body stored under the mark for members, plates and cleats, or null if the
        /// mark has not been seen; any other type throws.
        /// </summary>
        public Body FindBody(Body.BodyType type, string mark)
        {
            Body body;
            switch (type)
            {
                case Body.BodyType.Member:
                    mMembers.TryGetValue(mark, out body);
                    break;
                case Body.BodyType.Plate:
                    mPlates.TryGetValue(mark, out body);
                    break;
                case Body.BodyType.Cleat:
                    mCleats.TryGetValue(mark, out body);
                    break;
                default:
                    throw new BswImportException("Invalid body type");
            }
            return body;
        }

        /// <summary>
        /// Returns a shared body for a bolt record: first an existing grouped bolt matching on all
        /// compared fields, otherwise a new grouped bolt built from a matching single-bolt
        /// template, or null if neither exists.
        /// </summary>
        public Body GetBoltBody(AttributeCollection bodyAttributes)
        {
            AttributeDefinition bodyTypeAttribute = mModel.GetAttributeDefinition("BodyType");
            AttributeDefinition boltTypeAttribute = mModel.GetAttributeDefinition("BoltType");
            AttributeDefinition gradeAttribute = mModel.GetAttributeDefinition("Grade");
            AttributeDefinition holdingDownSpecAttribute = mModel.GetAttributeDefinition("HoldingDownSpec");
            AttributeDefinition gripAttribute = mModel.GetAttributeDefinition("Grip");
            AttributeDefinition boltDiameterAttribute = mModel.GetAttributeDefinition("BoltDiameter");
            AttributeDefinition numberInXAttribute = mModel.GetAttributeDefinition("NumberInX");
            AttributeDefinition numberInYAttribute = mModel.GetAttributeDefinition("NumberInY");
            AttributeDefinition pitchInXAttribute = mModel.GetAttributeDefinition("PitchInX");
            AttributeDefinition pitchInYAttribute = mModel.GetAttributeDefinition("PitchInY");
            AttributeDefinition lengthAttribute = mModel.GetAttributeDefinition("Length");

            foreach (Body groupedBolt in mGroupedBolts)
            {
                // Strings and counts must match exactly, while grip, diameter and pitches may
                // differ by up to 0.01; for example a grip of 20.005 matches 20.0. Length is not
                // compared.
                if (groupedBolt.Attributes.TryGetValue(bodyTypeAttribute, Body.BodyType.None) != bodyAttributes.TryGetValue(bodyTypeAttribute, Body.BodyType.None))
                {
                    continue;
                }

                if (groupedBolt.Attributes.TryGetValue(boltTypeAttribute, string.Empty) != bodyAttributes.TryGetValue(boltTypeAttribute, string.Empty))
                {
                    continue;
                }

                if (groupedBolt.Attributes.TryGetValue(gradeAttribute, string.Empty) != bodyAttributes.TryGetValue(gradeAttribute, string.Empty))
                {
                    continue;
                }

                if (groupedBolt.Attributes.TryGetValue(holdingDownSpecAttribute, string.Empty) != bodyAttributes.TryGetValue(holdingDownSpecAttribute, string.Empty))
                {
                    continue;
                }

                if (Math.Abs(groupedBolt.Attributes.TryGetValue(gripAttribute, Length.Zero) - bodyAttributes.TryGetValue(gripAttribute, Length.Zero)) > 0.01)
                {
                    continue;
                }

                if (Math.Abs(groupedBolt.Attributes.TryGetValue(boltDiameterAttribute, Length.Zero) - bodyAttributes.TryGetValue(boltDiameterAttribute, Length.Zero)) > 0.01)
                {
                    continue;
                }

                if (groupedBolt.Attributes.TryGetValue(numberInXAttribute, 0) != bodyAttributes.TryGetValue(numberInXAttribute, 0))
                {
                    continue;
                }

                if (groupedBolt.Attributes.TryGetValue(numberInYAttribute, 0) != bodyAttributes.TryGetValue(numberInYAttribute, 0))
                {
                    continue;
                }

                if (Math.Abs(groupedBolt.Attributes.TryGetValue(pitchInXAttribute, Length.Zero) - bodyAttributes.TryGetValue(pitchInXAttribute, Length.Zero)) > 0.01)
                {
                    continue;
                }

                if (Math.Abs(groupedBolt.Attributes.TryGetValue(pitchInYAttribute, Length.Zero) - bodyAttributes.TryGetValue(pitchInYAttribute, Length.Zero)) > 0.01)
                {
                    continue;
                }

                return groupedBolt;
            }

            // A template needs to match only the type, bolt type, grade, holding-down spec, grip
            // and diameter, since the counts and pitches come from the current record.
            foreach (KeyValuePair<Body, BrepSolid> individualBolt in mIndividualBolts)
            {
                Body body = individualBolt.Key;
                if (body.Attributes.TryGetValue(bodyTypeAttribute, Body.BodyType.None) != bodyAttributes.TryGetValue(bodyTypeAttribute, Body.BodyType.None))
                {
                    continue;
                }

                if (body.Attributes.TryGetValue(boltTypeAttribute, string.Empty) != bodyAttributes.TryGetValue(boltTypeAttribute, string.Empty))
                {
                    continue;
                }

                if (body.Attributes.TryGetValue(gradeAttribute, string.Empty) != bodyAttributes.TryGetValue(gradeAttribute, string.Empty))
                {
                    continue;
                }

                if (body.Attributes.TryGetValue(holdingDownSpecAttribute, string.Empty) != bodyAttributes.TryGetValue(holdingDownSpecAttribute, string.Empty))
                {
                    continue;
                }

                if (Math.Abs(body.Attributes.TryGetValue(gripAttribute, Length.Zero) - bodyAttributes.TryGetValue(gripAttribute, Length.Zero)) > 0.01)
                {
                    continue;
                }

                if (Math.Abs(body.Attributes.TryGetValue(boltDiameterAttribute, Length.Zero) - bodyAttributes.TryGetValue(boltDiameterAttribute, Length.Zero)) > 0.01)
                {
                    continue;
                }

                //Grouped bolt found, build it and add it to the list of grouped bolts, to be used later if necessary.
                int numberInX = (int)bodyAttributes[mModel.GetAttributeDefinition("NumberInX")];
                int numberInY = (int)bodyAttributes[mModel.GetAttributeDefinition("NumberInY")];
                double pitchInX = (Length)bodyAttributes[mModel.GetAttributeDefinition("PitchInX")];
                double pitchInY = (Length)bodyAttributes[mModel.GetAttributeDefinition("PitchInY")];

                BrepSolid boltSolid = null;
                // The template solid, counts and pitches go to ReplicateSolid, which fills
                // boltSolid through the ref parameter.
                ReplicateSolid(individualBolt.Value, numberInX, numberInY, pitchInX, pitchInY, ref boltSolid);

                Body groupBolt = new Body(mModel, boltSolid, false);
                foreach (KeyValuePair<AttributeDefinition, object> attribute in bodyAttributes)
                {
                    groupBolt.Attributes.Add(attribute.Key, attribute.Value);
                }
                // Every attribute comes from the current record except Length, which is taken from
                // the template bolt.
                groupBolt.Attributes[lengthAttribute] = individualBolt.Key.Attributes[lengthAttribute];

                // Cached so that later records with the same fields reuse this body through the
                // first loop.
                mGroupedBolts.Add(groupBolt);

                return groupBolt;
            }

            // Reached when the record had no geometry and no earlier bolt matches its fields.
            return null;
        }
		#endregion
	}
}
