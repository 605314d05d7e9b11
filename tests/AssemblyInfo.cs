using Xunit;

// The trace mask, the current folder and the host's registers are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
