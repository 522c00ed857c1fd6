using Xunit;

// The forms under test draw text through Mono's fontconfig, which asserts when two threads match fonts at once:
// the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
