using System.Linq;

namespace TALLENEX.Applications.StruWalker.Controls.Welding
{
    /// <summary>
    /// The shop welding of an assembly: the main part, which the other parts are fixed to.
    /// </summary>
    public class AssemblyWelding
    {
        /// <summary>
        /// The keys under which importers flag the main part: Bocad, Graitec and SDS2.
        /// </summary>
        private static readonly string[] MainPartAttributeKeys = { "Main Part", "Is Main Part", "Main" };

        /// <summary>
        /// Initializes the welding of an assembly.
        /// </summary>
        /// <param name="assembly">the assembly</param>
        public AssemblyWelding(Assembly assembly)
        {
            Assembly = assembly;
        }

        /// <summary>
        /// Gets the assembly.
        /// </summary>
        public Assembly Assembly { get; }

        /// <summary>
        /// Gets the main part of an assembly: the part the import flags as main, else its first part.
        /// </summary>
        /// <param name="assembly">the assembly</param>
        /// <returns>the main part, or null for an empty assembly</returns>
        public Entity GetMainPart(Assembly assembly)
        {
            foreach (Entity entity in assembly.Entities)
            {
                foreach (string key in MainPartAttributeKeys)
                {
                    bool isMain;
                    if (entity.GetAttribute(key, out isMain) && isMain)
                    {
                        return entity;
                    }
                }
            }

            return assembly.Entities.FirstOrDefault();
        }
    }
}
