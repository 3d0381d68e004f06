/*
 * Checks the LuaData field lookups and the LuaUtil functions that Lua calls. createData builds a
 * fresh LuaData whose button field points to the one static s_Button, so a LuaBehaviour added to
 * it in one test stays for the rest. Failed lookups are counted by the lines they write to
 * Console.Error, and the table lookup by how often its Lua module runs.
 */
using System;
using System.IO;
using Blaze.Framework;
using Blaze.Framework.LuaExtensions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using XLua;
using XLua.LuaDLL;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LuaBridgeTests
{
    private static readonly GameObject s_Button = new GameObject("Button", typeof(Button));

    private static LuaData createData()
    {
        LuaData data = new GameObject("Data").AddComponent<LuaData>();
        // count holds both a string and a number, so one key serves the boolean, number and string
        // getters.
        data.Fields.Add(new LuaFieldPair { K = "count", V1 = "three", V2 = 3f });
        data.Fields.Add(new LuaFieldPair { K = "button", V = s_Button });
        data.Fields.Add(new LuaFieldPair { K = "icon", V = new Texture2D(1, 1), T = LuaFieldType.Asset });
        return data;
    }

    [Fact]
    public void ScalarFieldsAreReadByKey()
    {
        LuaData data = createData();
        Assert.True(data.HasField("count") && data.GetBooleanField("count"));
        Assert.Equal(3f, data.GetNumberField("count"));
        Assert.Equal("three", data.GetStringField("count"));
        Assert.False(data.HasField("none") || data.GetBooleanField("none"));
        Assert.Equal(0f, data.GetNumberField("none"));
        Assert.Null(data.GetStringField("none"));
    }

    [Fact]
    public void ObjectFieldsGiveTheObjectAComponentOrAnAsset()
    {
        LuaData data = createData();
        Assert.Same(s_Button, data.GetField("button", "GameObject"));
        Assert.Same(s_Button.GetComponent<Button>(), data.GetField("button", "Button"));
        Assert.Same(s_Button.GetComponent<Button>(), data.GetField("button", typeof(Selectable)));
        Assert.Same(data.Fields[2].V, data.GetField("icon", typeof(UnityEngine.Object)));
    }

    [Fact]
    public void MissingObjectFieldsGiveNullAndAnError()
    {
        LuaData data = createData();
        StringWriter errors = new StringWriter();
        Console.SetError(errors);
        Assert.All(new[] { data.GetField("button", "Image"), data.GetField("none", typeof(Image)), data.GetField("count", typeof(Image)),
            data.GetField("button", typeof(Image)), data.GetField("icon", typeof(Sprite)) }, Assert.Null);
        // The five misses (no Image, no key, a scalar field, no Image by type, a Texture2D asked
        // for as Sprite) should each write one line ending in a newline, giving six pieces after
        // the split, minus 1.
        Assert.Equal(5, errors.ToString().Split('\n').Length - 1);
    }

    [Fact]
    public void TableFieldIsTheTableOfTheScriptRunOnce()
    {
        LuaEnv env = LuaBehaviour.LuaEnv;
        env.DoString("runs = 0 package.preload['Test/Panel'] = function() runs = runs + 1 return { Title = 'panel' } end");
        s_Button.AddComponent<LuaBehaviour>().LuaPath = "Test/Panel";
        LuaTable table = createData().GetTableField("button");
        Assert.Equal("panel", table.Get<string>("Title"));
        // A second LuaData for the same button gives the very same LuaTable and runs stays 1, so
        // the module runs once and its table is reused.
        Assert.Same(table, createData().GetTableField("button"));
        Assert.Equal(1, env.Global.Get<int>("runs"));
    }

    private static object[] runLua(string chunk)
    {
        // Registers again on each call because the Lua state is shared; Set wraps each
        // lua_CSFunction so that an error mark it returns becomes a Lua error.
        LuaBehaviour.LuaEnv.Global.Set("TestFunc", (lua_CSFunction)LuaUtil.TestFunc);
        LuaBehaviour.LuaEnv.Global.Set("BatchSetPosition", (lua_CSFunction)LuaUtil.BatchSetPosition);
        LuaBehaviour.LuaEnv.Global.Set("button", s_Button.transform);
        return LuaBehaviour.LuaEnv.DoString(chunk);
    }

    [Fact]
    public void LuaFunctionsAddAndSetPositions()
    {
        Transform other = new GameObject("Other").transform;
        LuaBehaviour.LuaEnv.Global.Set("other", other);
        // BatchSetPosition takes transform, x, y, z groups; TestFunc's sum comes back as the
        // double 5.0 because Lua numbers are read as double.
        Assert.Equal(5.0, runLua("BatchSetPosition(button, 1, 2, 3, other, 4, 5, 6) return TestFunc(2, 3)")[0]);
        Assert.Equal(new Vector3(1f, 2f, 3f), s_Button.transform.position);
        Assert.Equal(new Vector3(4f, 5f, 6f), other.position);
    }

    [Fact]
    public void LuaFunctionsRaiseLuaErrors()
    {
        // Each pcall fails, and select(2, ...) keeps only its message: a wrong argument count, a
        // string for a number, and a string for a transform.
        object[] errors = runLua("return select(2, pcall(TestFunc, 1)), select(2, pcall(TestFunc, 1, 'x')), select(2, pcall(BatchSetPosition, 'x', 1, 2, 3))");
        Assert.Equal("parameter count error", errors[0]);
        Assert.Equal("parameter error,not a number", errors[1]);
        Assert.StartsWith("c# exception:", (string)errors[2]);
    }

    [Fact]
    public void SamplersDoNothing()
    {
        Assert.Equal(-1, LuaUtil.CreateSampler("frame"));
        Assert.Equal(0, LuaUtil.BeginSampler(IntPtr.Zero) + LuaUtil.EndSampler(0));
    }
}
