using Xunit;

// Windows Forms under Mono is not safe for use from parallel test threads (its file dialogs
// share one unlocked table, for one), so the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
