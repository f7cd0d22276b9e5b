using Xunit;

// Mono 6.8 can crash in its class loader when several threads load the program's classes at once:
// the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
