using UnityEngine;

/// <summary>
/// The iOS store's place in MenuStore; this build ships for Android.
/// </summary>
public class MenuStore_ios : MonoBehaviour {
}
