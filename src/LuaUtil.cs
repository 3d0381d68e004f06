/*
 * Static helpers exposed to Lua. They cover vector conversions, object validity checks, transform
 * setters, raw Lua C functions that read arguments from the Lua stack, and a routine that rebuilds
 * a sprite's mesh as a clockwise radial fill. The raw functions return the number of values they
 * pushed, or raise a Lua error through luaL_error.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UI = UnityEngine.UI;

using XLua;
using LuaDLL = XLua.LuaDLL.Lua;
using Blaze.Framework;

[LuaCallCSharp(GenFlag.No)]
public static class LuaUtil
{
    private static List<string> s_Samplers = new List<string>();
    /// <summary>
    /// The implicit conversion sets z to 0. ToVector2 below drops z.
    /// </summary>
    public static Vector3 ToVector3(Vector2 v)
    {
        return v;
    }

    public static Vector3 ToVector3(Vector2 v, float z)
    {
        return new Vector3(v.x, v.y, z);
    }

    public static Vector2 ToVector2(Vector3 v)
    {
        return v;
    }

    public static bool IsValid(UnityEngine.Object o)
    {
        // This uses UnityEngine.Object's bool conversion, which is also false for objects that
        // have been destroyed.
        return o;
    }

    public static void AssertValidObject(UnityEngine.Object o)
    {
        if (!o)
        {
            throw new System.Exception("not a valid object in lua");
        }
    }

    public static Ray WorldPointToRay(Camera camera, float x, float y, float z)
    {
        Vector3 target = new Vector3(x, y, z);
        // The ray starts at the camera and points toward the given world point. Ray normalizes the
        // direction.
        return new Ray(camera.transform.position, target - camera.transform.position);
    }

    public static void SetTransformPosition(Transform transform, float x, float y, float z)
    {
        transform.position = new Vector3(x, y, z);
    }

    public static void SetTransformRotation2D(Transform transform, float x, float y)
    {
        // The rotation turns the +x axis onto the direction (x, y), about z.
        transform.rotation = Quaternion.FromToRotation(Vector3.right, new Vector3(x, y, 0));
    }

    [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
    public static int TestFunc(IntPtr L)
    {
        int n = LuaDLL.lua_gettop(L);
        if (n != 2)
        {
            return LuaDLL.luaL_error(L, "parameter count error");
        }
        if (!LuaDLL.lua_isnumber(L, 1) || !LuaDLL.lua_isnumber(L, 2))
        {
            return LuaDLL.luaL_error(L, "parameter error,not a number");
        }
        double sum = LuaDLL.lua_tonumber(L, 1) + LuaDLL.lua_tonumber(L, 2);
        // The stack height is unchanged by this call, so the sum is pushed on top of both
        // arguments. Returning 1 tells Lua there is one result.
        LuaDLL.lua_settop(L, n);
        LuaDLL.lua_pushnumber(L, sum);
        return 1;
    }

    [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
    public static int BatchSetPosition(IntPtr L)
    {
        try
        {
            XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
            int n = LuaDLL.lua_gettop(L);
            // Arguments come in groups of four: transform, x, y, z. A trailing incomplete group is
            // ignored. Example: 9 arguments give groups starting at 1 and 5, and argument 9 is
            // skipped.
            for (int i = 1; i + 3 <= n; i += 4)
            {
                Transform transform = (Transform)translator.GetObject(L, i, typeof(Transform));
                // Null or destroyed transforms are skipped without an error.
                if (transform)
                {
                    Vector3 pos = Vector3.zero;
                    pos.x = (float)LuaDLL.lua_tonumber(L, i + 1);
                    pos.y = (float)LuaDLL.lua_tonumber(L, i + 2);
                    pos.z = (float)LuaDLL.lua_tonumber(L, i + 3);
                    transform.position = pos;
                }
            }
            return 0;
        }
        catch (System.Exception e)
        {
            // Any C# exception becomes a Lua error instead of leaving the callback.
            return LuaDLL.luaL_error(L, "c# exception:" + e);
        }
    }

    /// <summary>
    /// Fixed-size buffers shared by every call of SetPercentSprite. Each call overwrites the set it
    /// uses, so contents never survive between calls.
    /// </summary>
    static Vector2[] s_Vector2_3 = new Vector2[3];
    static Vector2[] s_Vector2_4 = new Vector2[4];
    static Vector2[] s_Vector2_5 = new Vector2[5];
    static Vector2[] s_Vector2_6 = new Vector2[6];

    static ushort[] s_ushort_3 = new ushort[3];
    static ushort[] s_ushort_6 = new ushort[6];
    static ushort[] s_ushort_9 = new ushort[9];
    static ushort[] s_ushort_12 = new ushort[12];

    public static int CreateSampler(string name)
    {
        return -1;
    }


    [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
    public static int BeginSampler(IntPtr L)
    {
        return 0;
    }

    [XLua.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
    public static int EndSampler(int i)
    {
        return 0;
    }

    /// <summary>
    /// Builds the fill in a [-1,1] square centred at (0,0). The sweep starts at the top-left
    /// corner, at 135 degrees, and turns clockwise by 360*percent degrees. The last vertex is the
    /// centre, and the triangles fan out from it. Each quarter adds one square corner. The edge
    /// point on the current side is found with a tangent. The sprite itself is modified and
    /// returned.
    /// </summary>
    public static Sprite SetPercentSprite(Sprite spr, float percent)
    {
        Rect r = spr.textureRect;
        float unit = spr.pixelsPerUnit;
        Vector2 leftBottom;
        leftBottom.x = -r.width * 0.5f / unit;
        leftBottom.y = -r.height * 0.5f / unit;

        Vector2 rightTop;
        rightTop.x = r.width * 0.5f / unit;
        rightTop.y = r.height * 0.5f / unit;

        Vector2[] vertices = null;
        ushort[] triangles = null;

        // After clamping, 0 gives a zero-area triangle and 1 covers the whole square.
        percent = Mathf.Clamp01(percent);
        float angle = 360f * percent;

        if (percent <= 0.25f)
        {
            vertices = s_Vector2_3;
            vertices[0] = new Vector2(-1f, 1f);
            // At percent 0.125 (45 degrees), 1/tan(90 degrees) is 0, so the edge point is the
            // top-middle (0, 1). At 0.25 it reaches the corner (1, 1).
            vertices[1].x = 1f / Mathf.Tan((135f - angle) * Mathf.Deg2Rad);
            vertices[1].y = 1f;
            vertices[2] = new Vector2(0f, 0f);

            triangles = s_ushort_3;
            triangles[0] = 0;
            triangles[1] = 1;
            triangles[2] = 2;
        }
        else if (percent <= 0.5f)
        {
            vertices = s_Vector2_4;
            vertices[0] = new Vector2(-1f, 1f);
            vertices[1] = new Vector2(1f, 1f);
            vertices[3] = new Vector2(0f, 0f);
            vertices[2].x = 1;
            vertices[2].y = Mathf.Tan((135f - angle) * Mathf.Deg2Rad);

            triangles = s_ushort_6;
            triangles[0] = 0;
            triangles[1] = 1;
            triangles[2] = 3;

            triangles[3] = 1;
            triangles[4] = 2;
            triangles[5] = 3;
        }
        else if (percent <= 0.75f)
        {
            vertices = s_Vector2_5;
            vertices[0] = new Vector2(-1f, 1f);
            vertices[1] = new Vector2(1f, 1f);
            vertices[2] = new Vector2(1f, -1f);
            vertices[4] = new Vector2(0f, 0f);
            vertices[3].y = -1;
            // At percent 0.5 this gives tan(45 degrees) = 1, which is (1, -1). At 0.75 it gives
            // -1, the bottom-left corner.
            vertices[3].x = Mathf.Tan((225f - angle) * Mathf.Deg2Rad);

            triangles = s_ushort_9;
            triangles[0] = 0;
            triangles[1] = 1;
            triangles[2] = 4;

            triangles[3] = 1;
            triangles[4] = 2;
            triangles[5] = 4;

            triangles[6] = 2;
            triangles[7] = 3;
            triangles[8] = 4;
        }
        else
        {
            vertices = s_Vector2_6;
            vertices[0] = new Vector2(-1f, 1f);
            vertices[1] = new Vector2(1f, 1f);
            vertices[2] = new Vector2(1f, -1f);
            vertices[3] = new Vector2(-1f, -1f);
            vertices[5] = new Vector2(0f, 0f);
            vertices[4].x = -1f;
            // At percent 1 the point returns to (-1, 1), closing the full square.
            vertices[4].y = -Mathf.Tan((315f - angle) * Mathf.Deg2Rad);

            triangles = s_ushort_12;
            triangles[0] = 0;
            triangles[1] = 1;
            triangles[2] = 5;

            triangles[3] = 1;
            triangles[4] = 2;
            triangles[5] = 5;

            triangles[6] = 2;
            triangles[7] = 3;
            triangles[8] = 5;

            triangles[9] = 3;
            triangles[10] = 4;
            triangles[11] = 5;
        }

        Rect textureRect = spr.rect;
        for (int i = 0; i < vertices.Length; i++)
        {
            Vector2 vertex = vertices[i];
            // Maps -1..1 to 0..width and 0..height of the sprite rect. Example: with a 100x50
            // rect, the centre (0,0) becomes (50,25).
            vertex.x = (vertex.x + 1f) * 0.5f * textureRect.width;
            vertex.y = (vertex.y + 1f) * 0.5f * textureRect.height;
            vertices[i] = vertex;
        }

        spr.OverrideGeometry(vertices, triangles);
        return spr;
    }

    public static bool RaycastWithoutHitInfo(Collider cc, Ray ray, float maxDistance)
    {
        RaycastHit hit;
        // The hit details are discarded. Only whether the collider was hit is returned.
        return cc.Raycast(ray, out hit, maxDistance);
    }
}
