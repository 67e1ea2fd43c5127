using Xunit;

// The engine stand-in holds one scene and the game serves on a fixed port: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
