/*
 * Runs DalberoPamProvider end to end through ModuleHost. Checks that the simulation id comes back
 * as the snapshot id, and that the control intent depends on whether a latest mesh was given.
 */
using System.Threading.Tasks;
using Melmedex.Artemis.Data.Contracts.State.Operations.Inputs;
using Melmedex.Artemis.Data.Contracts.State.Operations.Intermediate;
using Melmedex.Artemis.Host;
using Melmedex.Artemis.Mesh.Data.Contracts.Mesh;
using Melmedex.Artemis.Mesh.Pam.Dalbero.Providers;
using Xunit;

namespace Melmedex.Artemis.Mesh.Pam.Dalbero.Tests
{
    public class GeneratePamControlsTests
    {
        /// <summary>
        /// Each case pairs a latest-mesh id with the intent it should produce: no mesh (null)
        /// expects Skip, and mesh-7 expects UseSkipMostRecentControls.
        /// </summary>
        [Theory]
        [InlineData(null, GeneratedMeshControlIntent.Skip)]
        [InlineData("mesh-7", GeneratedMeshControlIntent.UseSkipMostRecentControls)]
        public async Task LoadedModuleGeneratesControlsForLatestMesh(string meshId, GeneratedMeshControlIntent intent)
        {
            // A null id in the inline data stands for "no latest mesh", so the context gets a null
            // MeshModel rather than one with a null id.
            var latestMesh = meshId == null ? null : new MeshModel(meshId);

            var output = await ModuleHost.GenerateControls(new DalberoPamProvider(), new SimulationInput("sim-1"), latestMesh);

            Assert.Equal("sim-1", output.SimulationSnapshotId);
            Assert.Equal(intent, output.Step.GeneratedControlIntent);
        }
    }
}
