/*
 * Checks the BGCurve bindings by driving the curve, math and cursor components entirely from Lua
 * script. Each test gets a fresh environment from Lua(), which first runs the shared helper
 * prelude. A failed Lua assert or error makes DoString throw, and that throw fails the xUnit test.
 * Some tests depend on frame updates, so they alternate DoString chunks with EngineHost.Step. Any
 * state a later chunk reads is kept in Lua globals, because locals end with their chunk. The
 * expected numbers are worked out by hand from 3-4-5 triangles, straight lines and the symmetric
 * arch.
 */
using NorvaBex.GameClient;
using UnityEngine;
using XLua;
using Xunit;

// The BGCurve wraps driven from Lua; results checked against the spline's own geometry.
public class BGCurveLuaTests
{
    /// <summary>
    /// near measures the gap as the sum of absolute component differences, with a default tolerance
    /// of 1e-3. Its error level 2 points the message at the calling line. fails passes only when f
    /// raises an error whose text contains the given text as a plain substring, because find is
    /// called with plain = true. The arch's Bezier handles are offsets from their points, so the
    /// cubic runs (-5,0),(-5,5),(5,5),(5,0). At t = 0.5 its height is (0+15+15+0)/8 = 3.75.
    /// </summary>
    const string Prelude = @"
V = CS.UnityEngine.Vector3
C = CS.BansheeGz.BGSpline.Curve
K = CS.BansheeGz.BGSpline.Components
function near(a, b, tol)
    tol = tol or 1e-3
    local d = type(a) == 'number' and math.abs(a - b) or math.abs(a.x - b.x) + math.abs(a.y - b.y) + math.abs(a.z - b.z)
    if d > tol then error(tostring(a) .. ' is not ' .. tostring(b), 2) end
end
function fails(f, text)
    local ok, e = pcall(f)
    if ok or not tostring(e):find(text, 1, true) then error('expected error ' .. text .. ', got ' .. tostring(e), 2) end
end
-- A curve on its own GameObject, with its math; changes reach the math at once.
function newCurve(...)
    local go = CS.UnityEngine.GameObject('curve')
    local curve = go:AddComponent(typeof(C.BGCurve))
    curve.ImmediateChangeEvents = true
    for _, p in ipairs({...}) do curve:AddPoint(p(curve)) end
    return curve, go:AddComponent(typeof(K.BGCcMath)), go
end
function at(x, y, z) return function(c) return C.BGCurvePoint(c, V(x, y, z)) end end
-- The symmetric arch: (-5,0) to (5,0) through the handles (-5,5) and (5,5); its top is (0,3.75).
function arch()
    local B = C.BGCurvePoint.ControlTypeEnum.BezierIndependant
    return newCurve(function(c) return C.BGCurvePoint(c, V(-5, 0, 0), B, V(0, 0, 0), V(0, 5, 0)) end,
        function(c) return C.BGCurvePoint(c, V(5, 0, 0), B, V(0, 5, 0), V(0, 0, 0)) end)
end
";

    /// <summary>
    /// EngineHost.Reset runs before anything else, so each test starts from its own engine state.
    /// The prelude runs in the returned env, which makes V, C, K and the helpers visible to every
    /// later DoString on it.
    /// </summary>
    static LuaEnv Lua()
    {
        EngineHost.Reset();
        GameObject app = new GameObject("App");
        app.AddComponent<GlobalCSharpCallLua>();
        XLuaMain main = app.AddComponent<XLuaMain>();
        main.Init(Context.Game);
        main.Env.DoString(Prelude);
        return main.Env;
    }

