/*
 * Plays the reward drop. SpawnRedPage starts two repeating timers: one spawns falling icons in
 * bursts, and the other raises a counter on the single redPage display toward count. Each counter
 * tick shows the display, updates its text and schedules FlyToMyGun, which moves the display
 * toward the local player's side. The last tick schedules ResetShowGet, which hides the display
 * and clears bDiaoLuo. The fields count, shownCount, typeName, dropType and multiple are shared by
 * all these steps, and bDiaoLuo blocks a new drop until the reset.
 */
using DG.Tweening;
using UnityEngine;
using PathologicalGames;
using UnityEngine.UI;

public class RedPageMgr : MonoBehaviour {

	static RedPageMgr instance;

	public GameObject redPage;
	public GameObject multipleObj;

	private SpawnPool RedPagePool;
	private Transform redPagePrefab;
	private Transform dropAwardPanel;

	private string typeName;
	private long count;
	private int index = 0;
	private long shownCount = 0;
	private bool bDiaoLuo;

	private int dropType;

	private Vector3 pos = new Vector3(0, 450, 0);
	private int multiple = 1;

	void Awake()
	{
		instance = this;
	}

	// Use this for initialization
	void Start () {

		RedPagePool = PoolManager.Pools["RedPagePool"];
		redPagePrefab = RedPagePool.prefabs["RedPage"];
		dropAwardPanel = RedPagePool.prefabs["DropAwardPanel"];

		// Caps the number of live RedPage instances. With FIFO on, spawning past the cap reuses
		// the oldest instance instead of failing.
		RedPagePool.GetPrefabPool(redPagePrefab).limitInstances = true;
		RedPagePool.GetPrefabPool(redPagePrefab).limitFIFO = true;
	}

	public static RedPageMgr Get()
    {
		return instance;
    }

	public void SpawnDropAwardPanel(int count, string typeName, int seatIndex)
    {
		Transform parent = RedPagePool.transform;
		Transform tDropAwardPanel = RedPagePool.Spawn(dropAwardPanel, parent);
		var dropAwardPanelScript = tDropAwardPanel.GetComponent<DropAwardPanel>();
		dropAwardPanelScript.InitView(count, typeName, seatIndex);
		
    }

	public void SpawnRedPage(long count1, string typeName1, int Type, int multiple)
	{
		// Drops are not queued; a call made while a drop is running is discarded entirely.
		if (bDiaoLuo){
			return;
		}
		bDiaoLuo = true;
		index = 0;
		count = count1;
		typeName = typeName1;
		dropType = Type;
		this.multiple = multiple;
		// Type 24 with multiple of 2 or more halves the target using integer division, so 1000
		// becomes 500 and 7 becomes 3. ShowGet then shows the multiplier badge.
		if (dropType == 24 && multiple >= 2)
		{
			count = count / 2;
		}
		if (IsInvoking("YieldSpawn")){
			CancelInvoke("YieldSpawn");
		}
		// YieldSpawn runs once immediately and then once per second.
		InvokeRepeating("YieldSpawn", 0, 1);

		if (IsInvoking("YieldShowGet")){
			CancelInvoke("YieldShowGet");
		}
		// The interval spreads the ticks over about 5 s and is then halved. Count 10 gives 5/15 ≈
		// 0.333, which halves to about 0.167 s. Any count above about 33 hits the 0.1 floor,
		// giving 0.05 s.
		float interval = 5.0f/(count * 1.5f);
		interval = ((interval < 0.1f) ? 0.1f : interval)/2;
		InvokeRepeating("YieldShowGet", 0, interval);
	}
	
	public void YieldSpawn()
	{
		// Five bursts of five icons, 25 in total, one burst per second. The sixth tick cancels the
		// repeat and resets index.
		if (index >= 5)
		{
			CancelInvoke("YieldSpawn");
			index = 0;
			return;
		}
		index++;
		for (int i = 0; i < 5; i++)
		{
			Transform parent = RedPagePool.transform;
			Transform go = RedPagePool.Spawn(redPagePrefab, parent);
			var redPage = go.GetComponent<RedPageBehaviour>();
			redPage.OnSpawn(pos, typeName, false);
		}
		
	}
	
