/*
 * Module provider with the identifier "DalberoPAM". Register first adds the Dalbero mesh services
 * and then registers the operation handlers in this provider's assembly.
 */
using Melmedex.Artemis.Mesh.Pam.Contracts.Providers;
using Melmedex.Artemis.Mesh.Pam.Dalbero.Composition;
using Melmedex.Artemis.Module.Contracts.Attributes;
using Melmedex.Artemis.Module.Contracts.Providers;

namespace Melmedex.Artemis.Mesh.Pam.Dalbero.Providers
{
    public class DalberoPamProvider : IModuleProvider
    {
        public string Identifier => "DalberoPAM";

        public void Register(IConfigContainer container)
        {
            container.Services.AddDalberoMeshModule();
            container.RegisterOperationHandlersInAssembly<DalberoPamProvider>(this);
        }
    }
}
