/*
 * Stretches a pooled effect from a start point to a fish. It is placed at the midpoint, scaled
 * along x to the distance, and rotated so its x axis points at the fish. It returns itself to
 * SameBombMgr after 1.5 s.
 */
using DG.Tweening;
using UnityEngine;
using PathologicalGames;
using UnityEngine.UI;

namespace NorvaBex.GameClient.Fish
{
	public class SameBomb : MonoBehaviour 
	{
		public void SetInfo(Vector3 beginPos, FishBehaviour fish)
		{
			Vector3 dir = beginPos - fish.transform.position;
			float len = dir.magnitude;
			transform.position = (beginPos + fish.transform.position) * 0.5f;
			transform.localScale = new Vector3(len, 1, 1);
			Vector3 targetDir = fish.transform.position - beginPos;
			float angle = Mathf.Atan2(targetDir.y, targetDir.x);
			transform.rotation = Quaternion.AngleAxis((180/Mathf.PI)*angle, Vector3.forward);
			Invoke("PlayOver", 1.5f);
		}
		
		void PlayOver()
		{
			SameBombMgr.Get().DespawnSameBomb(this);
		}
	}
}
