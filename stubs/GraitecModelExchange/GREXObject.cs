// Part of the stand-in for GREX (GraitecModelExchange, Graitec's COM library): a type of the objects GREXModelClass reads.
using System.Collections.Generic;

namespace GraitecModelExchange
{
    /// <summary>
    /// An object of a GTC model: its identifier and the files of the package it links to.
    /// </summary>
    public class GREXObject : IGREXExternalReferenceLink
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Gets the relationship Ids of the files in the package the object links to.
        /// </summary>
        public List<string> LinkedExternalReferences { get; } = new List<string>();

        /// <summary>
        /// Gets the relationship Ids of the files the object links to.
        /// </summary>
        public void GetLinkedExternalReferences(ref string[] references)
        {
            references = LinkedExternalReferences.ToArray();
        }
    }
}
