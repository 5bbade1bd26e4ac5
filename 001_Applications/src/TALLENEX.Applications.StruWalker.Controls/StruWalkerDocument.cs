using System.Collections.Generic;
using System.Drawing;
using TALLENEX.Shared.Graphics3D;
using TALLENEX.Shared.Utility;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// What the viewer has open: the models and how they are shown.
    /// </summary>
    public partial class StruWalkerDocument
    {
        private readonly List<StruWalkerModel> mModels = new List<StruWalkerModel>();

        /// <summary>The models.</summary>
        public IList<StruWalkerModel> Models
        {
            get { return mModels.AsReadOnly(); }
        }

        /// <summary>The file the document was read from.</summary>
        public string DocumentPath { get; set; }

        /// <summary>The units lengths are shown in.</summary>
        public UnitsOfMeasurement Units { get; set; }

        /// <summary>The units masses are shown in.</summary>
        public UnitsOfMass UnitsOfMass { get; set; }

        /// <summary>The colour of the grid.</summary>
        public Color GridColor { get; set; } = Color.Gray;

        /// <summary>The colour of the axes.</summary>
        public Color AxesColor { get; set; } = Color.Red;

        /// <summary>The colour of the edges.</summary>
        public Color EdgeColor { get; set; } = Color.Black;

        /// <summary>Whether the axes are shown.</summary>
        public bool DisplayAxes { get; set; } = true;

        /// <summary>Whether the grid is shown.</summary>
        public bool DisplayGrid { get; set; } = true;

        /// <summary>Whether the clashes are shown.</summary>
        public bool DisplayClashes { get; set; } = true;

        /// <summary>Whether the clip planes are shown.</summary>
        public bool DisplayPlanes { get; set; }

        /// <summary>Whether the ground plane is shown.</summary>
        public bool GroundPlaneEnabled { get; set; }

        /// <summary>Whether shadows are shown.</summary>
        public bool DisplayShadows { get; set; }

        /// <summary>Whether reflections are shown.</summary>
        public bool DisplayReflections { get; set; }

        /// <summary>Whether the terrain is shown.</summary>
        public bool DisplayTerrain { get; set; }

        /// <summary>The lights; a new document has the sun, a directional light with a lens flare.</summary>
        public List<DirectionalLight> Lights { get; } = new List<DirectionalLight> { new DirectionalLight { LensFlare = true } };

        /// <summary>What the document's file holds beside the models, such as the view it opens with.</summary>
        public AdditionalSerialisedData AdditionalSerialisedData { get; set; }

        /// <summary>
        /// Adds a model.
        /// </summary>
        /// <param name="model">the model</param>
        public void AddModel(StruWalkerModel model)
        {
            mModels.Add(model);
        }
    }
}
