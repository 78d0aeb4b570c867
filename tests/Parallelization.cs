// The windows of several parts are found by type and text in their tests, and the viewer's engine
// (its callback and documents) is process-wide: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
