// Tests drive shared static state (the engine stand-in, the singletons, the clock): one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
