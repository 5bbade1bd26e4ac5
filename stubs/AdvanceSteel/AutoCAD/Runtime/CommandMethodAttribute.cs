// Stands in for AutoCAD's command attributes, by which the host finds a plug-in's commands: the classes an assembly names
// with CommandClass (all its classes when it names none), and in them the methods marked CommandMethod.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>
    /// Marks a method as a command.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CommandMethodAttribute : Attribute
    {
        /// <summary>
        /// Names the command.
        /// </summary>
        public CommandMethodAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        /// <summary>Gets the name the command is typed with.</summary>
        public string GlobalName { get; }
    }

    /// <summary>
    /// Names a class of an assembly that holds commands.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class CommandClassAttribute : Attribute
    {
        /// <summary>
        /// Names the class.
        /// </summary>
        public CommandClassAttribute(Type type)
        {
            Type = type;
        }

        /// <summary>Gets the class.</summary>
        public Type Type { get; }
    }
}
