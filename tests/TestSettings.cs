using Xunit;

// The tests share PublicVariables and WinForms state: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
