/*
 * Opens the GooglePlayURL address through Application.OpenURL whenever RateMe is called.
 */
using UnityEngine;

public class LinktoRate : MonoBehaviour
{

    public string AppleURL;
    public string GooglePlayURL;

    public void RateMe()
    {
        Application.OpenURL(GooglePlayURL);
    }
}
