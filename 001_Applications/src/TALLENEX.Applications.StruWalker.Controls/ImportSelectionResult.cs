using System.Drawing;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// The import options a user chose before an import: what to import, the colours to give it and the display settings.
    /// </summary>
    public struct ImportSelectionResult
    {
        /// <summary>Keep the viewer's own display options instead of the display settings below.</summary>
        public bool UseOptions;

        /// <summary>Keep the colours the file gives instead of the colours below.</summary>
        public bool UseLayerColor;

        /// <summary>Import the file attachments.</summary>
        public bool ImportFileAttachments;

        /// <summary>Import the user attributes (EUAs).</summary>
        public bool ImportEUAs;

        /// <summary>Import the clashes.</summary>
        public bool ImportClashes;

        /// <summary>Import the grids.</summary>
        public bool ImportGrids;

        /// <summary>Import the annotations.</summary>
        public bool ImportAnnotations;

        /// <summary>Import the bolts.</summary>
        public bool ImportBolts;

        /// <summary>Import the cleats.</summary>
        public bool ImportCleats;

        /// <summary>Import the members.</summary>
        public bool ImportMembers;

        /// <summary>Import the plates.</summary>
        public bool ImportPlates;

        /// <summary>Import the welds.</summary>
        public bool ImportWelds;

        /// <summary>The colour of the axes.</summary>
        public Color AxesColor;

        /// <summary>The colour of the grid.</summary>
        public Color GridColor;

        /// <summary>The colour of the edges.</summary>
        public Color EdgeColor;

        /// <summary>The colour of the bolts.</summary>
        public Color BoltColor;

        /// <summary>The colour of the cleats.</summary>
        public Color CleatColor;

        /// <summary>The colour of the members.</summary>
        public Color MemberColor;

        /// <summary>The colour of the plates.</summary>
        public Color PlateColor;

        /// <summary>The colour of the welds.</summary>
        public Color WeldColor;

        /// <summary>Show the axes.</summary>
        public bool DisplayAxes;

        /// <summary>Show the model grid.</summary>
        public bool DisplayModelGrid;

        /// <summary>Show the clashes.</summary>
        public bool DisplayClashes;

        /// <summary>Show the clip planes.</summary>
        public bool DisplayClipPlanes;

        /// <summary>Show the ground plane.</summary>
        public bool DisplayGroundPlane;

        /// <summary>Show shadows.</summary>
        public bool DisplayShadows;

        /// <summary>Show reflections.</summary>
        public bool DisplayReflections;

        /// <summary>Show the terrain.</summary>
        public bool DisplayTerrain;

        /// <summary>Show the lens flare of the lights that have one.</summary>
        public bool DisplayLensFlare;
    }
}
