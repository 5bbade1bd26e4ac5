// Stands in for Advance Steel's command attribute, by which the host finds a plug-in's commands.
using System;

namespace Autodesk.AdvanceSteel.Runtime
{
    /// <summary>
    /// How a command runs.
    /// </summary>
    public enum CommandFlags
    {
        Modal
    }

    /// <summary>
    /// Marks a method as a command of a group.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CommandMethodAttribute : Attribute
    {
        /// <summary>
        /// Names the command.
        /// </summary>
        public CommandMethodAttribute(string groupName, string globalName, string localizedName, CommandFlags flags)
        {
            GroupName = groupName;
            GlobalName = globalName;
            LocalizedName = localizedName;
            Flags = flags;
        }

        /// <summary>Gets the command group.</summary>
        public string GroupName { get; }

        /// <summary>Gets the name the command is typed with.</summary>
        public string GlobalName { get; }

        /// <summary>Gets the localized name.</summary>
        public string LocalizedName { get; }

        /// <summary>Gets the flags.</summary>
        public CommandFlags Flags { get; }
    }
}
