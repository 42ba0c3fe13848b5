/*
 * Runs registered actions on each Update call. A once-entry is dropped after its single run, and
 * an entry whose Unity owner was destroyed is dropped without running.
 */
using System;
using System.Collections.Generic;

// 每帧回调的登记表, 由App.Update驱动; Once的回调只运行一次
public class UpdateManager
{
    private class Handler
    {
        public Action action;
        public object owner;
        public bool once;
    }

    private readonly List<Handler> handlers = new List<Handler>();

    public void AddHandler(Action action, object owner)
    {
        handlers.Add(new Handler { action = action, owner = owner });
    }

    public void AddHandlerOnce(Action action, object owner)
    {
        handlers.Add(new Handler { action = action, owner = owner, once = true });
    }

    public void RemoveHandler(Action action)
    {
        // Removes every entry with an equal delegate, whatever its owner.
        handlers.RemoveAll(h => h.action == action);
    }

    public void Update()
    {
        // Iterating over a copy lets actions add or remove handlers. Contains skips entries
        // removed earlier in the same pass, and entries added during the pass first run on the
        // next call.
        foreach (Handler h in handlers.ToArray())
        {
            if (!handlers.Contains(h))
                continue;
            UnityEngine.Object unityOwner = h.owner as UnityEngine.Object;
            // A once-entry is removed before it runs, so it is gone even if its action throws. A
            // destroyed Unity owner compares equal to null.
            if (h.once || (h.owner is UnityEngine.Object && unityOwner == null))
                handlers.Remove(h);
            if (h.owner is UnityEngine.Object && unityOwner == null)
                continue;
            h.action();
        }
    }
}
