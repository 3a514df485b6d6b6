// Stand-in for the host simulation program, which is not part of this project: its contract
// types, and the little it does to load a module provider and run its mesh-controls handler.
using System;
using System.Threading.Tasks;
using Melmedex.Artemis.Data.Contracts.State;
using Melmedex.Artemis.Data.Contracts.State.Operations;
using Melmedex.Artemis.Data.Contracts.State.Operations.Inputs;
using Melmedex.Artemis.Data.Contracts.State.Operations.Intermediate;
using Melmedex.Artemis.Data.Contracts.State.Operations.Outputs;
using Melmedex.Artemis.Mesh.Data.Contracts.Mesh;
using Melmedex.Artemis.Mesh.Pam.Contracts.Contexts;
using Melmedex.Artemis.Mesh.Pam.Contracts.Handlers.Operations;
using Melmedex.Artemis.Module.Contracts.Handlers.Operations;
using Melmedex.Artemis.Module.Contracts.Providers;
using Microsoft.Extensions.DependencyInjection;

namespace Melmedex.Artemis.Data.Contracts.State
{
    public interface IOperationRuntime
    {
    }
}

namespace Melmedex.Artemis.Data.Contracts.State.Operations
{
    public class GeneratePhysicsAwareMeshControlsOperation
    {
    }
}

namespace Melmedex.Artemis.Data.Contracts.State.Operations.Inputs
{
    public record SimulationInput(string SimulationId);
}

namespace Melmedex.Artemis.Data.Contracts.State.Operations.Intermediate
{
    public enum GeneratedMeshControlIntent
    {
        Skip,
        UseSkipMostRecentControls
    }

    public class PhysicsAwareMeshingStep
    {
        public GeneratedMeshControlIntent GeneratedControlIntent { get; set; }
    }
}

namespace Melmedex.Artemis.Data.Contracts.State.Operations.Outputs
{
    public class GeneratePhysicsAwareMeshControlsOperationOutput
    {
        public string SimulationSnapshotId { get; set; }
        public PhysicsAwareMeshingStep Step { get; set; }
    }
}

namespace Melmedex.Artemis.Mesh.Data.Contracts.Mesh
{
    public record MeshModel(string MeshId);
}

namespace Melmedex.Artemis.Simulation.Contracts.Data.Simulation
{
    public class ElectromagneticSimulationOptions
    {
    }
}

namespace Melmedex.Artemis.Mesh.Pam.Contracts.Contexts
{
    public record PhysicsAwareMeshingContext(SimulationInput Simulation, MeshModel LatestMesh);
}

namespace Melmedex.Artemis.Mesh.Pam.Contracts.Handlers.Operations
{
    public static class PamOperationHandlers
    {
        public abstract class GeneratePamMeshControls : IOperationHandler<GeneratePhysicsAwareMeshControlsOperation>
        {
            public abstract string RequiredMeshBacking { get; }

            public abstract ArtemisPamOperations.GeneratePamControls Execute(GeneratePhysicsAwareMeshControlsOperation operation, PhysicsAwareMeshingContext context);
        }
    }

    public static class ArtemisPamOperations
    {
        public abstract class GeneratePamControls
        {
            protected GeneratePamControls(GeneratePhysicsAwareMeshControlsOperation operation, PhysicsAwareMeshingContext context)
            {
                Context = context;
            }

            public PhysicsAwareMeshingContext Context { get; }

            public abstract Task<GeneratePhysicsAwareMeshControlsOperationOutput> StartOperation(IOperationRuntime runtime);
        }
    }
}

namespace Melmedex.Artemis.Mesh.Pam.Contracts.Providers
{
    public static class ConfigContainerExtensions
    {
        public static void RegisterOperationHandlersInAssembly<T>(this IConfigContainer container, IModuleProvider provider)
        {
            // Stand-in: the host's handler registry is not rebuilt.
        }
    }
}

namespace Melmedex.Artemis.Module.Contracts.Attributes
{
    public static class OperationScope
    {
        public class RequirePhysicsAttribute : Attribute
        {
            public RequirePhysicsAttribute(Type physics)
            {
            }
        }
    }
}

namespace Melmedex.Artemis.Module.Contracts.Handlers.Operations
{
    public interface IOperationHandler<TOperation>
    {
    }
}

namespace Melmedex.Artemis.Module.Contracts.Providers
{
    public interface IModuleProvider
    {
        void Register(IConfigContainer container);
    }

    public interface IConfigContainer
    {
        IServiceCollection Services { get; }
    }
}

namespace Melmedex.Artemis.Host
{
    public class ConfigContainer : IConfigContainer
    {
        public IServiceCollection Services { get; } = new ServiceCollection();
    }

    public static class ModuleHost
    {
        public static async Task<GeneratePhysicsAwareMeshControlsOperationOutput> GenerateControls(IModuleProvider provider, SimulationInput simulation, MeshModel latestMesh)
        {
            var container = new ConfigContainer();
            provider.Register(container);
            using var scope = container.Services.BuildServiceProvider().CreateScope();
            var handler = (PamOperationHandlers.GeneratePamMeshControls)scope.ServiceProvider.GetRequiredService<IOperationHandler<GeneratePhysicsAwareMeshControlsOperation>>();
            var context = new PhysicsAwareMeshingContext(simulation, latestMesh);
            return await handler.Execute(new GeneratePhysicsAwareMeshControlsOperation(), context).StartOperation(null);
        }
    }
}
