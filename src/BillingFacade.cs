using System;
using UnityEngine;

public class BillingFacade : IDisposable
{
    private static BillingFacade instance;
    AndroidJavaClass cls_BillingManager;

    public BillingFacade()
    {
    }

    #region Key
    static string key = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
    #endregion Key

    /// <summary>
    /// Lazily creates the shared instance and runs Init once; after Dispose clears it, the next
    /// call builds and initializes a fresh one.
    /// </summary>
    public static BillingFacade getInstance()
    {
        if (instance == null)
        {
            instance = new BillingFacade();
            instance.Init();
        }
        return instance;
    }

    public void Init()
    {
        // Attaches the calling thread to the JVM so the Java calls that follow can run.
        AndroidJNI.AttachCurrentThread();
        cls_BillingManager = new AndroidJavaClass("com.qubyte.plugin.android_billing.BillingManager");
        cls_BillingManager.CallStatic("Init",key);
    }

    public bool buy(String id)
    {
        Debug.Log("BillingFacade - Buy");
        // With no network this returns false, and && short-circuits so requestPurchase is never
        // called.
        return Application.internetReachability != NetworkReachability.NotReachable
          && cls_BillingManager.CallStatic<bool>("requestPurchase", id);
    }

    public void Dispose()
    {
        cls_BillingManager.CallStatic("stopService");
        cls_BillingManager.Dispose();
        // Clearing the static makes getInstance create and initialize a new instance.
        instance = null;
    }
}
