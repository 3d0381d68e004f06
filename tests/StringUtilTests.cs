/*
 * Checks StringUtil's text, splitting, time and GB2312 conversion helpers by their outputs, and
 * the time checks leave room for the clock moving between calls.
 */
using System;
using System.Text;
using Xunit;

public class StringUtilTests
{
    [Fact]
    public void TextHelpers()
    {
        Assert.True(StringUtil.Contains("abc", "b") && !StringUtil.Contains(null, "b"));
        Assert.Equal("a1", StringUtil.Format("a{0}", 1));
        Assert.Equal(6, StringUtil.GetByteCount("ab中文") + StringUtil.GetByteCount(null));
        Assert.Equal(4, StringUtil.GetLength("ab中文"));
        Assert.Equal("中", StringUtil.GetString(Encoding.UTF8.GetBytes("中")));
        Assert.True(StringUtil.RegexMatch(@"^\d+$", "123"));
        Assert.Equal("cd", StringUtil.Substring("abcd", 2));
        Assert.Equal("b", StringUtil.Substring("abcd", 1, 1));
        // A limit of 4 keeps 'ab中' and appends the suffix, while text already within the limit
        // comes back without one.
        Assert.Equal("ab中...", StringUtil.SubTextString("ab中文字", 4, "..."));
        Assert.Equal("abc", StringUtil.SubTextString("abc", 4, "..."));
        Assert.Equal("hi 中文", StringUtil.StripEmojiCharacters("hi😀 中文☀"));
    }

    [Fact]
    public void SplitKeepsOrDropsEmptyEntries()
    {
        // Empty entries are dropped unless the third argument is false; empty text gives no
        // entries and null gives null.
        Assert.Equal(new[] { "a", "b" }, StringUtil.Split("a,,b", ','));
        Assert.Equal(new[] { "a", "", "b" }, StringUtil.Split("a,,b", ',', false));
        Assert.Empty(StringUtil.Split("", ','));
        Assert.Null(StringUtil.Split(null, ','));
    }

    [Theory]
    [InlineData(StringUtil.DateDefine.MilliSecond, 0.001)]
    [InlineData(StringUtil.DateDefine.Second, 1.0)]
    [InlineData(StringUtil.DateDefine.Minute, 60.0)]
    [InlineData(StringUtil.DateDefine.Hour, 3600.0)]
    public void TimeHelpersInEachUnit(StringUtil.DateDefine unit, double seconds)
    {
        long now = StringUtil.CurrentTime(unit);
        // now counts whole units, so the time it maps back to may trail the clock by up to one
        // unit, plus a second of slack.
        Assert.InRange((DateTime.UtcNow - StringUtil.GetDateTime(now, unit)).TotalSeconds, 0.0, seconds + 1.0);
        // Two units ago reads as 2, or as 3 if a unit boundary passes between the calls.
        Assert.InRange(StringUtil.GetCurrentTimeTick(now - 2, unit), 2, 3);
        Assert.True(StringUtil.IsPastTime(now - 1, unit) && !StringUtil.IsPastTime(now + 1, unit));
    }

    [Fact]
    public void Gb2312RoundTrip()
    {
        Assert.Equal("中文 abc", StringUtil.gb2312_utf8("中文 abc"));
        // A character the conversion cannot map, here a Thai one, comes back as '?'.
        Assert.Equal("?", StringUtil.gb2312_utf8("ก"));
    }
}
