/*
 * Checks LuaUtil's vector, rotation, camera-ray, validity, raycast and percent-sprite helpers,
 * with each test building its own GameObjects.
 */
using System;
using UnityEngine;
using Xunit;

public class LuaUtilTests
{
    [Fact]
    public void VectorAndTransformHelpers()
    {
        Assert.Equal(new Vector3(1f, 2f, 3f), LuaUtil.ToVector3(LuaUtil.ToVector2(new Vector3(1f, 2f, 9f)), 3f));
        Assert.Equal(new Vector3(1f, 2f, 0f), LuaUtil.ToVector3(new Vector2(1f, 2f)));
        Transform transform = new GameObject("Camera", typeof(Camera)).transform;
        LuaUtil.SetTransformPosition(transform, 0f, 0f, -10f);
        LuaUtil.SetTransformRotation2D(transform, 0f, 1f);
        // The arguments 0 and 1 should turn 90 degrees about z, so z and w both hold sin 45° = cos
        // 45° = 0.70710677.
        Assert.Equal(new Quaternion(0f, 0f, 0.70710677f, 0.70710677f), transform.rotation);
        Ray ray = LuaUtil.WorldPointToRay(transform.GetComponent<Camera>(), 0f, 0f, 10f);
        Assert.Equal(new Vector3(0f, 0f, -10f), ray.origin);
        // From the camera at z = -10 to the point at z = 10 is a length of 20, which normalises to
        // (0, 0, 1).
        Assert.Equal(new Vector3(0f, 0f, 1f), ray.direction);
        Assert.True(LuaUtil.IsValid(transform) && !LuaUtil.IsValid(null));
        Assert.Throws<Exception>(() => LuaUtil.AssertValidObject(null));
    }

    [Fact]
    public void RaycastHitsOnlyWithinDistance()
    {
        Collider ball = new GameObject("Ball", typeof(Collider)).GetComponent<Collider>();
        Ray ray = new Ray(new Vector3(0f, 0f, -10f), new Vector3(0f, 0f, 1f));
        Assert.True(LuaUtil.RaycastWithoutHitInfo(ball, ray, 20f));
        // Along z the ball is hit within 20 but not within 5, and the ray shifted 2 along x misses
        // it.
        Assert.False(LuaUtil.RaycastWithoutHitInfo(ball, ray, 5f));
        Assert.False(LuaUtil.RaycastWithoutHitInfo(ball, new Ray(new Vector3(2f, 0f, -10f), ray.direction), 20f));
    }

    [Theory]
    [InlineData(0.125f, 50f, 100f)]
    [InlineData(0.375f, 100f, 50f)]
    [InlineData(0.625f, 50f, 0f)]
    [InlineData(0.875f, 0f, 50f)]
    [InlineData(-1f, 0f, 100f)]
    [InlineData(2f, 0f, 100f)]
    public void PercentSpriteFansFromTheTopLeftCorner(float percent, float edgeX, float edgeY)
    {
        Sprite sprite = Sprite.Create(null, new Rect(0f, 0f, 100f, 100f), Vector2.zero, 100f);
        Vector2[] vertices = LuaUtil.SetPercentSprite(sprite, percent).vertices;
        // Vertices in use: 3 for a negative percent, else (int)(percent × 4) capped at 3, plus 3.
        // For example, 0.375 gives 1 + 3 = 4, ending with the edge point (100, 50) and the centre
        // (50, 50).
        int count = percent < 0f ? 3 : Math.Min((int)(percent * 4f), 3) + 3;
        Assert.True(vertices[count - 2] == new Vector2(edgeX, edgeY) && vertices[count - 1] == new Vector2(50f, 50f));
    }
}
