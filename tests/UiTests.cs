/*
 * Checks the button styles, ActiveOnPress, ScrollMoveOnChild, SetupCanvasCamera and BlurEffect by
 * calling their event handlers and Unity messages directly. Each button has an Image, a Button,
 * the style under test and a child Text, and every expected tint comes from
 * ButtonStyleBase.DarkerOnPressedColorBlock. The scroll test sets Time.time by hand, so tween
 * progress is exact, and the blur test seeds ScreenCapture.Screen before the effect reads it.
 */
using System;
using Blaze.Framework.LuaExtensions;
using IXSAVEX.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class UiTests
{
    private static readonly ColorBlock s_Colors = ButtonStyleBase.DarkerOnPressedColorBlock;
    private static readonly PointerEventData s_Pointer = new PointerEventData();

    private static T createButton<T>() where T : ButtonStyleBase
    {
        GameObject go = new GameObject("Button", typeof(Image), typeof(Button), typeof(T));
        new GameObject("Label", typeof(Text)).transform.parent = go.transform;
        go.SendMessage("Update");
        return go.GetComponent<T>();
    }

    [Fact]
    public void ButtonStyle1TintsEveryGraphicByState()
    {
        ButtonStyle1 style = createButton<ButtonStyle1>();
        Text text = style.GetComponentsInChildren<Text>()[0];
        style.OnPointerDown(s_Pointer);
        Assert.Equal(s_Colors.pressedColor, text.color);
        style.gameObject.SendMessage("OnApplicationFocus", false);
        Assert.Equal(s_Colors.normalColor, text.color);
        style.GetComponent<Button>().interactable = false;
        // The disabled tint is checked after an Update call, which picks up interactable being
        // turned off.
        style.gameObject.SendMessage("Update");
        Assert.Equal(s_Colors.disabledColor, text.color);
    }

    [Fact]
    public void ButtonStyle2ScalesTintsAllButTextAndClicksOnlyInPlace()
    {
        ButtonStyle2 style = createButton<ButtonStyle2>();
        int clicks = 0;
        style.GetComponent<Button>().onClick.AddListener(() => clicks++);
        style.OnPointerEnter(s_Pointer);
        style.OnPointerDown(s_Pointer);
        Assert.Equal(s_Colors.pressedColor, style.GetComponent<Image>().color);
        // Unlike ButtonStyle1, this style tints the Image but leaves the Text white.
        Assert.Equal(Color.white, style.GetComponentsInChildren<Text>()[0].color);
        Assert.Equal(new Vector3(0.95f, 0.95f, 0.95f), style.transform.localScale);
        style.OnPointerUp(s_Pointer);
        Assert.Equal(new Vector3(1f, 1f, 1f), style.transform.localScale);
        style.OnPointerExit(s_Pointer);
        style.OnPointerDown(new PointerEventData { position = new Vector2(1f, 0f) });
        style.OnPointerUp(s_Pointer);
        // A press at (1, 0) released at the shared event's position gives no click.
        Assert.Equal(0, clicks);
        // No OnPointerEnter comes before this press, yet a press and release at the same position
        // still click once.
        style.OnPointerDown(s_Pointer);
        style.OnPointerUp(s_Pointer);
        Assert.Equal(1, clicks);
    }

    [Theory]
    [InlineData(false, "GUI/Controls/ActiveOnFocus")]
    [InlineData(true, "GUI/Controls/ActiveOnFocus")]
    [InlineData(false, "Other")]
    public void ActiveOnPressShowsTargetWhilePressed(bool reversed, string luaPath)
    {
        ActiveOnPress press = new GameObject("Press", typeof(ActiveOnPress)).GetComponent<ActiveOnPress>();
        press.Target = new GameObject("Target", typeof(LuaBehaviour));
        LuaBehaviour lua = press.Target.GetComponent<LuaBehaviour>();
        lua.LuaPath = luaPath;
        press.IsReversed = reversed;
        press.OnPointerDown(s_Pointer);
        Assert.Equal(!reversed, press.Target.activeSelf);
        press.OnPointerUp(s_Pointer);
        Assert.Equal(reversed, press.Target.activeSelf);
        // With the ActiveOnFocus path, the LuaBehaviour ends enabled exactly when the target ends
        // active; the other path leaves it enabled.
        Assert.Equal(reversed || luaPath == "Other", lua.enabled);
    }

    [Theory]
    [InlineData(typeof(ScrollRect), 20f, 0f, 0f)]
    [InlineData(typeof(ScrollRect), 80f, -110f, 110f)]
    [InlineData(typeof(ScrollRect), 500f, -550f, 450f)]
    [InlineData(typeof(LoopScrollRect), 80f, -110f, 110f)]
    public void ScrollMoveOnChildTweensToTheNearestCell(Type scrollType, float drag, float endX, float end)
    {
        RectTransform content = (RectTransform)new GameObject("Content", typeof(RectTransform), typeof(GridLayoutGroup)).transform;
        content.GetComponent<GridLayoutGroup>().spacing = new Vector2(10f, 10f);
        content.rect = new Rect(0f, 0f, 100f, 1000f);
        for (int i = 0; i < 8; i++)
        {
            new GameObject("Item").transform.parent = content;
        }
        GameObject scroll = new GameObject("Scroll", scrollType);
        dynamic scrollRect = scroll.GetComponent(scrollType);
        scrollRect.content = content;
        scrollRect.velocity = new Vector2(0f, 9f);
        ScrollMoveOnChild mover = scroll.AddComponent<ScrollMoveOnChild>();
        mover.Curve = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);
        Time.time = 10f;
        mover.OnBeginDrag(s_Pointer);
        // With the default 100 cells and a spacing of 10, a step is 110, so a drag of 80 should
        // settle at 110 and a drag of 20 at 0.
        content.anchoredPosition = new Vector2(-drag, drag);
        mover.OnEndDrag(new PointerEventData { position = content.anchoredPosition });
        Time.time = 10.125f;
        scroll.SendMessage("Update");
        // The tween starts at 10 when the drag ends, and the expected fraction 0.15625 is the
        // ease-in-out value 3t² - 2t³ at t = 0.25, a quarter of the 0.5 seconds after which the
        // end is checked.
        Assert.Equal(drag + (end - drag) * 0.15625f, content.anchoredPosition.y, 3);
        Time.time = 10.5f;
        scroll.SendMessage("Update");
        // For a drag of 500, x goes 5 steps to -550, but y stops at 450 rather than 440 or 550.
        Assert.Equal(new Vector2(endX, end), content.anchoredPosition);
        Assert.Equal(Vector2.zero, (Vector2)scrollRect.velocity);
        Assert.Equal("Unrestricted", scrollRect.movementType.ToString());
    }

    [Fact]
    public void SetupCanvasCameraTakesTheMainUiCamera()
    {
        GameObject camera = new GameObject("Main UI Camera", typeof(Camera));
        camera.transform.parent = new GameObject("Global").transform;
        GameObject canvas = new GameObject("Canvas", typeof(Canvas), typeof(SetupCanvasCamera));
        // The camera is set as soon as the canvas is created, with no Update sent.
        Assert.Same(camera.GetComponent<Camera>(), canvas.GetComponent<Canvas>().worldCamera);
    }

    [Theory]
    [InlineData(1f, 9, 9)]
    [InlineData(0f, 90, 0)]
    public void BlurEffectBlursAndTintsTheScreen(float strength, byte centre, byte neighbour)
    {
        Color32[] screen = new Color32[64];
        screen[27] = new Color32(90, 90, 90, 0);
        ScreenCapture.Screen.SetPixels32(screen);
        GameObject go = new GameObject("Blur");
        // The object stays inactive while BlurEffect is added, so Strength is already set when
        // activation runs the effect's enable callbacks.
        go.SetActive(false);
        go.AddComponent<BlurEffect>().Strength = strength;
        go.SetActive(true);
        Color32[] pixels = go.GetComponent<BlurEffect>().Texture.GetPixels32();
        // Strength 0 leaves the lone 90 pixel unchanged and its neighbour at 0, while strength 1
        // gives 9 in both checked channels.
        Assert.Equal(centre, pixels[27].r);
        Assert.Equal(neighbour, pixels[36].g);
    }
}
