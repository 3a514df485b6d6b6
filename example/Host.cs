/*
 * Command-line entry point: passes the simulation id (and, if given, a latest mesh id) to
 * ModuleHost with a DalberoPamProvider, then prints the output's snapshot id and control intent.
 */
#:project ../src
using Melmedex.Artemis.Data.Contracts.State.Operations.Inputs;
using Melmedex.Artemis.Host;
using Melmedex.Artemis.Mesh.Data.Contracts.Mesh;
using Melmedex.Artemis.Mesh.Pam.Dalbero.Providers;

if (args.Length == 0)
{
    Console.WriteLine("usage: dotnet run example/Host.cs -- SIMULATION_ID [LATEST_MESH_ID]");
    return;
}

// With only one argument the latest mesh is null, and the provider runs without a prior mesh.
var latestMesh = args.Length > 1 ? new MeshModel(args[1]) : null;
var output = await ModuleHost.GenerateControls(new DalberoPamProvider(), new SimulationInput(args[0]), latestMesh);
Console.WriteLine($"{output.SimulationSnapshotId}: {output.Step.GeneratedControlIntent}");
