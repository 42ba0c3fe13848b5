/*
 * Checks that FishMovement carries a fish along BGCurve paths built in code. Path adds points in
 * order, Fish attaches the movement and spends one 0.1 s frame letting it take up the curve, and
 * Frames runs whole 0.1 s frames. The tests trace position, facing (transform.right along the
 * path, forward on +z) and isMoveEnd on a straight line, on a symmetric Bezier arch and through
 * speed changes. They also check that a new curve or a re-activation starts the fish over. Each
 * test resets EngineHost itself, since the class has no setup.
 */
using BansheeGz.BGSpline.Curve;
using NorvaBex.GameClient.Fish;
using UnityEngine;
using Xunit;

// FishMovement carrying a fish along its BGCurve path over frames.
public class FishMovementTests
{
    static BGCurve Path(params BGCurvePoint[] points)
    {
        BGCurve curve = new GameObject("path").AddComponent<BGCurve>();
        foreach (BGCurvePoint p in points)
        {
            curve.AddPoint(p);
        }
        return curve;
    }

    static FishMovement Fish(BGCurve curve, float speed)
    {
        FishMovement m = new GameObject("fish").AddComponent<FishMovement>();
        m.curve = curve;
        m.SetSpeed(speed);
        EngineHost.Step(0.1f); // the fish takes up its path; it moves from the next frame on
        return m;
    }

    static void Frames(float seconds)
    {
        // Rounds seconds / 0.1 to a whole frame count: 1.5 gives 15 frames, 0.1 gives one, and
        // anything under 0.05 gives none.
        for (int i = 0; i < Mathf.RoundToInt(seconds / 0.1f); i++)
        {
            EngineHost.Step(0.1f);
        }
    }

    /// <summary>
    /// Compares by the length of the difference vector, 0.001 by default, and prints both vectors
    /// on failure.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual, float tolerance = 1e-3f)
    {
        Assert.True((expected - actual).magnitude < tolerance, "expected " + expected + " got " + actual);
    }

    [Fact]
    public void CarriesTheFishAlongAStraightPathFacingItThenEnds()
    {
        EngineHost.Reset();
        // The path runs from (-3,-4) to (3,4): 10 units long, with direction (0.6, 0.8).
        BGCurve curve = Path(new BGCurvePoint(null, new Vector3(-3, -4, 0)), new BGCurvePoint(null, new Vector3(3, 4, 0)));
        FishMovement fish = Fish(curve, 4);
        Assert.True(fish.isFromLeft);
        Near(new Vector3(-3, -4, 0), fish.transform.position);

        // Ten frames at speed 4 cover 4 units: (-3,-4) + 4·(0.6,0.8) = (-0.6,-0.8).
        Frames(1);
        Near(new Vector3(-0.6f, -0.8f, 0), fish.transform.position); // 4 of the 10 units
        Near(new Vector3(0.6f, 0.8f, 0), fish.transform.right);
        Near(Vector3.forward, fish.transform.forward);
        Assert.False(fish.isMoveEnd);

        // 1.5 s at speed 4 covers exactly the remaining 6 units, so the fish stops on the end
        // point with isMoveEnd set.
        Frames(1.5f);
        Near(new Vector3(3, 4, 0), fish.transform.position);
        Assert.True(fish.isMoveEnd);

        // A new path starts the fish over from its first point.
        fish.curve = Path(new BGCurvePoint(null, new Vector3(5, 0, 0)), new BGCurvePoint(null, new Vector3(-5, 0, 0)));
        // One frame is enough for the fish to take up the new curve. That curve runs right to
        // left, so isFromLeft clears.
        Frames(0.1f);
        Assert.False(fish.isFromLeft);
        Assert.False(fish.isMoveEnd);
        Near(new Vector3(5, 0, 0), fish.transform.position);
    }

    [Fact]
    public void FollowsASymmetricArchMirrorImageAboutItsTop()
    {
        EngineHost.Reset();
        // The control points make the Bezier (-5,0), (-5,5), (5,5), (5,0). Its control polygon is
        // 5 + 10 + 5 = 20 units, and its top at t = 0.5 is y = (15 + 15) / 8 = 3.75.
        BGCurve curve = Path(
            new BGCurvePoint(null, new Vector3(-5, 0, 0), BGCurvePoint.ControlTypeEnum.BezierIndependant, Vector3.zero, new Vector3(0, 5, 0)),
            new BGCurvePoint(null, new Vector3(5, 0, 0), BGCurvePoint.ControlTypeEnum.BezierIndependant, new Vector3(0, 5, 0), Vector3.zero));
        FishMovement fish = Fish(curve, 1);
        float length = fish.rotate.Cursor.Math.GetDistance();
        Assert.InRange(length, 13f, 14f); // longer than the 10-unit chord, shorter than the 20-unit control polygon
        // At length / 2 per second the arch takes 2 s, so each 0.5 s block is a quarter of its
        // length.
        fish.SetSpeed(length / 2);

        Frames(0.5f);
        Vector3 early = fish.transform.position, earlyRight = fish.transform.right;
        // After 1 s the fish is halfway by length, which by symmetry is t = 0.5.
        Frames(0.5f);
        Near(new Vector3(0, 3.75f, 0), fish.transform.position, 0.01f); // the Bezier's top at t = 0.5
        Near(Vector3.right, fish.transform.right, 0.01f);
        Frames(0.5f);
        // At 1.5 s the fish is as far past the top as it was before it at 0.5 s. Its x and its
        // heading's y are therefore mirrored.
        Near(new Vector3(-early.x, early.y, 0), fish.transform.position, 0.01f);
        Near(new Vector3(earlyRight.x, -earlyRight.y, 0), fish.transform.right, 0.01f);
        Frames(0.5f);
        Assert.True(fish.isMoveEnd);
        Near(new Vector3(5, 0, 0), fish.transform.position);
    }

    [Fact]
    public void SpeedCallsStopSlowAndSetTheSpeed()
    {
        EngineHost.Reset();
        FishMovement fish = Fish(Path(new BGCurvePoint(null, new Vector3(-50, 0, 0)), new BGCurvePoint(null, new Vector3(50, 0, 0))), 10);
        Frames(1);
        // One second at speed 10 moves the fish from -50 to -40.
        Assert.Equal(-40, fish.transform.position.x, 3);

        fish.SetSpeed(true); // the summon slows the fish to a tenth
        Frames(1);
        // A tenth of 10 gives 1 unit in the second: -40 to -39.
        Assert.Equal(-39, fish.transform.position.x, 3);

        // SetSpeed(false) restores speed 10: -39 + 10 = -29.
        fish.SetSpeed(false);
        Frames(1);
        Assert.Equal(-29, fish.transform.position.x, 3);

        // The call with no argument stops the fish without ending its path.
        fish.SetSpeed();
        Frames(1);
        Assert.Equal(-29, fish.transform.position.x, 3);
        Assert.False(fish.isMoveEnd);

        // Despawned and spawned again, the fish starts over at the prefab's speed (1).
        fish.gameObject.SetActive(false);
        fish.gameObject.SetActive(true);
        // -50 + 1 = -49, so both the position and the speed started over.
        Frames(1);
        Assert.Equal(-49, fish.transform.position.x, 3);
    }
}
