// The windows of several parts are found by type and text in their tests: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
