using Xunit;

// The forms share one static connection string (ConstClass) and the WinForms message loop.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
