// A small working replacement for the Capture-and-Save asset, which can't be had here: it saves the
// screen, as the Unity stand-in has it (blank, since nothing is drawn), as a PNG into the album
// folder DCIM/Camera under the current directory. BigGustave encodes the PNG.
using System;
using System.IO;
using BigGustave;
using UnityEngine;

public class CaptureAndSave : MonoBehaviour
{
    public void CaptureAndSaveToAlbum()
    {
        string path;
        try
        {
            string album = Path.Combine(Directory.GetCurrentDirectory(), "DCIM", "Camera");
            Directory.CreateDirectory(album);
            path = Path.Combine(album, "Screenshot_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".png");
            using (FileStream file = new FileStream(path, FileMode.CreateNew))
            {
                PngBuilder.Create(Screen.width, Screen.height, false).Save(file);
            }
        }
        catch (Exception e)
        {
            CaptureAndSaveEventListener.Raise(false, e.Message);
            return;
        }
        CaptureAndSaveEventListener.Raise(true, path);
    }
}

public static class CaptureAndSaveEventListener
{
    public static event Action<string> onError;
    public static event Action<string> onSuccess;

    internal static void Raise(bool saved, string message)
    {
        Action<string> handler = saved ? onSuccess : onError;
        if (handler != null)
        {
            handler(message);
        }
    }
}
