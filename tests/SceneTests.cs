/*
 * Tests for the track's coin pool, the scene's looks, animation events, gizmos and the math and
 * tween helpers. Each test builds its objects through the Scene helpers, then drives them by
 * running frames at a fixed time step or by sending a message straight to a GameObject, and
 * finally reads the resulting state. The coin pool is static and keeps its state between tests.
 * Tween results are compared within a small tolerance, and every other check expects exact values.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The track's coins, the scene's looks, animation events, gizmos and the helpers beside them.
/// </summary>
public class SceneTests : Scene
{
    /// <summary>
    /// An empty script that exists only so the tween test has something to start its coroutines on.
    /// </summary>
    private class Host : MonoBehaviour
    {
    }

    [Fact]
    public void CoinPlaceholderBorrowsACoinOnActivationAndReturnsItOnce()
    {
        TrackObject coin = Add<TrackObject>("Coin");
        int activated = 0, deactivated = 0;
        coin.OnActivate += () => activated++;
        coin.OnDeactivate += () => deactivated++;
        // The pool is reached through a static Instance and keeps its contents between tests, so
        // the coin placed here is the one the placeholder's activation is expected to borrow.
        CoinPool.Instance.Put(coin.transform);
        CoinPlaceholder placeholder = Add<CoinPlaceholder>("Placeholder");
        placeholder.transform.position = new Vector3(1f, 2f, 3f);
        TrackObject track = placeholder.GetComponent<TrackObject>();

        track.Activate();
        Assert.Same(placeholder.transform, coin.transform.parent);
        Assert.Equal(placeholder.transform.position, coin.transform.position);
        Assert.Equal(1, activated);

        // The second Deactivate must do nothing: the count stays at 1, and the coin goes back to
        // the pool only once, so the second GetCoin returns some other transform.
        track.Deactivate();
        track.Deactivate();
        Assert.Equal(1, deactivated);
        Assert.Same(coin.transform, CoinPool.Instance.GetCoin());
        Assert.NotSame(coin.transform, CoinPool.Instance.GetCoin());
    }

    [Fact]
    public void JackColorCyclesBetweenWhiteAndRed()
    {
        JackColor jack = Add<JackColor>("Jack");
        jack.targetMaterial = new Material("_Color");
        jack.transitionDuration = 1f;
        // With a one-second transition, the test expects the halfway color after three frames of
        // 0.25 s, pure red after five frames, and white again after nine.
        Frames(3, 0.25f);
        Assert.Equal(Color.Lerp(Color.white, Color.red, 0.5f), jack.targetMaterial.color);
        Frames(2, 0.25f);
        Assert.Equal(Color.red, jack.targetMaterial.color);
        Frames(4, 0.25f);
        Assert.Equal(Color.white, jack.targetMaterial.color);
    }

    [Fact]
    public void JackColorWithoutAColorPropertyOnlyLogsAnError()
    {
        JackColor jack = Add<JackColor>("Jack");
        jack.targetMaterial = new Material();
        // The console output is captured so the test can check that only the error is written and
        // that the material is left without a _Color property.
        Assert.StartsWith("Error: Target material is missing", Logged(() => Frames(3)));
        Assert.False(jack.targetMaterial.HasProperty("_Color"));
    }

    [Fact]
    public void ShopUIOffHidesTheAtlasRendererEvenWhenItAppearsLater()
    {
        Add<ShopUIOff>("ShopUIOff");
        Frames(1);
        // This renderer appears only after ShopUIOff has already run a frame, so ShopUIOff must
        // look for it again on a later frame to disable it.
        MeshRenderer renderer = Add<MeshRenderer>("_UIDrawCall [GenericAtlas]");
        Frames(1);
        Assert.False(renderer.enabled);
    }

    [Fact]
    public void StopAnimationEventDisablesTheAnimator()
    {
        StopAnimation stop = Add<StopAnimation>("Jack");
        stop.animator = stop.gameObject.AddComponent<Animator>();
        stop.gameObject.SendMessage("OnStopAnimationEvent");
        Assert.False(stop.animator.enabled);
    }

    [Fact]
    public void CurveParentDrawsItsCurveThroughEveryPointShapedByTheTangents()
    {
        CurveParent curve = Add<CurveParent>("Curve");
        curve.color = Color.white;
        CurvePoint[] points = new CurvePoint[3];
        for (int i = 0; i < 3; i++)
        {
            points[i] = Add<CurvePoint>("Point" + i, curve.transform);
            points[i].transform.position = new Vector3(10f * i, 0f, 0f);
            CurvePointTangent tangent = Add<CurvePointTangent>("Tangent" + i, points[i].transform);
            tangent.transform.position = new Vector3(10f * i, 4f, 0f);
        }

        curve.gameObject.SendMessage("OnDrawGizmos");
        List<(Vector3 from, Vector3 to, Color color)> lines = Gizmos.lines;
        // Three points make two segments of ten lines each, which is 20 lines in all. Each line
        // starts where the one before it ended, so lines[9] ends at point 1 and lines[19] ends at
        // point 2.
        Assert.Equal(20, lines.Count);
        Assert.All(lines, line => Assert.Equal(Color.white, line.color));
        for (int i = 1; i < lines.Count; i++)
            Assert.Equal(lines[i - 1].to, lines[i].from);
        Assert.Equal(points[0].transform.position, lines[0].from);
        Assert.Equal(points[1].transform.position, lines[9].to);
        Assert.Equal(points[2].transform.position, lines[19].to);
        // It leaves each point toward that point's tangent, above the straight line.
        Assert.True(lines[0].to.y > 0f);
        Assert.True(lines[10].to.y > 0f);

        lines.Clear();
        // The tangent sits 4 above point 1, which is at (10,0,0). Its selected gizmo is expected
        // to run from the mirrored offset below the point, (10,-4,0), up to the tangent at
        // (10,4,0).
        points[1].transform.GetChild(0).gameObject.SendMessage("OnDrawGizmosSelected");
        Assert.Equal((new Vector3(10f, -4f, 0f), new Vector3(10f, 4f, 0f)), (lines[0].from, lines[0].to));
    }

    [Fact]
    public void MathHelpersGiveTheValuesTheirCommentsState()
    {
        // Bell is expected to peak at 1 at 0.5 and to be 0 at both 0 and 1.5.
        Assert.Equal(1f, pMath.Bell(0.5f));
        Assert.Equal(0f, pMath.Bell(0f));
        Assert.Equal(0f, pMath.Bell(1.5f));
        // The value 5, which is halfway through the range 0 to 10, maps to 150 in the range 100 to
        // 200. The value 20 lies past the input range and is held at 200.
        Assert.Equal(150f, pMath.Lerp(0, 10, 5, 100, 200));
        Assert.Equal(200f, pMath.Lerp(0, 10, 20, 100, 200));
        // Fractional parts of .3 and .7 are expected to give 0 and 1.
        Assert.Equal(0f, pMath.Square(2.3f));
        Assert.Equal(1f, pMath.Square(2.7f));
    }

    [Fact]
    public void TweensCallBackFromTheStartToExactlyTheEndValue()
    {
        Host host = Add<Host>("Host");
        List<float> to = new List<float>(), realtime = new List<float>(), unit = new List<float>();
        host.StartCoroutine(pTween.To(1f, 10f, 20f, to.Add));
        host.StartCoroutine(pTween.RealtimeTo(1f, 20f, 10f, realtime.Add));
        host.StartCoroutine(pTween.To(1f, unit.Add));
        // Five frames of 0.3 s each. The 10 to 20 tween over 1 s moves 3 per frame: 13, 16, 19,
        // and then it stops at exactly 20 instead of overshooting to 22.
        Frames(5, 0.3f);

        Assert.Equal(new[] { 10f, 13f, 16f, 19f, 20f }, to, new RoughlyEqual());
        Assert.Equal(new[] { 20f, 17f, 14f, 11f, 10f }, realtime, new RoughlyEqual());
        Assert.Equal(new[] { 0f, 0.3f, 0.6f, 0.9f, 1f }, unit, new RoughlyEqual());
    }

    /// <summary>
    /// Repeated 0.3 s steps do not add up exactly in float arithmetic, so values within 1e-3 count
    /// as equal. A constant hash code leaves the decision entirely to Equals.
    /// </summary>
    private class RoughlyEqual : IEqualityComparer<float>
    {
        public bool Equals(float x, float y) => System.Math.Abs(x - y) < 1e-3f;
        public int GetHashCode(float value) => 0;
    }
}
