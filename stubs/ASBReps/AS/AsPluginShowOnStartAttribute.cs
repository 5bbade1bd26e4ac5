// Stands in for ASBReps' mark of a plug-in assembly whose dialog shows on start.
using System;

namespace ASBReps.AS.Runtime
{
    /// <summary>
    /// Marks a plug-in assembly whose dialog shows on start.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class AsPluginShowOnStartAttribute : Attribute
    {
    }
}