    [Fact]
    public void BuildsAndEditsACurve()
    {
        // Distances trace as follows. The first path is 3 + 4 = 7, and GetDistance(1) = 3 is the
        // length up to point 1. After the swap the path is 5 + 4 = 9, and after the delete it is
        // 4. The insert gives 8 + 4 = 12, and moving point 2 to y = -10 gives 8 + 6 = 14. Closing
        // adds the 14-long return side, for 28. A symmetrical control mirrors (2,0) to (-2,0), and
        // (3,4) + (2,0) = (5,4).
        Lua().DoString(@"
            local curve, m = newCurve(at(0, 0, 0), at(3, 0, 0), at(3, 4, 0))
            assert(curve.PointsCount == 3 and m.Math.SectionsCount == 2)
            near(m:GetDistance(), 7)
            near(m:GetDistance(2), 7); near(m:GetDistance(1), 3)
            curve:Swap(1, 2)                                  -- (0,0) (3,4) (3,0): 5 + 4
            near(curve[1].PositionWorld, V(3, 4, 0)); near(m:GetDistance(), 9)
            curve:Delete(0)
            assert(curve.PointsCount == 2 and m.Math.SectionsCount == 1); near(m:GetDistance(), 4)
            curve:AddPoint(C.BGCurvePoint(curve, V(3, -4, 0)), 1)   -- (3,4) (3,-4) (3,0)
            assert(curve:IndexOf(curve[1]) == 1); near(m:GetDistance(), 12)
            curve[2].PositionLocal = V(3, -10, 0)
            near(m:GetDistance(), 14)
            curve.Closed = true
            assert(m.Math.SectionsCount == 3); near(m:GetDistance(), 28)

            local p = curve[0]
            p.ControlType = C.BGCurvePoint.ControlTypeEnum.BezierSymmetrical
            p.ControlSecondLocal = V(2, 0, 0)
            near(p.ControlFirstLocal, V(-2, 0, 0)); near(p.ControlSecondWorld, V(5, 4, 0))

            local f = curve:AddField('speed', C.BGCurvePointField.TypeEnum.Float)
            assert(curve:HasField('speed') and curve.FieldsCount == 1 and f.FieldName == 'speed')
            p:SetFloat('speed', 2.5)
            near(p:GetFloat('speed'), 2.5); near(curve[1]:GetFloat('speed'), 0)
            curve:DeleteField(f)
            assert(not curve:HasField('speed'))
            curve:Clear()
            assert(curve.PointsCount == 0 and m.Math.SectionsCount == 0)");
    }

    [Fact]
    public void ComputesPositionsTangentsAndClosestPointsFromTheSpline()
    {
        // The line runs from (0,0) to (6,8), so its length is 10 and its direction (0.6,0.8).
        // Ratio 0.25 is distance 2.5, which gives (1.5,2). From (3,4), the point (-1,7) lies at
        // (-4,3), whose dot product with the direction is 0, so it projects onto the middle.
        // (20,20) lies beyond the end and clamps to (6,8). After the object moves by (1,1) and
        // Recalculate(true) is called, world positions shift to (4,5), while passing true still
        // gives the local (3,4). For the arch, the loop checks mirror symmetry, and the end
        // tangents follow the vertical handles.
        Lua().DoString(@"
            local curve, m, go = newCurve(at(0, 0, 0), at(6, 8, 0))   -- straight, 10 long
            near(m:GetDistance(), 10)
            near(m:CalcPositionByDistance(5), V(3, 4, 0)); near(m:CalcTangentByDistance(5), V(0.6, 0.8, 0))
            near(m:CalcPositionByDistanceRatio(0.25), V(1.5, 2, 0)); near(m:CalcTangentByDistanceRatio(0.25), V(0.6, 0.8, 0))
            local pos, tan = m:CalcPositionAndTangentByDistance(7.5)
            near(pos, V(4.5, 6, 0)); near(tan, V(0.6, 0.8, 0))
            near(m:CalcPositionByClosestPoint(V(-1, 7, 0)), V(3, 4, 0))    -- 5 off the middle, square to the line
            near(m:CalcPositionByClosestPoint(V(20, 20, 0)), V(6, 8, 0))
            near(m.Math:CalcPositionByDistance(5, false), V(3, 4, 0))
            go.transform.position = V(1, 1, 0)
            m:Recalculate(true)
            near(m:CalcPositionByDistance(5), V(4, 5, 0)); near(m:CalcPositionByDistance(5, true), V(3, 4, 0))

            local a, am = arch()
            local L = am:GetDistance()
            assert(L > 10 and L < 20, 'longer than the chord, shorter than the handles')
            near(am:CalcPositionByDistanceRatio(0.5), V(0, 3.75, 0), 0.01); near(am:CalcTangentByDistanceRatio(0.5), V(1, 0, 0), 0.01)
            near(am:CalcTangentByDistance(0), V(0, 1, 0), 0.01); near(am:CalcTangentByDistance(L), V(0, -1, 0), 0.01)
            for d = 0, L, L / 6 do
                local p, q = am:CalcPositionByDistance(d), am:CalcPositionByDistance(L - d)
                near(p, V(-q.x, q.y, 0), 0.01)
            end
            near(am:CalcPositionByClosestPoint(V(0, 9, 0)), V(0, 3.75, 0), 0.01)
            assert(am:CalcSectionIndexByDistanceRatio(0.9) == 0 and am.Math.SectionsCount == 1)");
    }

    [Fact]
    public void ChangeEventsReachSubscribersUntilTheyUnsubscribe()
    {
        LuaEnv env = Lua();
        // Changed is subscribed with '+' and unsubscribed with '-', as is BeforeChange.
        // ImmediateChangeEvents is false, so BeforeChange fires at once with the operation names,
        // but Changed waits for a frame. The callbacks and counters are globals so the later
        // chunks can read them.
        env.DoString(@"
            curve = newCurve(at(0, 0, 0))
            curve.ImmediateChangeEvents = false
            changed, before = 0, {}
            onChanged = function(sender, e) changed = changed + 1 end
            onBefore = function(sender, e) table.insert(before, e.Operation) end
            curve:Changed('+', onChanged); curve:BeforeChange('+', onBefore)
            curve:AddPoint(C.BGCurvePoint(curve, V(1, 0, 0)))
            curve:Swap(0, 1)
            assert(changed == 0 and before[1] == 'add a point' and before[2] == 'swap points')");
        // This one step is expected to deliver a single Changed for both the add and the swap.
        EngineHost.Step(0.1f);
        env.DoString(@"
            assert(changed == 1, 'the frame sends one Changed for both changes')
            curve:Changed('-', onChanged); curve:BeforeChange('-', onBefore)
            curve:Delete(0)
            fails(function() curve:Changed('*', onChanged) end, 'invalid arguments to BansheeGz.BGSpline.Curve.BGCurve.Changed!')");
        // Both handlers are unsubscribed by now, so this step must leave changed at 1 and before
        // at two entries even though Delete ran.
        EngineHost.Step(0.1f);
        env.DoString("assert(changed == 1 and #before == 2 and curve.PointsCount == 1)");
    }

    [Fact]
    public void ACursorReachesThePointsAndTurnsAnObjectAlongTheCurve()
    {
        LuaEnv env = Lua();
        // The sections are 4 along x and then 3 along z, 7 in all, and Speed 2 covers 2 units per
        // simulated second. Reached point indices go to two places: the PointReached event and the
        // AddPointReached action, each recording them separately.
        env.DoString(@"
            local curve, m, go = newCurve(at(0, 0, 0), at(4, 0, 0), at(4, 0, 3))
            linear = go:AddComponent(typeof(K.BGCcCursorChangeLinear))
            linear.Speed = 2
            linear.OverflowControl = K.BGCcCursorChangeLinear.OverflowControlEnum.Stop
            reached, actions = {}, {}
            linear:PointReached('+', function(sender, e) table.insert(reached, e.PointIndex) end)
            linear:AddPointReached(function(i) table.insert(actions, i) end)
            fish = CS.UnityEngine.GameObject('fish')
            rotate = go:AddComponent(typeof(K.BGCcCursorObjectRotate))
            rotate.ObjectToManipulate = fish.transform");
        // Ten steps of 0.1 give distance 2, inside the first section, so no point has been reached
        // yet and the fish faces +x.
        for (int i = 0; i < 10; i++)
        {
            EngineHost.Step(0.1f);
        }
        env.DoString(@"
            near(linear.Cursor.Distance, 2); assert(#reached == 0)
            near(fish.transform.forward, V(1, 0, 0))");
        // At 2.5 seconds the distance is 5. That is past point 1 at 4, so the position is (4,0,1),
        // point 1 has been reported once, and the fish faces +z.
        for (int i = 0; i < 15; i++)
        {
            EngineHost.Step(0.1f);
        }
        env.DoString(@"
            near(linear.Cursor:CalculatePosition(), V(4, 0, 1)); assert(reached[1] == 1 and #reached == 1)
            near(fish.transform.forward, V(0, 0, 1))");
        // At 4 seconds the distance would be 8, beyond the length of 7. OverflowControl Stop holds
        // the cursor at the end (4,0,3) and reports point 2.
        for (int i = 0; i < 15; i++)
        {
            EngineHost.Step(0.1f);
        }
        env.DoString(@"
            assert(linear.Stopped and reached[2] == 2 and #reached == 2 and actions[1] == 1 and actions[2] == 2)
            near(linear.Cursor:CalculatePosition(), V(4, 0, 3))");
    }

    [Fact]
    public void TypeEnumValuesCastsAndArgumentErrors()
    {
        // __CastFrom takes either a number, where 2 gives Float, or a member name. An unknown name
        // raises one message and a table raises another. Delete(3) on a one-point curve surfaces a
        // C# exception. A second field with the same name is rejected.
        Lua().DoString(@"
            local T = C.BGCurvePointField.TypeEnum
            assert(T.__CastFrom(2) == T.Float and T.__CastFrom('Quaternion') == T.Quaternion and T.__CastFrom('BGCurvePointGO') == T.BGCurvePointGO)
            assert(tostring(T.Vector3) == 'Vector3')
            fails(function() T.__CastFrom('Float3') end, 'invalid string for BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum!')
            fails(function() T.__CastFrom({}) end, 'invalid lua type for BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum!')
            local curve = newCurve(at(0, 0, 0))
            fails(function() curve:AddPoint('p') end, 'invalid arguments to BansheeGz.BGSpline.Curve.BGCurve.AddPoint!')
            fails(function() curve:Delete(3) end, 'c# exception:System.ArgumentOutOfRangeException')
            fails(function() C.BGCurve(1) end, 'invalid arguments to BansheeGz.BGSpline.Curve.BGCurve constructor!')
            fails(function() curve:AddField('speed', T.Float); curve:AddField('speed', T.Int) end, 'already has a field named speed')");
    }
}
