/*
 * Steps the skin index in SkinsManager forward or back on a button press, wrapping at both ends,
 * then puts that texture and a mesh fitting its height on Steve and updates the counter text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ChangeSkin : MonoBehaviour, IPointerDownHandler
{
    public SkinsManager SkinsManager;
    public Text SkinsCounter;
    int id;
    public string counter;

    void Start()
    {
        SetCounter();
    }

    // ボタンをタッチした際のスキン切替処理
    public void OnPointerDown(PointerEventData eventData)
    {
        id = SkinsManager.skinId;
        // Buttons with other names leave the index as it is but still reapply the skin and
        // counter.
        if (name == "btn_next")
        {
            // 番号が最後だった時の処理
            id++;
            // With 3 textures and skinId 2, id becomes 3, so the index wraps to 0.
            if (SkinsManager.skinsTextures.Length <= id)
            {
                SkinsManager.skinId = 0;
            }
            else {
                SkinsManager.skinId++;
            }
        }
        // 番号が最初だった時の処理
        else if (name == "btn_prev")
        {
            id--;
            if (id < 0)
            {
                SkinsManager.skinId = SkinsManager.skinsTextures.Length - 1;
            }
            else {
                SkinsManager.skinId--;
            }
        }
        // 表面のTexture切替処理を呼び出す
        SetSkin();
        // スキンカウンターを切り替える
        SetCounter();
    }

    void SetSkin()
    {
        var skinsTexture = (Texture)SkinsManager.skinsTextures[SkinsManager.skinId];

        // Textures 32 or 64 pixels high get their matching mesh; any other height keeps the
        // current mesh.
        if (skinsTexture.height == 32)
        {
            SkinsManager.Steve.GetComponent<MeshFilter>().mesh = SkinsManager.Mesh32;
        }
        else if (skinsTexture.height == 64)
        {
            SkinsManager.Steve.GetComponent<MeshFilter>().mesh = SkinsManager.Mesh64;
        }
        SkinsManager.Steve.GetComponent<MeshRenderer>().material.mainTexture = skinsTexture;
    }

    public void SetCounter()
    {
        // The index is shown counting from 1, so skinId 0 of 3 reads SKIN 1/3.
        string counter = "SKIN " + (SkinsManager.skinId + 1) + "/" + SkinsManager.skinsTextures.Length;
        SkinsCounter.GetComponent<Text>().text = counter;
        this.counter = counter;
    }
}
