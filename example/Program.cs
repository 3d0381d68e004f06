/*
 * Builds a small UI scene with create and drives it by hand: frame advances Time.time and sends
 * Update to every recorded object, and pointer calls go straight to the components. Main checks
 * the project's components one after another, printing a line for each, and ends with Lua calls
 * through the shared LuaEnv. A single PointerEventData serves every event, so the position set for
 * the drag stays on it afterwards.
 */
using System;
using System.Collections.Generic;
using Blaze.Framework;
using Blaze.Framework.LuaExtensions;
using IXSAVEX.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using XLua;
using XLua.LuaDLL;

// The engine's part: builds a small scene from the project's classes, sends it frames and
// pointer events, runs Lua, and prints what came back.
public static class Program
{
    /// <summary>
    /// Every object made by create; frame reaches only these, whether active or not.
    /// </summary>
    private static readonly List<GameObject> s_Scene = new List<GameObject>();
    private static readonly PointerEventData s_Pointer = new PointerEventData();

    public static void Main()
    {
        create("Main UI Camera", create("Global").transform, typeof(Camera));
        GameObject canvas = create("Canvas", null, typeof(Canvas), typeof(SetupCanvasCamera), typeof(LuaData));
        Console.WriteLine("SetupCanvasCamera: the canvas draws for " + canvas.GetComponent<Canvas>().worldCamera.gameObject.name);

        ButtonStyle1 style1 = create("Button", canvas.transform, typeof(Image), typeof(Button), typeof(ButtonStyle1)).GetComponent<ButtonStyle1>();
        ButtonStyle2 style2 = create("Button2", canvas.transform, typeof(Image), typeof(Button), typeof(ButtonStyle2)).GetComponent<ButtonStyle2>();
        frame();
        style1.OnPointerDown(s_Pointer);
        style2.OnPointerDown(s_Pointer);
        Console.WriteLine("Pressed: ButtonStyle1 tints red {0}, ButtonStyle2 scales x {1}", style1.GetComponent<Image>().color.r, style2.transform.localScale.x);

        GameObject highlight = create("Highlight", canvas.transform, typeof(LuaBehaviour));
        highlight.SetActive(false);
        highlight.GetComponent<LuaBehaviour>().LuaPath = "GUI/Controls/ActiveOnFocus";
        ActiveOnPress press = create("PressArea", canvas.transform, typeof(ActiveOnPress)).GetComponent<ActiveOnPress>();
        press.Target = highlight;
        press.OnPointerDown(s_Pointer);
        Console.WriteLine("ActiveOnPress, down: target shown " + highlight.activeSelf);

        GameObject scroll = create("Scroll", canvas.transform, typeof(ScrollRect));
        // Passing RectTransform replaces the default Transform, which is why this cast succeeds.
        RectTransform content = (RectTransform)create("Content", scroll.transform, typeof(RectTransform), typeof(GridLayoutGroup)).transform;
        // Nothing lays the content out, so its size is set by hand.
        content.rect = new Rect(0f, 0f, 100f, 800f);
        for (int i = 0; i < 8; i++)
        {
            create("Item", content);
        }
        scroll.GetComponent<ScrollRect>().content = content;
        ScrollMoveOnChild mover = scroll.AddComponent<ScrollMoveOnChild>();
        mover.Curve = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);
        mover.OnBeginDrag(s_Pointer);
        // The chained assignment gives the pointer and the content the same value, as though the
        // drag had carried the content 80 up.
        content.anchoredPosition = s_Pointer.position = new Vector2(0f, 80f);
        mover.OnEndDrag(s_Pointer);
        // Two frames advance Time.time by 0.5, half of the curve's span from 0 to 1.
        frame();
        frame();
        Console.WriteLine("ScrollMoveOnChild, dragged 80 up: content at y " + content.anchoredPosition.y);

        // An 8 by 8 screen: pixel 0, a corner, is opaque white, and the other 63 stay transparent
        // black.
        Color32[] screen = new Color32[64];
        screen[0] = new Color32(255, 255, 255, 255);
        ScreenCapture.Screen.SetPixels32(screen);
        Color32[] blurred = create("Blur", canvas.transform, typeof(BlurEffect)).GetComponent<BlurEffect>().Texture.GetPixels32();
        Console.WriteLine("BlurEffect, a white corner pixel blurred: {0} {1}", blurred[0].r, blurred[3].r);

        LuaEnv env = LuaBehaviour.LuaEnv;
        // package.preload lets require load this name without a script file.
        env.DoString("package.preload['GUI/Controls/ActiveOnFocus'] = function() return { Name = 'ActiveOnFocus' } end");
        LuaData data = canvas.GetComponent<LuaData>();
        data.Fields.Add(new LuaFieldPair { K = "highlight", V = highlight });
        Console.WriteLine("LuaData.GetTableField: Name = " + data.GetTableField("highlight").Get<string>("Name"));
        env.Global.Set("TestFunc", (lua_CSFunction)LuaUtil.TestFunc);
        env.Global.Set("BatchSetPosition", (lua_CSFunction)LuaUtil.BatchSetPosition);
        env.Global.Set("button", style1.transform);
        // Lua returns every value of the last expression: TestFunc(2, 3) is cut to one value, and
        // of pcall's false and error message, select(2, ...) keeps the message, which becomes
        // results[1].
        object[] results = env.DoString("BatchSetPosition(button, 1, 2, 3) return TestFunc(2, 3), select(2, pcall(TestFunc, 1))");
        Console.WriteLine("Lua: TestFunc(2, 3) = {0}; TestFunc(1) raised \"{1}\"; the button moved to z {2}", results[0], results[1], style1.transform.position.z);
    }

    private static GameObject create(string name, Transform parent = null, params Type[] components)
    {
        // Behaviours get Awake and OnEnable inside this constructor, so they run before the next
        // line sets the parent and see a root object.
        GameObject go = new GameObject(name, components);
        go.transform.parent = parent;
        s_Scene.Add(go);
        return go;
    }

    private static void frame()
    {
        // Nothing resets Time.time, so it keeps counting across every frame call.
        Time.time += 0.25f;
        foreach (GameObject go in s_Scene)
        {
            go.SendMessage("Update");
        }
    }
}
