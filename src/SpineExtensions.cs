/*
 * Keeps at most one complete handler per AnimationState set through SetCompleteEvent, in a weak
 * table so the state can still be collected.
 */
using System.Runtime.CompilerServices;
using Spine;

// 设置动画完成回调, 替换之前设置的回调
public static class SpineExtensions
{
    private static readonly ConditionalWeakTable<AnimationState, AnimationState.TrackEntryDelegate> completeEvents =
        new ConditionalWeakTable<AnimationState, AnimationState.TrackEntryDelegate>();

    public static void SetCompleteEvent(this AnimationState state, AnimationState.TrackEntryDelegate callback)
    {
        AnimationState.TrackEntryDelegate old;
        if (completeEvents.TryGetValue(state, out old))
        {
            state.Complete -= old;
            // Remove must come before Add, because ConditionalWeakTable.Add throws for a key that
            // is already present.
            completeEvents.Remove(state);
        }
        state.Complete += callback;
        completeEvents.Add(state, callback);
    }
}
