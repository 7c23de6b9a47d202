/*
 * Opens the Android share chooser with a fixed subject and text, and opens the game's store page
 * for rating.
 */
using System.Collections;
using UnityEngine;

public class SocialShare : MonoBehaviour
{
    private string subject = "EquationZ - Math Brain Teaser";
    private string body = " EquationZ - Math Brain Teaser\n Check out this cool app for Math Brain Teaser Puzzle\n https://play.google.com/store/apps/details?id=com.Elrafen.EquationZ";
    public void OnAndroidTextSharingClick()
    {
        StartCoroutine(ShareAndroidText());
    }
    IEnumerator ShareAndroidText()
    {
        // The coroutine waits until the end of the current frame before making the Java calls.
        yield return new WaitForEndOfFrame();
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        // setAction, setType and putExtra return the same Intent, so their results are dropped.
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        // createChooser wraps the intent so the user picks the target app under a "Share Via"
        // title.
        AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
        currentActivity.Call("startActivity", jChooser);
    }

    public void RateUs()
    {
        // The market scheme opens the listing in the store app.
        Application.OpenURL("market://details?id=com.Elrafen.EquationZ");
    }
}
