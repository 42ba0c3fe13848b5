/*
 * Moves a pooled effect to a position and returns it to EffectMgr two seconds later.
 */
using UnityEngine;

namespace NorvaBex.GameClient.Fish
{
    public class Effect : MonoBehaviour
    {
        public void SetInfo(Vector3 pos)
        {
            transform.position = pos;
            Invoke("HideEffect", 2f);
        }

        void HideEffect()
        {
            EffectMgr.Get().DespawnEffect(transform);
        }

        void OnDespawned()
        {
            // Stops the pending timer from despawning this instance after reuse.
            CancelInvoke("HideEffect");
        }
    }
}
