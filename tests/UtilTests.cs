/*
 * Unit tests check that a queue returns items in push order after outgrowing its initial size, and
 * that an integer tokenizer splits an array at a delimiter value.
 */
using com.rational.rose.dm.util.collections;
using Xunit;

// The add-in keeps static state (the host application, the registry, open dialogs): run one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataModeler.Tests
{
    public class UtilTests
    {
        [Fact]
        public void QueueIsFirstInFirstOutAndGrowsPastItsCapacity()
        {
            var q = new Queue(2);
            // Five pushes go past the size of 2 given above.
            for (int i = 0; i < 5; i++) q.push(i);
            for (int i = 0; i < 5; i++) Assert.Equal(i, q.pop());
            Assert.True(q.Empty);
        }

        [Fact]
        public void TokenizerSplitsAtDelimitersAndDropsTheTail()
        {
            var t = new IntegerArrayTokenizer(new[] { 1, 2, 0, 0, 3, 0, 4 }, 0);
            // Zeros close three tokens: [1,2], an empty one between the adjacent zeros, and [3];
            // the trailing 4 has no closing zero, so it is not counted.
            Assert.Equal(3, t.countTokens());
            Assert.Equal(new[] { 1, 2 }, t.nextToken());
            Assert.Empty(t.nextToken());
            Assert.Equal(new[] { 3 }, t.nextToken());
            Assert.False(t.hasMoreTokens());
        }
    }
}
