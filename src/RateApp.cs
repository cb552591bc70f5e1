using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class RateApp : MonoBehaviour, IPointerClickHandler
{
    public string id;

    public void OnPointerClick(PointerEventData eventData)
    {
        Debug.Log("click rate app");
#if UNITY_IOS
        Application.OpenURL("https://apps.apple.com/us/app/id" + this.id);
#elif UNITY_ANDROID
        Application.OpenURL("market://details?id=" + this.id);
#else
Debug.Log(Application.platform);
#endif
    }
}
