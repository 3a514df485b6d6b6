/*
 * Registers the Dalbero physics-aware mesh control handler in the dependency injection container
 * with a scoped lifetime, and returns the same collection so that registrations can be chained.
 */
using Melmedex.Artemis.Data.Contracts.State;
using Melmedex.Artemis.Data.Contracts.State.Operations;
using Melmedex.Artemis.Mesh.Pam.Dalbero.Handlers.Operations;
using Melmedex.Artemis.Module.Contracts.Handlers.Operations;
using Microsoft.Extensions.DependencyInjection;

namespace Melmedex.Artemis.Mesh.Pam.Dalbero.Composition
{
    public static class DalberoPamModule
    {
        public static IServiceCollection AddDalberoMeshModule(this IServiceCollection services)
        {
            services.AddScoped<IOperationHandler<GeneratePhysicsAwareMeshControlsOperation>, GeneratePamControlsHandler>();

            return services;
        }
    }
}
