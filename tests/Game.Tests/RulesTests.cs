using Xunit;

// The engine stand-in is one static player: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Rules in the build that the jobs rest on.
public class RulesTests
{
    [Fact]
    public void BitMask_flags_are_one_based_and_ignore_numbers_past_the_size()
    {
        // MainPlayer keeps the received-award flags (VIP, level gift, sign-in) in BitMasks read from the server.
        var mask = new BitMask(33);
        mask.Set(1, true);
        mask.Set(33, true);
        mask.Set(34, true);
        Assert.True(mask.IsSet(1));
        Assert.True(mask.IsSet(33));
        Assert.False(mask.IsSet(34));
        Assert.Equal(new[] { 1, 1 }, mask.ToArray());
        mask.Set(1, false);
        Assert.False(mask.IsSet(1));
    }
}
