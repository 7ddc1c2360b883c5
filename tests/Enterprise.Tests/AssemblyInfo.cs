using Xunit;

// Windows Forms and GDI+ under Mono are not safe to drive from several threads at once, and the
// program's Runtime is one static connection: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
