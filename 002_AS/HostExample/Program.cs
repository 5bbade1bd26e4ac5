using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;

namespace HostExample
{
    /// <summary>
    /// Plays Advance Steel / AutoCAD for the plug-in MELTEBEX.AS.Plugin: <c>HostExample.exe MODEL COMMAND</c> opens the model
    /// file as the current drawing of the stand-in host, loads the plug-in, runs the command of that name as the host does
    /// (its dialogs show), and prints what the command left in the drawing.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Runs a command of the plug-in on a model.
        /// </summary>
        /// <param name="args">the model file and the command's name</param>
        /// <returns>0 when the command ran, 1 when it threw, 2 for wrong arguments or an unknown command</returns>
        [STAThread]
        internal static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: HostExample.exe MODEL COMMAND");
                return 2;
            }

            Document document = ModelFile.Open(args[0]);
            Assembly plugin = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MELTEBEX.AS.Plugin.dll"));
            // Advance Steel's commands in any class; AutoCAD's in the classes the assembly names (in all when it names none)
            Type[] autoCadClasses = plugin.GetCustomAttributes<Autodesk.AutoCAD.Runtime.CommandClassAttribute>().Select(x => x.Type).ToArray();
            MethodInfo command = plugin.GetTypes().SelectMany(x => x.GetMethods())
                                       .FirstOrDefault(x => x.GetCustomAttributes<Autodesk.AdvanceSteel.Runtime.CommandMethodAttribute>()
                                                             .Any(a => string.Equals(a.GlobalName, args[1], StringComparison.OrdinalIgnoreCase)))
                                 ?? (autoCadClasses.Length == 0 ? plugin.GetTypes() : autoCadClasses).SelectMany(x => x.GetMethods())
                                       .FirstOrDefault(x => x.GetCustomAttributes<Autodesk.AutoCAD.Runtime.CommandMethodAttribute>()
                                                             .Any(a => string.Equals(a.GlobalName, args[1], StringComparison.OrdinalIgnoreCase)));
            if (command == null)
            {
                Console.Error.WriteLine("{0}: no command {1}", plugin.GetName().Name, args[1]);
                return 2;
            }

            Console.WriteLine("Command: {0}", args[1]);
            try
            {
                command.Invoke(command.IsStatic ? null : Activator.CreateInstance(command.DeclaringType), null);
            }
            catch (TargetInvocationException ex)
            {
                Console.Error.WriteLine("{0}: {1}", args[1], ex.InnerException);
                return 1;
            }

            Print(document);
            return 0;
        }

        /// <summary>
        /// Prints each part of the drawing with its values, the other objects of the AutoCAD drawing (those the AutoCAD sample
        /// makes) and the number of regenerations of its view.
        /// </summary>
        private static void Print(Document document)
        {
            using (ClassTypeFilter filter = new ClassTypeFilter())
            {
                filter.AppendAcceptedBaseClass(FilerObject.eObjectType.kPart);
                DatabaseIterator parts = new DatabaseIterator(document.CurrentCADDatabase, filter);
                for (FilerObject part = parts.Next; part != null; part = parts.Next)
                {
                    Console.WriteLine(part);
                }
            }

            foreach (DBObject item in document.CurrentCADDatabase.mObjects.Values.Where(x => !(x is Entity || x is LayerTableRecord)))
            {
                Console.WriteLine(item);
            }

            Console.WriteLine("Regenerations: {0}", Application.DocumentManager.MdiActiveDocument.Editor.Regenerations);
        }
    }
}
