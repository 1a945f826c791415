using Xunit;

// The tests start clients and servers as processes of their own; one at a time keeps them apart.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
