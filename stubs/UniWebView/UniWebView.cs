// Stands in for UniWebView: a web view component that holds the page it was given and whether it is shown.
using UnityEngine;

public class UniWebView : MonoBehaviour
{
    public string urlOnStart;

    public string Url { get; private set; }

    public bool IsShowing { get; private set; }

    void Start()
    {
        if (!string.IsNullOrEmpty(urlOnStart))
            Url = urlOnStart;
    }

    public bool Show()
    {
        IsShowing = true;
        return true;
    }

    public bool Hide()
    {
        IsShowing = false;
        return true;
    }
}
