/*
 * Shows a busy indicator as a singleton that hides itself on Awake and auto-hides after 10
 * seconds. Show restarts the timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelProgressCircle : MonoBehaviour {
    private static PanelProgressCircle instance;
    private float showTime;
    void Awake()
    {
        instance = this;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Returns null until the object's Awake has run.
    /// </summary>
    public static PanelProgressCircle Get()
    {
        return instance;
    }

    void OnEnable()
    {
        showTime = 0;
    }
	
	// Update is called once per frame
	void Update () {
        showTime += Time.deltaTime;
        // The timer counts only while the object is active, because Update stops when it is
        // disabled.
        if(showTime > 10)
        {
            showTime = 0;
            gameObject.SetActive(false);
        }
    }

    public void Show()
    {
        this.showTime = 0;
        gameObject.SetActive(true);
    }
    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
