using System.Collections.Generic;
using Xunit;

namespace TALLENEX.Tests.ASPlugin
{
    /// <summary>
    /// The AutoCAD sample commands of the plug-in (ASPlugin, ShapeJig), run by HostExample.exe in the stand-in host.
    /// </summary>
    public class StrucadCommandsTests
    {
        [Fact]
        public void StrucadPluginMakesTheNamedGridWithAnAssemblyAndAPrimaryFrameAndRegenerates()
        {
            List<string> output = ExportCommandsTests.Run(ExportCommandsTests.CopyModel(), "StrucadPlugin");

            // Only the last four lines are compared, so the output must have at least four.
            Assert.Equal(new[] { "Grid \"frame_assembly\"", "Assembly on Grid \"frame_assembly\": nothing inserted",
                                 "Frame on Grid \"frame_assembly\": depth 50, commodity \"Primary\"", "Regenerations: 1" },
                         output.GetRange(output.Count - 4, 4));
        }

        [Fact]
        public void StrucadTestOpensAndClosesThePluginDialogAndLeavesTheDrawing()
        {
            List<string> output = ExportCommandsTests.Run(ExportCommandsTests.CopyModel(), "StrucadTest");

            // The first line is the command echo. Zero regenerations shows the drawing was left
            // unchanged.
            Assert.Equal(new[] { "Command: StrucadTest", "Regenerations: 0" }, new[] { output[0], output[output.Count - 1] });
            // Neither a grid nor an answered dialog may appear.
            Assert.DoesNotContain(output, x => x.StartsWith("Grid") || x.StartsWith("Dialog:"));
        }
    }
}
