/*
 * Tests for CommonDate and CommonString: IsDate wants real calendar dates in zero-padded slash
 * form, and GetWareki gives an era name or an empty string. The string helpers count Shift_JIS
 * bytes and return the whole string when the length asked for exceeds it.
 */
using talvora.Standard.dallera;
using Xunit;

public class DalleraTests
{
    [Fact]
    public void IsDate_AcceptsOnlyRealDatesInTheSlashForm()
    {
        var date = new CommonDate();
        Assert.True(date.IsDate("2024/02/29"));
        Assert.False(date.IsDate("2023/02/29"));
        Assert.False(date.IsDate("2023/13/01"));
        Assert.False(date.IsDate("2023/ab/01"));
        Assert.False(date.IsDate("2023/1/1"));
    }

    [Fact]
    public void GetWareki_GivesTheEraName()
    {
        var date = new CommonDate();
        Assert.Equal("令和", date.GetWareki("2019/05/01"));
        // The era changed between these two days, so they straddle the boundary.
        Assert.Equal("平成", date.GetWareki("2019/04/30"));
        Assert.Equal("", date.GetWareki("not a date"));
    }

    [Fact]
    public void LenB_CountsShiftJisBytes()
    {
        // 'a' is one Shift_JIS byte and 'あ' is two, giving 3.
        Assert.Equal(3, new CommonString().LenB("aあ"));
    }

    [Fact]
    public void LeftAndRight_TakeEnds_OrTheWholeString()
    {
        var str = new CommonString();
        Assert.Equal("AB", str.Left("ABCDE", 2));
        Assert.Equal("DE", str.Right("ABCDE", 2));
        Assert.Equal("ABCDE", str.Left("ABCDE", 9));
        Assert.Equal("ABCDE", str.Right("ABCDE", 9));
    }

    [Fact]
    public void ChangeHex_GivesShiftJisBytesInHex()
    {
        Assert.Equal("82a0", new CommonString().ChangeHex("あ"));
    }
}
