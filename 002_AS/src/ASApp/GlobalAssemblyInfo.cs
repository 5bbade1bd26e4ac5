using System.Resources;
using System.Reflection;
using System.Runtime.CompilerServices;


[assembly: AssemblyVersion("8.6.2026.0")]
