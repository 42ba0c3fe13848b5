/*
 * Forwards animation events on its GameObject to the bound Lua table's OnAnimationEvent function.
 * It passes the table first, then the event's string, int, float or object parameter, so one Lua
 * function handles all four overloads.
 */
namespace XLuaExtension
{
    using UnityEngine;
    using XLua;

    public class AnimationEventLuaBehaviour : BaseLuaBehaviour<AnimationEventLuaBehaviour>
    {
        private LuaFunction luaAnimationEvent;

        /// <summary>
        /// 绑定到lua时执行的初始化方法
        /// </summary>
        public override void Init()
        {
            // Looked up once, after Bind has set self; events are ignored while the field is null.
            self.Get("OnAnimationEvent", out this.luaAnimationEvent);
        }

        private void OnDestroy()
        {
            // Disposing releases this component's reference to the Lua function, and nulling it
            // stops later events from calling it.
            if (this.luaAnimationEvent != null)
                this.luaAnimationEvent.Dispose();
            this.luaAnimationEvent = null;
        }

        private void OnAnimationEvent(string eventName)
        {
            if (this.luaAnimationEvent != null)
                this.luaAnimationEvent.Action(self, eventName);
        }

        private void OnAnimationEvent(int intParameter)
        {
            if (this.luaAnimationEvent != null)
                this.luaAnimationEvent.Action(self, intParameter);
        }

        private void OnAnimationEvent(float floatParameter)
        {
            if (this.luaAnimationEvent != null)
                this.luaAnimationEvent.Action(self, floatParameter);
        }

        private void OnAnimationEvent(Object objectReferenceParameter)
        {
            if (this.luaAnimationEvent != null)
                this.luaAnimationEvent.Action(self, objectReferenceParameter);
        }
    }
}
