// The calculation keeps its state in singletons (AppendixS.Instance, PCDF.Instance), so the test
// classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
