/*
 * Provides a handler for physics-aware mesh control generation that is marked as needing
 * electromagnetic simulation options and the "Dalbero" mesh backing. Execute only wraps the
 * incoming operation and context in a nested operation object. That object's StartOperation does
 * no meshing work. It completes at once with the simulation's id and an intent chosen by whether
 * the context already holds a mesh.
 */
using System.Threading.Tasks;
using Melmedex.Artemis.Data.Contracts.State;
using Melmedex.Artemis.Data.Contracts.State.Operations;
using Melmedex.Artemis.Data.Contracts.State.Operations.Inputs;
using Melmedex.Artemis.Data.Contracts.State.Operations.Intermediate;
using Melmedex.Artemis.Data.Contracts.State.Operations.Outputs;
using Melmedex.Artemis.Mesh.Data.Contracts.Mesh;
using Melmedex.Artemis.Mesh.Pam.Contracts.Contexts;
using Melmedex.Artemis.Mesh.Pam.Contracts.Handlers.Operations;
using Melmedex.Artemis.Module.Contracts.Attributes;
using Melmedex.Artemis.Module.Contracts.Handlers.Operations;
using Melmedex.Artemis.Simulation.Contracts.Data.Simulation;

namespace Melmedex.Artemis.Mesh.Pam.Dalbero.Handlers.Operations
{
    [OperationScope.RequirePhysics(typeof(ElectromagneticSimulationOptions))]
    public class GeneratePamControlsHandler : PamOperationHandlers.GeneratePamMeshControls
    {
        public override string RequiredMeshBacking => "Dalbero";

        public override ArtemisPamOperations.GeneratePamControls Execute(GeneratePhysicsAwareMeshControlsOperation operation, PhysicsAwareMeshingContext context)
        {
            // A new operation object is built on each call and bound to this operation and
            // context; nothing runs until the runtime calls StartOperation.
            return new DalberoGeneratePamControlsOperation(operation, context);
        }

        public class DalberoGeneratePamControlsOperation : ArtemisPamOperations.GeneratePamControls
        {

            public DalberoGeneratePamControlsOperation(GeneratePhysicsAwareMeshControlsOperation operation, PhysicsAwareMeshingContext context) : base(operation, context)
            {
            }
            /// <summary>
            /// The runtime argument is unused, and Task.FromResult returns a task that has already
            /// completed.
            /// </summary>
            public override Task<GeneratePhysicsAwareMeshControlsOperationOutput> StartOperation(IOperationRuntime runtime)
            {
                // The intent is Skip when Context.LatestMesh is null, as on a first pass with no
                // mesh yet; otherwise it is UseSkipMostRecentControls.
                return Task.FromResult(new GeneratePhysicsAwareMeshControlsOperationOutput
                {
                    SimulationSnapshotId = Context.Simulation.SimulationId,
                    Step = new PhysicsAwareMeshingStep
                    {
                        GeneratedControlIntent = Context.LatestMesh == null ?
                            GeneratedMeshControlIntent.Skip :
                            GeneratedMeshControlIntent.UseSkipMostRecentControls
                    }
                });
            }
        }

    }
}
