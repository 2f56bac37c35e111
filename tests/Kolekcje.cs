using Xunit;

// The tests share Module1's static database connection, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obiadek43.Tests
{
    [CollectionDefinition("Baza")]
    public class KolekcjaBazy { }
}
