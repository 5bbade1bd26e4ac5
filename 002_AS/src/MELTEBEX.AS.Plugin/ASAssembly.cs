namespace MELTEBEX.AS.Plugin.Models
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml;

    /// <summary>
    /// Class ASAssembly.
    /// </summary>
    [DebuggerDisplay("{AssemblyName} : AssemblyID={AssemblyID}")]
    public class ASAssembly
    {
        /// <summary>
        /// Gets or sets an string of the Advance Steel Assembly ID.
        /// </summary>
        /// <value>A string of the reference to the Assembly in the Autodesk Advance Steel model</value>
        public string AssemblyID { get; set; }

        /// <summary>
        /// Gets or sets the assembly.
        /// </summary>
        /// <value>The assembly.</value>
        public string AssemblyName { get; set; }

        /// <summary>
        /// Get or sets a list of Entity IDs that make up this AssemblyId.
        /// </summary>
        /// <value>The entity i ds.</value>
        public List<string> EntityIDs { get; set; }
        /// <summary>
        /// Gets or sets the XML node describing this Assembly.
        /// </summary>
        /// <value>The assembly XML node.</value>
        public XmlNode Assembly { get; set; }

        /// <summary>
        /// Gets or sets the connected objects.
        /// </summary>
        /// <value>The connected objects.</value>
        public List<string> ConnectedObjects { get; set; }
    } // End of Class ASAssembly
} // End of NameSpace BIMREVIEW.AS.Plugin.Models
