using Xunit;

// Mono's Windows Forms is not safe for controls made on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
