// SelsaBex holds one process-wide instance and logger, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
