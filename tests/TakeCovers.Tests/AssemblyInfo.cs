// Windows Forms tests share one UI: the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
