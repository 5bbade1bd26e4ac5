/*
 * Reads a line-based solid-model text file into per-kind dictionaries of record objects (ACISBody,
 * ACISFace, ACISCoEdge and so on) keyed by ID, then links those records into a BrepSolid. LoadFile
 * resets all state, sorts each line by its keyword into the matching dictionary, and gives records
 * without an explicit "-N" ID a running index; it then calls GenerateBREPModel. That method walks
 * linked ID chains from body "0" through lumps, the first shell of each lump, its faces, their
 * loops and each loop's coedges, resolving every ID through the Find* lookups. The faces of one
 * shell share a single edge dictionary, so an edge used by two faces becomes one Edge object.
 * SolidModel, IsValidModel and ModelColour report the outcome of the last LoadFile call.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

using TALLENEX.Applications.StruWalker.Controls.Importers.ACIS;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;

namespace TALLENEX.Applications.StruWalker.Controls.Importers
{
    /// <summary>
    /// Holds the records of the last file loaded; each LoadFile call replaces every dictionary and
    /// result, and the Find* methods read whatever that load produced.
    /// </summary>
    public class ACISModelImporter
    {

        #region Private Fields
        /// <summary>
        /// One map per record kind, keyed by the record's ID with every '-' removed; the ID is
        /// either the explicit leading token of the line or the running index assigned while
        /// parsing.
        /// </summary>
        private Dictionary<string, ACISBody> bodies;
        private Dictionary<string, ACISLump> lumps;
        private Dictionary<string, ACISShell> shells;
        private Dictionary<string, ACISFace> faces;
        private Dictionary<string, ACISLoop> loops;
        private Dictionary<string, ACISEdge> edges;
        private Dictionary<string, ACISCoEdge> coedges;
        private Dictionary<string, ACISVertice> vertices;
        private Dictionary<string, ACISPoint> points;
        private Dictionary<string, ACISSurface> surfaces;
        private Dictionary<string, ACISColour> colours;
        private Dictionary<string, ACISStraightCurve> straightcurves;
        private Dictionary<string, ACISConeSurface> conesurfaces;
        /// <summary>
        /// Set by GenerateBREPModel; stays null when a required record kind is absent, but can be
        /// set even when the model is then judged invalid because it is not closed.
        /// </summary>
        private BrepSolid brepmodel;
        /// <summary>
        /// The last non-white colour attribute found, or white; only assigned once a closed model
        /// with at least one lump has been built.
        /// </summary>
        private System.Drawing.Color brepmodelcolour;
        /// <summary>
        /// True only when the built solid is closed and has at least one lump.
        /// </summary>
        private bool validmodel;
        #endregion


        #region Constructors
        /// <summary>
        /// Starts with empty maps so the Find* lookups return null rather than throw before any
        /// file is loaded.
        /// </summary>
        public ACISModelImporter()
        {
            this.bodies = new Dictionary<string, ACISBody>();
            this.lumps = new Dictionary<string, ACISLump>();
            this.shells = new Dictionary<string, ACISShell>();
            this.faces = new Dictionary<string, ACISFace>();
            this.loops = new Dictionary<string, ACISLoop>();
            this.edges = new Dictionary<string, ACISEdge>();
            this.coedges = new Dictionary<string, ACISCoEdge>();
            this.vertices = new Dictionary<string, ACISVertice>();
            this.points = new Dictionary<string, ACISPoint>();
            this.surfaces = new Dictionary<string, ACISSurface>();
            this.straightcurves = new Dictionary<string, ACISStraightCurve>();
            this.conesurfaces = new Dictionary<string, ACISConeSurface>();
            this.colours = new Dictionary<string, ACISColour>();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Null before loading, when the file is missing or cannot be opened, or when required
        /// records are absent; check IsValidModel before use, since an unclosed solid is still
        /// returned here.
        /// </summary>
        public BrepSolid SolidModel
        {
            get { return this.brepmodel; }
        }

        public bool IsValidModel
        {
            get { return validmodel; }
        }

        /// <summary>
        /// Defaults to Color.Empty and keeps the value from an earlier load unless the current load
        /// produces a valid model.
        /// </summary>
        public System.Drawing.Color ModelColour
        {
            get { return brepmodelcolour; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns false only when the file is missing or cannot be opened; a file that parses but
        /// yields no valid model still returns true, so callers must read IsValidModel. Exceptions
        /// thrown while parsing or building are not caught here.
        /// </summary>
        public bool LoadFile(string filename)
        {
            // Clears the results and replaces every map so records from a previous file can
            // neither be found nor collide with the new IDs.
            this.validmodel = false;
            this.brepmodel = null;
            this.bodies = new Dictionary<string, ACISBody>();
            this.lumps = new Dictionary<string, ACISLump>();
            this.shells = new Dictionary<string, ACISShell>();
            this.faces = new Dictionary<string, ACISFace>();
            this.loops = new Dictionary<string, ACISLoop>();
            this.edges = new Dictionary<string, ACISEdge>();
            this.coedges = new Dictionary<string, ACISCoEdge>();
            this.vertices = new Dictionary<string, ACISVertice>();
            this.points = new Dictionary<string, ACISPoint>();
            this.surfaces = new Dictionary<string, ACISSurface>();
            this.straightcurves = new Dictionary<string, ACISStraightCurve>();
            this.conesurfaces = new Dictionary<string, ACISConeSurface>();
            this.colours = new Dictionary<string, ACISColour>();


            //check file exists
            if (!File.Exists(filename)) return false;
            // Opening can still fail after the existence check, for example when the file is
            // locked; that case also returns false.
            FileStream fs;
            try { fs = File.OpenRead(filename); }
            catch { return false; }
            StreamReader reader = new StreamReader(fs);
            string line = string.Empty;
            // Running index used as the ID of lines that carry no explicit '-N' ID. It advances on
            // every recognised record and, in the default branch, on unrecognised lines ending in
            // '#', so lines without '#', such as header lines, use no index.
            int linenumber = 0;
            while (!reader.EndOfStream)
            {
                // Splitting on single spaces turns two adjacent spaces into an empty token, which
                // counts toward the length checks below. The keyword comes from the second token
                // when the first is an ID such as '-12', otherwise from the first, and it is
                // lowercased and trimmed so case and stray carriage returns do not matter.
                line = reader.ReadLine();
                // Split the line up into space delimited strings
                string[] splitline = line.Split(' ');
                // check the first character in order to see if we already have an id on this line
                switch (splitline[0].StartsWith("-") ? splitline[1].ToLower().Trim() : splitline[0].ToLower().Trim())
                {
                    // Each case follows one pattern: give an ID-less line the next index, skip
                    // lines with too few tokens, then store the record under its ID with '-'
                    // stripped. Example: 'lump ...' read when the index is 3 becomes
                    // ['3','lump',...] and is stored under '3', while '-7 lump ...' is stored
                    // under '7'. A repeated ID makes Dictionary.Add throw ArgumentException, which
                    // escapes LoadFile.
                    case "body":
                        // Check the line for an id - if it is missing then add a line number as the ID
                        if (!splitline[0].StartsWith("-")) { splitline = PrependLineNumber(splitline, linenumber); linenumber++; }
                        // The minimum token count differs per kind and includes the ID token; a
                        // line that fails the check is dropped silently, yet it has already used
                        // up its index.
                        if (splitline.Length > 3)
                        {
                            bodies.Add(splitline[0].Replace("-", "").Trim(), new ACISBody(splitline));
                        }
                        break;
                    case "lump":
                        // Check the line for an id - if it is missing then add a line number as the ID
                        if (!splitline[0].StartsWith("-")) { splitline = PrependLineNumber(splitline, linenumber); linenumber++; }
                        if (splitline.Length > 4)
                        {
                            lumps.Add(splitline[0].Replace("-", "").Trim(), new ACISLump(splitline));
                        }
                        break;
                    case "shell":
                        // Check the line for an id - if it is missing then add a line number as the ID
                        if (!splitline[0].StartsWith("-")) { splitline = PrependLineNumber(splitline, linenumber); linenumber++; }
                        if (splitline.Length > 5)
                        {
                            shells.Add(splitline[0].Replace("-", "").Trim(), new ACISShell(splitline));
                        }
                        break;
                    case "face":
                        // Check the line for an id - if it is missing then add a line number as the ID
                        if (!splitline[0].StartsWith("-")) { splitline = PrependLineNumber(splitline, linenumber); linenumber++; }
                        if (splitline.Length > 7)
                        {
                            faces.Add(splitline[0].Replace("-", "").Trim(), new ACISFace(splitline));
                        }
                        break;
                    case "loop":
                        // Check the line for an id - if it is missing then add a line number as the ID
                        if (!splitline[0].StartsWith("-")) { splitline = PrependLineNumber(splitline, linenumber); linenumber++; }
                        if (splitline.Length > 4)
                        {
                            loops.Add(splitline[0].Replace("-", "").Trim(), new ACISLoop(splitline));
                        }
                        break;
                    case "edge":
                        // Check the line for an id - if it is missing then add a line number as the ID
                        if (!splitline[0].StartsWith("-")) { splitline = PrependLineNumber(splitline, linenumber); linenumber++; }
                        if (splitline.Length > 8)
                        {
                            edges.Add(splitline[0].Replace("-", "").Trim(), new ACISEdge(splitline));
                        }
                        break;
                    case "coedge":
                        // Check the line for an id - if it is missing then add a line number as the ID
                        if (!splitline[0].StartsWith("-")) { splitline = PrependLineNumber(splitline, linenumber); linenumber++; }
                        if (splitline.Length > 8)
                        {
                            coedges.Add(splitline[0].Replace("-", "").Trim(), new ACISCoEdge(splitline));
                        }
                        break;
                    case "vertex":
                        // Check the line for an id - if it is missing then add a line number as the ID
                        if (!splitline[0].StartsWith("-")) { splitline = PrependLineNumber(splitline, linenumber); linenumber++; }
                        if (splitline.Length > 4)
                        {
                            vertices.Add(splitline[0].Replace("-", "").Trim(), new ACISVertice(splitline));
                        }
                        break;
                    case "point":
                        // Check the line for an id - if it is missing then add a line number as the ID
                        if (!splitline[0].StartsWith("-")) { splitline = PrependLineNumber(splitline, linenumber); linenumber++; }
                        if (splitline.Length > 5)
                        {
                            points.Add(splitline[0].Replace("-", "").Trim(), new ACISPoint(splitline));
                        }
                        break;
                    // Plane surfaces go into the map that CreateShell tries first when it resolves
                    // a face's surface.
                    case "plane-surface":
                        // Check the line for an id - if it is missing then add a line number as the ID
                        if (!splitline[0].StartsWith("-")) { splitline = PrependLineNumber(splitline, linenumber); linenumber++; }
                        if (splitline.Length > 12)
                        {
                            surfaces.Add(splitline[0].Replace("-", "").Trim(), new ACISSurface(splitline));
                        }
                        break;
                    // Only straight-curve records are kept as curves, so an edge that refers to
                    // any other curve kind gets null from FindStraightCurve.
                    case "straight-curve":
                        // Check the line for an id - if it is missing then add a line number as the ID
                        if (!splitline[0].StartsWith("-")) { splitline = PrependLineNumber(splitline, linenumber); linenumber++; }
                        if (splitline.Length > 8)
                        {
                            straightcurves.Add(splitline[0].Replace("-", "").Trim(), new ACISStraightCurve(splitline));
                        }
                        break;
                    // Cone surfaces are kept in their own map, which CreateShell consults only
                    // when a face's surface ID is not a plane.
                    case "cone-surface":
                        // Check the line for an id - if it is missing then add a line number as the ID
                        if (!splitline[0].StartsWith("-")) { splitline = PrependLineNumber(splitline, linenumber); linenumber++; }
                        if (splitline.Length > 14)
                        {
                            conesurfaces.Add(splitline[0].Replace("-", "").Trim(), new ACISConeSurface(splitline));
                        }
                        break;
                    // Colour attributes are gathered for GenerateBREPModel, which picks one colour
                    // for the whole model; nothing here ties them to faces.
                    case "color-adesk-attrib":
                        // Check the line for an id - if it is missing then add a line number as the ID
                        if (!splitline[0].StartsWith("-")) { splitline = PrependLineNumber(splitline, linenumber); linenumber++; }
                        if (splitline.Length > 6)
                        {
                            colours.Add(splitline[0].Replace("-", "").Trim(), new ACISColour(splitline));
                        }
                        break;
                    default:
                        // A record of another kind still takes its line number as its ID, so the records after it keep theirs
                        if (!splitline[0].StartsWith("-") && line.TrimEnd().EndsWith("#")) linenumber++;
                        break;
                }
            }
            reader.Close();
            fs.Close();
            reader = null;
            fs = null;

            // Building waits until every line is read because records refer to each other by ID in
            // both directions.
            GenerateBREPModel();

            return true;
        }

        /// <summary>
        /// Returns a new array one element longer, with the number as token 0 and the original
        /// tokens shifted right, so every record constructor finds the ID at index 0 whether or not
        /// the line had one. Example: ['face','x'] with 5 gives ['5','face','x'].
        /// </summary>
        private string[] PrependLineNumber(string[] input, int lineNumber)
        {
            string[] final = new string[input.Length + 1];
            Array.Copy(input, 0, final, 1, input.Length);
            final[0] = lineNumber.ToString();
            return final;
        }

        /// <summary>
        /// Each Find* method returns the record stored under exactly this ID, or null when there is
        /// none, with no trimming or case change. Stored keys have every '-' removed, so an ID of
        /// '-1' always returns null.
        /// </summary>
        public ACISBody FindBody(string id)
        {
            if (this.bodies.ContainsKey(id)) return this.bodies[id]; else return null;
        }

        /// <summary>
        /// Called by the coedge walks with next, previous and partner IDs.
        /// </summary>
        public ACISCoEdge FindCoEdge(string id)
        {
            if (this.coedges.ContainsKey(id)) return coedges[id]; else return null;
        }

        /// <summary>
        /// Callers use the result directly, so every edge ID named by a coedge must exist.
        /// </summary>
        public ACISEdge FindEdge(string id)
        {
            if (this.edges.ContainsKey(id)) return this.edges[id]; else return null;
        }

        public ACISFace FindFace(string id)
        {
            if (this.faces.ContainsKey(id)) return this.faces[id]; else return null;
        }

        public ACISLoop FindLoop(string id)
        {
            if (loops.ContainsKey(id)) return loops[id]; else return null;
        }

        public ACISLump FindLump(string id)
        {
            if (lumps.ContainsKey(id)) return lumps[id]; else return null;
        }

        public ACISPoint FindPoint(string id)
        {
            if (this.points.ContainsKey(id)) return this.points[id]; else return null;
        }

        public ACISShell FindShell(string id)
        {
            if (this.shells.ContainsKey(id)) return this.shells[id]; else return null;
        }

        public ACISVertice FindVertice(string id)
        {
            if (this.vertices.ContainsKey(id)) return this.vertices[id]; else return null;
        }

        /// <summary>
        /// Finds plane-surface records only; cone surfaces need FindConeSurface.
        /// </summary>
        public ACISSurface FindSurface(string id)
        {
            if (this.surfaces.ContainsKey(id)) return this.surfaces[id]; else return null;
        }

        public ACISConeSurface FindConeSurface(string id)
        {
            if (this.conesurfaces.ContainsKey(id)) return this.conesurfaces[id]; else return null;
        }

        /// <summary>
        /// Returns null for an edge whose curve is another kind; CreateNewCoedges then builds the
        /// edge without a line.
        /// </summary>
        public ACISStraightCurve FindStraightCurve(string id)
        {
            if (this.straightcurves.ContainsKey(id)) return this.straightcurves[id]; else return null;
        }

        public ACISColour FindColour(string id)
        {
            if (this.colours.ContainsKey(id)) return this.colours[id]; else return null;
        }


        #endregion

        #region Private Methods
        /// <summary>
        /// Turns the parsed records into a BrepSolid and sets validmodel and, for a valid model,
        /// brepmodelcolour.
        /// </summary>
        private void GenerateBREPModel()
        {
            // All six of these kinds need at least one record. Points, vertices and surfaces are
            // not counted here, so a gap in them only surfaces when the builders look them up.
            if (this.lumps.Count < 1 | this.bodies.Count < 1 | this.coedges.Count < 1 | this.edges.Count < 1 | this.loops.Count < 1 | this.faces.Count < 1)
            {
                this.validmodel = false;
                this.brepmodel = null;
            }
            else
            {
                // first create the lumps

                List<Lump> lumplist = new List<Lump>();
                // The walk starts at the body stored under '0', which is either the first ID-less
                // recognised record or a body written as '-0'. If no body has that ID, the indexer
                // throws KeyNotFoundException.
                ACISLump firstlump = FindLump(this.bodies["0"].FirstLumpID);
                lumplist.Add(CreateLump(firstlump));

                // Lumps form a singly linked chain through NextLumpID that ends at '-1'. Example:
                // a body pointing at lump 1, lump 1 pointing at 4, and lump 4 pointing at -1 gives
                // lumps 1 and 4 in that order.
                string nexttlumpi = firstlump.NextLumpID;
                while (nexttlumpi != "-1")
                {
                    ACISLump lump = FindLump(nexttlumpi);
                    lumplist.Add(CreateLump(lump));
                    nexttlumpi = lump.NextLumpID;
                }

                this.brepmodel = new BrepSolid(lumplist.ToArray());

                // An unclosed solid stays in brepmodel but is marked invalid, and the colour is
                // left as it was.
                if (!this.brepmodel.IsClosed) this.validmodel = false;
                else
                {
                    if (this.brepmodel.LumpList.Count() > 0)
                    {
                        this.validmodel = true;

                        // The last non-white colour in enumeration order wins. Example: white,
                        // red, blue gives blue, while all-white records give white.
                        if (this.colours.Count > 0)
                        {
                            this.brepmodelcolour = System.Drawing.Color.White;
                            for (int s = 0; s < this.colours.Count(); s++)
                            {
                                if (this.colours.ElementAt(s).Value.Colour != System.Drawing.Color.White)
                                {
                                    this.brepmodelcolour = this.colours.ElementAt(s).Value.Colour;
                                }
                            }
                        }
                        else
                        {
                            this.brepmodelcolour = System.Drawing.Color.White;
                        }
                    }
                    else
                    {
                        this.validmodel = false;
                    }
                }
            }
        }

        /// <summary>
        /// Only the lump's first shell is converted; any further shells linked from it are not
        /// followed.
        /// </summary>
        private Lump CreateLump(ACISLump lump)
        {
            // create the first shell
            ACISShell firstshell = FindShell(lump.FirstShellID);
            Shell[] shellis = new Shell[1] { CreateShell(firstshell) };

            return new Lump(shellis);

        }

        /// <summary>
        /// Walks the face chain from FirstFaceID through NextFaceInSequence until '-1' and builds
        /// one Face for each record whose surface is a plane or a cone. Each next ID must name an
        /// existing face, because the following pass reads its fields.
        /// </summary>
        private Shell CreateShell(ACISShell shell)
        {
            // create the first face
            List<Face> shellfaces = new List<Face>();
            ACISFace firstface = FindFace(shell.FirstFaceID);

            // Shared by every face of this shell, so an edge used by two faces becomes a single
            // Edge object that both faces point to.
            Dictionary<string, Edge> edgelist = new Dictionary<string, Edge>();

            while (true)
            {
                // locate the supporting surface
                ACISSurface srf;
                // first lets try the plane surfaces
                srf = FindSurface(firstface.SurfaceID);

                // assume its a cone otherwise
                if (srf == null)
                {
                    // A face whose surface ID matches neither a plane nor a cone is left out of
                    // the shell, while later faces are still processed.
                    ACISConeSurface consrf = FindConeSurface(firstface.SurfaceID);
                    if (consrf != null)
                    {
                        // The cone is built from the record's centre, axis, radius ratio and sine
                        // angle as ACISConeSurface parsed them.
                        TALLENEX.Shared.Geometry.SolidModel.Cone cone = new TALLENEX.Shared.Geometry.SolidModel.Cone(consrf.Center, consrf.Axis, consrf.RadiusRatio, consrf.SINAngle);
                        shellfaces.Add(new Face(cone, CreateLoops(firstface, ref edgelist)));
                    }
                }
                else
                {
                    Plane splane = srf.SurfacePlane;
                    shellfaces.Add(new Face(splane, CreateLoops(firstface, ref edgelist)));
                }

                if (firstface.NextFaceInSequence != "-1")
                {
                    firstface = FindFace(firstface.NextFaceInSequence);
                }
                else break;
            }

            return new Shell(shellfaces.ToArray());
        }

        /// <summary>
        /// Walks the loop chain from the face's FirstLoopID through NextLoopID until '-1' and turns
        /// each loop into a Loop. The shared edgelist is passed on so edges stay unique across the
        /// loops and faces of the shell.
        /// </summary>
        private Loop[] CreateLoops(ACISFace face, ref Dictionary<string, Edge> edgelist)
        {
            // grab the first loop
            ACISLoop loop = FindLoop(face.FirstLoopID);

            List<Loop> outloops = new List<Loop>();

            while (true)
            {
                Loop lp = new Loop(CreateNewCoedges(loop, ref edgelist));
                outloops.Add(lp);
                if (loop.NextLoopID != "-1")
                {
                    loop = FindLoop(loop.NextLoopID);
                }
                else break;
            }
            return outloops.ToArray();
        }

        /// <summary>
        /// Builds the coedges of one loop together with each one's partner, and links every Edge to
        /// its forward and reversed Coedge. Unlike CreateNewCoedges it keeps its own edgelist, so
        /// edges are shared only within this loop. Any exception during the walk makes it return
        /// null.
        /// </summary>
        private Coedge[] CreateCoEdges(ACISLoop loop)
        {
            Dictionary<string, Coedge> edges = new Dictionary<string, Coedge>();
            // grab the first coedge
            ACISCoEdge coedge = this.FindCoEdge(loop.CoEdgeID);

            // the loop increments around the chain back to the first edge record
            string startid = coedge.ID;


            Dictionary<string, Edge> edgelist = new Dictionary<string, Edge>();


            try
            {
                while (true)
                {
                    // find my partner
                    ACISCoEdge partner = FindCoEdge(coedge.PartnerID);

                    // Edges come from CreateEdge, whose vertex order depends on the edge record's
                    // direction text.
                    if (!edgelist.ContainsKey(coedge.EdgeID)) edgelist.Add(coedge.EdgeID, CreateEdge(coedge));

                    // create the coedges
                    if (!edges.ContainsKey(coedge.ID))
                        edges.Add(coedge.ID, new Coedge(null, edgelist[coedge.EdgeID], coedge.Direction));

                    if (coedge.Direction == Coedge.Direction.Forward)
                        edgelist[coedge.EdgeID].ForwardCoedge = edges[coedge.ID];
                    else
                        edgelist[coedge.EdgeID].ReversedCoedge = edges[coedge.ID];


                    // A partner with the opposite direction keeps that direction; a partner with
                    // the same direction is given the opposite one, so each edge ends up with one
                    // forward and one reversed coedge. Example: a reversed coedge with a reversed
                    // partner makes the partner Forward and sets it as ForwardCoedge.
                    if (partner.Direction != coedge.Direction)
                    {
                        if (!edges.ContainsKey(partner.ID))
                            edges.Add(partner.ID, new Coedge(null, edgelist[coedge.EdgeID], partner.Direction));

                        if (partner.Direction == Coedge.Direction.Forward)
                            edgelist[coedge.EdgeID].ForwardCoedge = edges[partner.ID];
                        else
                            edgelist[coedge.EdgeID].ReversedCoedge = edges[partner.ID];
                    }
                    else
                    {
                        if (partner.Direction != Coedge.Direction.Forward)
                        {
                            if (!edges.ContainsKey(partner.ID))
                                edges.Add(partner.ID, new Coedge(null, edgelist[coedge.EdgeID], Coedge.Direction.Forward));

                            edgelist[coedge.EdgeID].ForwardCoedge = edges[partner.ID];
                        }
                        else
                        {
                            if (!edges.ContainsKey(partner.ID))
                                edges.Add(partner.ID, new Coedge(null, edgelist[coedge.EdgeID], Coedge.Direction.Reversed));

                            edgelist[coedge.EdgeID].ReversedCoedge = edges[partner.ID];
                        }
                    }




                    // The walk stops when the next coedge is the one it started from, or when the
                    // chain ends with '-1'.
                    if (startid == coedge.NextCoEdgeID) break;


                    if (coedge.NextCoEdgeID != "-1") coedge = FindCoEdge(coedge.NextCoEdgeID);
                    else break;
                }

                // The array holds the loop's coedges and their partners in the dictionary's
                // enumeration order, not strictly in chain order.
                return edges.Values.ToArray();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds one Coedge per coedge record of the loop by following NextCoEdgeID from the
        /// loop's first coedge until the walk returns to the start or reaches '-1'. Example: the
        /// chain 10→11→12→10 yields three coedges. Edges are taken from, or added to, the caller's
        /// edgelist, so an edge met again from another loop or face reuses the same Edge. This
        /// method does not set the forward or reversed links on the Edge.
        /// </summary>
        private Coedge[] CreateNewCoedges(ACISLoop loop, ref Dictionary<string, Edge> edgelist)
        {
            Dictionary<string, Coedge> edges = new Dictionary<string, Coedge>();
            // grab the first coedge
            ACISCoEdge coedge = this.FindCoEdge(loop.CoEdgeID);

            // the loop increments around the chain back to the first edge record
            string startid = coedge.ID;
            do
            {
                // A new edge takes its vertices from the points of the edge record's start and end
                // vertices: a 'forward' edge keeps that order, and any other direction text swaps
                // it. This check is case-sensitive, unlike the one in FindEdgePositions.
                if(!edgelist.ContainsKey(coedge.EdgeID))
                {
                    var eg = FindEdge(coedge.EdgeID);
                    var sv = FindVertice(eg.StartPointID);
                    var ev = FindVertice(eg.EndPointID);
                    Vertex v1, v2;
                    if (eg.Direction == "forward")
                    {
                        v1 = new Vertex(FindPoint(sv.PointID).PointPos);
                        v2 = new Vertex(FindPoint(ev.PointID).PointPos);
                    }
                    else
                    {
                        v2 = new Vertex(FindPoint(sv.PointID).PointPos);
                        v1 = new Vertex(FindPoint(ev.PointID).PointPos);
                    }
                    // With no curve, or a curve ID that is not a straight-curve record, the edge
                    // is built without a line. The entry is keyed by the edge record's own ID, and
                    // the Coedge below looks it up by coedge.EdgeID, so the two must match.
                    if (eg.CurveID == "-1")
                        edgelist.Add(eg.ID, new Edge(v1, v2));
                    else
                    {
                        var sc = FindStraightCurve(eg.CurveID);
                        if (sc != null)
                            edgelist.Add(eg.ID, new Edge(v1, v2, sc.LineCurve));
                        else
                            edgelist.Add(eg.ID, new Edge(v1, v2));
                    }
                }
                // Create the coedge
                if (!edges.ContainsKey(coedge.ID))
                    edges.Add(coedge.ID, new Coedge(null, edgelist[coedge.EdgeID], coedge.Direction));

                // Stopping at '-1' lets an open chain end; otherwise the do-while ends once the
                // next coedge is the first one again.
                if (coedge.NextCoEdgeID == "-1") break;
                coedge = this.FindCoEdge(coedge.NextCoEdgeID);
            } while (startid != coedge.ID);
            return edges.Values.ToArray();
        }

        /// <summary>
        /// Returns true when this coedge's end point differs from the start point of the next
        /// coedge, meaning the loop does not meet at that joint, and false when they meet; no
        /// record is changed. End points are taken in coedge order, so a reversed coedge swaps its
        /// edge's start and end.
        /// </summary>
        private bool CheckAndRepairCoEdge(ACISCoEdge coedge)
        {
            ACISCoEdge prev = FindCoEdge(coedge.PreviousCoEdgeID);
            ACISCoEdge next = FindCoEdge(coedge.NextCoEdgeID);
            // firstly find the edge positions
            Vector3 edgestart;
            Vector3 edgeend;
            if (coedge.Direction == Coedge.Direction.Forward)
            {
                FindEdgePositions(coedge, out edgestart, out edgeend);
            }
            else
            {
                FindEdgePositions(coedge, out edgeend, out edgestart);
            }
            // then the next coedge
            Vector3 nextstart, nextend;
            if (next.Direction == Coedge.Direction.Forward)
            {
                FindEdgePositions(next, out nextstart, out nextend);
            }
            else
            {
                FindEdgePositions(next, out nextend, out nextstart);
            }
            Vector3 prevstart, prevend;
            if (prev.Direction == Coedge.Direction.Forward)
            {
                FindEdgePositions(prev, out prevstart, out prevend);
            }
            else
            {
                FindEdgePositions(prev, out prevstart, out prevend);
            }


            if (edgeend != nextstart) return true;


            return false;
        }

        private void CreateCoEdges(string startid, Coedge.Direction direction)
        {

        }

        /// <summary>
        /// Gives the edge's start and end points, swapped when the edge record's direction is
        /// anything other than 'forward' (compared ignoring case and surrounding spaces). Callers
        /// swap them again for a reversed coedge, so a reversed coedge on a reversed edge reports
        /// the vertex points in their stored order.
        /// </summary>
        private void FindEdgePositions(ACISCoEdge coedge, out Vector3 start, out Vector3 end)
        {
            ACISEdge edge = FindEdge(coedge.EdgeID);
            ACISVertice sverts = FindVertice(edge.StartPointID);
            ACISVertice everts = FindVertice(edge.EndPointID);
            if (edge.Direction.ToLower().Trim() == "forward")
            {
                start = FindPoint(sverts.PointID).PointPos;
                end = FindPoint(everts.PointID).PointPos;
            }
            else
            {
                start = FindPoint(everts.PointID).PointPos;
                end = FindPoint(sverts.PointID).PointPos;
            }
        }


        /// <summary>
        /// Builds an Edge from the coedge's edge record. A 'forward' edge puts the end vertex's
        /// point first, and any other direction text puts the start vertex's point first; the
        /// comparison is exact and case-sensitive. A curve ID other than '-1' must name a
        /// straight-curve record because the lookup result is used directly, and inside
        /// CreateCoEdges a failure there is caught and returns null.
        /// </summary>
        private Edge CreateEdge(ACISCoEdge coedge)
        {
            ACISEdge edge = FindEdge(coedge.EdgeID);
            ACISVertice svert = FindVertice(edge.StartPointID);
            ACISVertice evert = FindVertice(edge.EndPointID);
            if (edge.CurveID != "-1")
            {
                Line line = FindStraightCurve(edge.CurveID).LineCurve;
                ACISPoint spoint = FindPoint(svert.PointID);
                ACISPoint epoint = FindPoint(evert.PointID);
                if (edge.Direction != "forward")
                {
                    return new Edge(new Vertex(spoint.PointPos), new Vertex(epoint.PointPos), line);
                }
                else
                {
                    return new Edge(new Vertex(epoint.PointPos), new Vertex(spoint.PointPos), line);
                }
            }
            else
            {
                if (edge.Direction != "forward")
                {
                    return new Edge(new Vertex(FindPoint(svert.PointID).PointPos), new Vertex(FindPoint(evert.PointID).PointPos));
                }
                else
                {
                    return new Edge(new Vertex(FindPoint(evert.PointID).PointPos), new Vertex(FindPoint(svert.PointID).PointPos));
                }
            }

        }

        /// <summary>
        /// Works like CreateEdge(ACISCoEdge) but first swaps the two points for a Reversed
        /// direction, so the two swaps combine. On a 'forward' edge, Forward gives (end, start) and
        /// Reversed gives (start, end).
        /// </summary>
        private Edge CreateEdge(ACISCoEdge coedge, Coedge.Direction direction)
        {
            ACISEdge edge = FindEdge(coedge.EdgeID);
            ACISVertice svert = FindVertice(edge.StartPointID);
            ACISVertice evert = FindVertice(edge.EndPointID);
            ACISPoint spoint, epoint;
            if (direction == Coedge.Direction.Reversed)
            {
                epoint = FindPoint(svert.PointID);
                spoint = FindPoint(evert.PointID);
            }
            else
            {
                spoint = FindPoint(svert.PointID);
                epoint = FindPoint(evert.PointID);
            }
            if (edge.CurveID != "-1")
            {
                Line line = FindStraightCurve(edge.CurveID).LineCurve;
                if (edge.Direction != "forward")
                {
                    return new Edge(new Vertex(spoint.PointPos), new Vertex(epoint.PointPos), line);
                }
                else
                {
                    return new Edge(new Vertex(epoint.PointPos), new Vertex(spoint.PointPos), line);
                }
            }
            else
            {
                if (edge.Direction != "forward")
                {
                    return new Edge(new Vertex(spoint.PointPos), new Vertex(epoint.PointPos));
                }
                else
                {
                    return new Edge(new Vertex(epoint.PointPos), new Vertex(spoint.PointPos));
                }
            }
        }

        #region Create returned edges
        /// <summary>
        /// Gives every Edge reached from the map both a forward and a reversed Coedge, adding any
        /// missing one under a key made of the entry's index plus 'forward' or 'reversed';
        /// Dictionary.Add throws if that key already exists. The loop bound is re-read on each
        /// pass, so added entries are visited too, but their Edge already has both sides set, so
        /// they add nothing more. Always returns true.
        /// </summary>
        private bool CreateReturnCoEdges(ref Dictionary<string, Coedge> edges)
        {
            for (int i = 0; i < edges.Count; i++)
            {
                if (edges.ElementAt(i).Value.Edge.ForwardCoedge == null)
                {
                    edges.Add(i.ToString() + "forward", new Coedge(null, edges.ElementAt(i).Value.Edge, Coedge.Direction.Forward));
                    edges.ElementAt(i).Value.Edge.ForwardCoedge = edges[i.ToString() + "forward"];
                }
                if (edges.ElementAt(i).Value.Edge.ReversedCoedge == null)
                {
                    edges.Add(i.ToString() + "reversed", new Coedge(null, edges.ElementAt(i).Value.Edge, Coedge.Direction.Reversed));
                    edges.ElementAt(i).Value.Edge.ReversedCoedge = edges[i.ToString() + "reversed"];
                }
            }
            return true;
        }
        #endregion
        #endregion
    }
}
