using System;
using System.IO;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
 
public class Share : MonoBehaviour
{
    /// <summary>
    /// Set for the whole capture and share so a second tap while a coroutine runs does not start
    /// another.
    /// </summary>
    private bool isProcessing = false;
 
    void OnMouseDown()
    {
        // Taps are ignored until the running coroutine clears the flag at its end.
        if(!isProcessing)
            StartCoroutine(ShareScreenshot());
    }
 
    public IEnumerator ShareScreenshot()
    {
        isProcessing = true;
 
        // wait for graphics to render
        yield return new WaitForEndOfFrame();
 
        // create the texture
        Texture2D screenTexture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, true);
        // put buffer into texture
        screenTexture.ReadPixels(new Rect(0f, 0f, Screen.width, Screen.height), 0, 0);
        // apply
        screenTexture.Apply();
 
        // encode to a PNG
        byte[] dataToSave = screenTexture.EncodeToPNG();
        Destroy(screenTexture);
 
        // save out to the persistent data path
        string destination = Path.Combine(Application.persistentDataPath, System.DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".png");
        // The file name has one-second resolution, so two captures in the same second overwrite
        // each other.
        File.WriteAllBytes(destination, dataToSave);
 
        // The Android share calls run only outside the editor, so in the editor the PNG is written
        // and nothing else happens.
        if(!Application.isEditor)
        {
            // block to open the file and share it ------------START
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
     
            AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
            // The URI is built as a plain file path from the persistent data path.
            AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
            intentObject.Call<AndroidJavaObject>("setType", "image/png");
            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
 
            // finally start the intent
            currentActivity.Call("startActivity", intentObject);
            // block to open the file and share it ------------END
        }
        // Cleared here, so if any step above throws, the flag stays set and later taps are
        // ignored.
        isProcessing = false;
    }
}
