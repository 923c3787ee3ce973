using Xunit;

// The tests share the static text dictionaries and WinForms state: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
