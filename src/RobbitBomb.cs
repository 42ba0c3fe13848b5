/*
 * StartAni shows the "luobofeiru" child and runs DestroyTf, which hides it after 0.5 s, triggers
 * FishMgr's circle hit at posInfo only for the player's own bomb, and despawns the object 1.5 s
 * later.
 */
using UnityEngine;
using System.Collections;
using DragonBones;
using NorvaBex.GameClient;
using NorvaBex.GameClient.Fish;

public class RobbitBomb : MonoBehaviour
{
	Transform m_tfPar;
	bool m_mine;
	string m_info;
	void Awake()
	{
		m_tfPar = transform.Find("luobofeiru");
	}

	public void StartAni(bool mine,string posInfo)
	{
		Utilss.SetActive(m_tfPar, true);
		m_mine = mine;
		m_info = posInfo;
		StartCoroutine( DestroyTf());
	}
		
	void CeleBrate(string type , EventObject eventObject)
	{

	}

	IEnumerator DestroyTf()
	{
		yield return new WaitForSeconds(0.5f);
		Utilss.SetActive(m_tfPar, false);
		if (m_mine)
			FishMgr.Get().CircleCollider(m_info,2);

		yield return new WaitForSeconds(1.5f);
		EffectMgr.Get().DespawnEffect(transform);
	}
}
