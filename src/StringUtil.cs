/*
 * String and time helpers, mostly for Lua callers. They cover null-tolerant wrappers, a width
 * count where characters below 256 count 1 and all others count 2, width-based truncation, emoji
 * stripping, Unix-epoch timestamps in a chosen unit, and a GB2312 round trip.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using Blaze.Framework;

public static class StringUtil
{
    /// <summary>
    /// The first alternative matches any UTF-16 surrogate pair, meaning every character outside the
    /// Basic Multilingual Plane. The second matches the U+2600 to U+27BF symbol range.
    /// </summary>
    private static readonly Regex s_EmojiStrippingRegex = new Regex(@"[\uD800-\uDBFF][\uDC00-\uDFFF]|[\u2600-\u27BF]");
    public static System.DateTime Jan1st1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// Determines if input contains string find
    /// </summary>
    /// <param name="input"></param>
    /// <param name="find"></param>
    /// <returns></returns>
    public  static bool Contains(string input, string find)
    {
        if (input == null)
        {
            return false;
        }
        // A null input returns false. A null find still makes string.Contains throw.
        return input.Contains(find);
    }

    /// <summary>
    /// 格式化字符串
    /// </summary>
    public static string Format(string format, params object[] args)
    {
        return string.Format(format, args);
    }

    public static int GetByteCount(string input)
    {
        if (input == null)
        {
            return 0;
        }

        int count = 0;
        // The count is per UTF-16 unit. Example: "a中" counts 3, and a surrogate-pair emoji counts
        // 4.
        for (int i = 0; i < input.Length; ++i)
        {
            char ch = input[i];
            if (ch < 256)
            {
                count += 1;
            }
            else
            {
                count += 2;
            }
        }
        return count;
    }


    public static int GetLength(string input)
    {
        return input.Length;
    }

    public static string GetString(byte[] array)
    {
        return Encoding.UTF8.GetString(array);
    }

    public static bool RegexMatch(string pattern, string input)
    {
        // Parameters are pattern first, the reverse of Regex.IsMatch.
        return Regex.IsMatch(input, pattern);
    }

    /// <summary>
    /// 过滤掉emoji表情
    /// </summary>
    /// <returns>过滤掉emoji的文本内容</returns>
    /// <param name="text">需要过滤的文本.</param>
    public static string StripEmojiCharacters(string text)
    {
        return s_EmojiStrippingRegex.Replace(text, string.Empty);
    }

    public static string Substring(string input, int startIndex)
    {
        return input.Substring(startIndex);
    }

    public static string Substring(string input, int startIndex, int length)
    {
        return input.Substring(startIndex, length);
    }

    /// <summary>
    /// Copies characters until the width count reaches length, then appends replacetxt only if
    /// characters remain. Example: "ab中文" with length 3 gives a=1, b=2, 中=4, then stops at 文, so
    /// the result is "ab中" plus replacetxt. A wide character can push the width one past length.
    /// </summary>
    public static string SubTextString(string text, int length, string replacetxt)
    {
        int count = 0;
        StringBuilder tempSB = new StringBuilder();
        char[] chars = text.ToCharArray();
        for (int i = 0; i < chars.Length; ++i)
        {
            if (count >= length)
            {
                tempSB.Append(replacetxt);
                break;
            }
            if (chars[i] < 256) // 256位ascii起始位置
            {
                count += 1;
            }
            else
            {
                count += 2;
            }
            tempSB.Append(chars[i]);
        }
        return tempSB.ToString();
    }
    /// <summary>
    /// 字符串做分割，可去掉空字符串
    /// </summary>
    /// <param name="value"></param>
    /// <param name="separator"></param>
    /// <param name="removeEmpty">是否去掉空字符串</param>
    /// <returns></returns>
    public static string[] Split(string value, char separator,bool removeEmpty=true)
    {
        if (value == null)
        {
            return null;
        }
        // By default empty entries are dropped. Example: "a,,b" gives ["a","b"], or ["a","","b"]
        // when removeEmpty is false.
        return value.Split(new char[] { separator }, removeEmpty? StringSplitOptions.RemoveEmptyEntries: StringSplitOptions.None);
    }

    /// <summary>
    /// 返回当前Utc时间戳，单位由date决定
    /// </summary>
    /// <param name="date"></param>
    /// <returns></returns>
    public static long CurrentTime(DateDefine date)
    {
        // Each case truncates toward zero to whole units. A value outside the enum falls back to
        // milliseconds.
        switch (date)
        {
            case DateDefine.MilliSecond: return (long)(DateTime.UtcNow - Jan1st1970).TotalMilliseconds;
            case DateDefine.Second: return (long)(DateTime.UtcNow - Jan1st1970).TotalSeconds;
            case DateDefine.Minute: return (long)(DateTime.UtcNow - Jan1st1970).TotalMinutes;
            case DateDefine.Hour: return (long)(DateTime.UtcNow - Jan1st1970).TotalHours;
        }
        return (long)(DateTime.UtcNow - Jan1st1970).TotalMilliseconds;
    }
    /// <summary>
    /// 根据时间戳获取DateTime时间
    /// </summary>
    /// <returns></returns>
    public static DateTime GetDateTime(long second, DateDefine date = DateDefine.Second)
    {
        // The parameter is read in the unit given by date, despite its name. The result has UTC
        // kind, because the epoch is UTC.
        switch (date)
        {
            case DateDefine.MilliSecond: return Jan1st1970 + TimeSpan.FromTicks(second * TimeSpan.TicksPerMillisecond); //0.001
            case DateDefine.Second: return Jan1st1970 + TimeSpan.FromTicks(second * TimeSpan.TicksPerSecond);//1
            case DateDefine.Minute: return Jan1st1970 + TimeSpan.FromTicks(second * TimeSpan.TicksPerMinute);//60
            case DateDefine.Hour: return Jan1st1970 + TimeSpan.FromTicks(second * TimeSpan.TicksPerHour);//3600
        }
        return Jan1st1970 + TimeSpan.FromTicks(second* TimeSpan.TicksPerMillisecond);
    }
    /// <summary>
    /// 获取当前时间戳减去second后的值，单位由date决定
    /// </summary>
    /// <param name="second"></param>
    /// <returns></returns>
    public static long GetCurrentTimeTick(long second, DateDefine date = DateDefine.Second)
    {
        return CurrentTime(date) - second;
    }

    /// <summary>
    /// pastTick是否已经过去
    /// </summary>
    /// <param name="pastTick"></param>
    /// <returns></returns>
    public static bool IsPastTime(long pastTick, DateDefine date = DateDefine.Second)
    {
        // Equal to now counts as not past, since the difference must be strictly positive.
        return CurrentTime(date) - pastTick > 0;
    }

    public enum DateDefine
    {
        MilliSecond,
        Second,
        Minute,
        Hour,
    }
    public static string gb2312_utf8(string text)
    {
        Encoding gb = Blaze.Framework.EncodingExtension.GB2312;
        Encoding utf8 = Blaze.Framework.EncodingExtension.UTF8;
        // The text is encoded as GB2312, converted to UTF-8 bytes and decoded again, so the result
        // holds only what survived the GB2312 encoding.
        byte[] a = gb.GetBytes(text);
        a = Encoding.Convert(gb, utf8, a);
        return utf8.GetString(a);
    }
}
