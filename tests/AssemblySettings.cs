// The data layer's loader builds its shared schema set on first use without a lock, and the
// settings classes share one user.config, so the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