	public void YieldSpawnByCount()
	{
		
	}
	
	/// <summary>
	/// The last tick cancels the repeat but still shows the final value, then schedules a reset 3 s
	/// later, when the icon's flight (1 s wait, 2 s move) is over.
	/// </summary>
	public void YieldShowGet()
	{
		// The check uses count - 1 because ShowGet still adds a step afterwards. With count 3,
		// ticks start from 0, 1 and 2, and the last one shows 3.
		if (shownCount >= (count - 1))
		{
			CancelInvoke("YieldShowGet");
		}
		ShowGet(typeName);
		if (shownCount >= (count - 1))
		{
			if (IsInvoking("ResetShowGet")){
				CancelInvoke("ResetShowGet");
			}
			Invoke("ResetShowGet", 3.0f);
		}
	}
	
	public void ShowGet(string typeName)
	{
		// The step size grows with the total so large counts finish in few ticks. For example,
		// count 5000 adds 200 per tick, clamped at 5000. Counts of 100 or less add 1 per tick with
		// no clamp.
		if (count > 10000000)
		{
			shownCount += 2000000;
			shownCount = (shownCount >= count) ? count : shownCount;
		}
		else if (count > 100000)
		{
			shownCount += 20000;
			shownCount = (shownCount >= count) ? count : shownCount;
		}
		else if (count > 10000)
		{
			shownCount += 2000;
			shownCount = (shownCount >= count) ? count : shownCount;
		}
		else if (count > 1000)
		{
			shownCount += 200;
			shownCount = (shownCount >= count) ? count : shownCount;
		}
		else if (count > 100)
		{
			shownCount += 20;
			shownCount = (shownCount >= count) ? count : shownCount;
		}
		else {
			shownCount ++;
		}
		// redPage is one shared display, reused by every tick and reset in ResetShowGet.
		redPage.SetActive(true);
		redPage.GetComponent<RedPageBehaviour>().SetBg(typeName);
		redPage.transform.Find("redText").gameObject.SetActive(true);
		redPage.transform.Find("redText").GetComponent<Text>().text = "x" + shownCount.ToString();

		if (dropType == 24 && multiple >= 2)
		{
			multipleObj.SetActive(true);
		}
		else{
			multipleObj.SetActive(false);
		}

		// Each tick pushes the flight back, so the move starts 1 s after the latest tick.
		if (IsInvoking("FlyToMyGun")){
			CancelInvoke("FlyToMyGun");
		}
		Invoke("FlyToMyGun", 1f);
	}
	
	public void FlyToMyGun()
	{
		// SeatID is shifted to 1-based here: seats 1 and 3 (SeatID 0 and 2) fly to x = -600, and
		// the rest fly to 600.
		var seatId = NetObjMgr.Instance.GetMainRole().GetShort("SeatID",0)+1;
		int targetX = 0;
		if (seatId == 1 || seatId == 3){
			targetX = -600;
		}
		else{
			targetX = 600;
		}
		// After the 2 s move the display jumps back to (0, 160), ready for the next tick's flight.
		redPage.transform.DOLocalMove(new Vector3(targetX, -630, 0), 2.0f).OnComplete(()=>{
			redPage.transform.localPosition = new Vector3(0, 160, 0);
		});
		
	}
	
	public void ResetShowGet()
	{
		shownCount = 0;
		redPage.SetActive(false);
		redPage.transform.Find("redText").gameObject.SetActive(false);
		redPage.transform.localScale = new Vector3(1, 1, 1);
		redPage.transform.localPosition = new Vector3(0, 160, 0);
		// Clearing bDiaoLuo here is what lets the next SpawnRedPage call through.
		bDiaoLuo = false;
		
	}

	public void Despawn(RedPageBehaviour redPage)
	{
		if (redPage != null){
			RedPagePool.Despawn(redPage.transform);
		}
	}

	public void DespawnAll()
	{
		RedPagePool.DespawnAll();
	}

}
