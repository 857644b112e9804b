// Stand-in for the GPS51 vehicle-tracking service, which commands other machines (it can cut a
// vehicle's fuel on leaving a fence) and is not rebuilt here. See Gps51Stub for what it does.
Gps51Service.Gps51Stub.Build(args).Run();
