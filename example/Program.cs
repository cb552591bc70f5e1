// Does the Unity player's part for the skins scene: builds it from the real classes, calls Start as
// Unity does, and turns each typed line into a tap, a drag or the back key, then prints the scene.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

var scene = new SkinsScene();
Console.WriteLine(scene.Status());
string line;
while ((line = Console.ReadLine()) != null)
{
    scene.Act(line);
    Console.WriteLine(scene.Status());
}

public class SkinsScene
{
    GameObject Steve = new GameObject("Steve");
    Text SkinsCounter;
    ChangeSkin next, prev;
    SkinDownload download;
    RotateSteve rotate;
    ChangeScene back;
    RateApp rate;
    GameObject[] objects;

    public SkinsScene()
    {
        Steve.AddComponent<MeshFilter>();
        Steve.AddComponent<MeshRenderer>();
        var manager = new GameObject("SkinsManager").AddComponent<SkinsManager>();
        manager.Steve = Steve;
        // The art is missing: blank meshes stand in for the two figures.
        manager.Mesh32 = new Mesh { name = "Mesh32" };
        manager.Mesh64 = new Mesh { name = "Mesh64" };
        manager.linksAsset = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "links.txt")));
        SkinsCounter = new GameObject("SkinsCounter").AddComponent<Text>();
        // ChangeSkin takes its direction from its object's name.
        next = new GameObject("btn_next").AddComponent<ChangeSkin>();
        prev = new GameObject("btn_prev").AddComponent<ChangeSkin>();
        next.SkinsManager = prev.SkinsManager = manager;
        next.SkinsCounter = prev.SkinsCounter = SkinsCounter;
        download = new GameObject("btn_download").AddComponent<SkinDownload>();
        download.SkinsManager = manager;
        rotate = new GameObject("SteveArea").AddComponent<RotateSteve>();
        rotate.Steve = Steve;
        back = new GameObject("btn_back").AddComponent<ChangeScene>();
        back.scene = "Menu";
        rate = new GameObject("btn_rate").AddComponent<RateApp>();
        rate.id = "com.example.skins";
        var ads = new GameObject("Ads");
        ads.AddComponent<GoogleMobileAdsScript>();
        // SkinsManager starts first: ChangeSkin's Start reads the skins that it loads.
        objects = new[] { manager.gameObject, next.gameObject, prev.gameObject, download.gameObject, rotate.gameObject, back.gameObject, rate.gameObject, ads };
        foreach (var o in objects)
        {
            o.SendMessage("Start");
        }
    }

    // One line is one frame: next, prev, drag DX DY, download, rate, tap or back; anything else
    // does nothing.
    public void Act(string line)
    {
        var words = line.Split(' ');
        var pointer = new PointerEventData();
        switch (words[0])
        {
            case "next": next.OnPointerDown(pointer); break;
            case "prev": prev.OnPointerDown(pointer); break;
            case "download": download.OnPointerDown(pointer); break;
            case "rate": rate.OnPointerClick(pointer); break;
            case "tap": back.OnPointerClick(pointer); break;
            case "drag":
                pointer.delta = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
                rotate.OnBeginDrag(pointer);
                rotate.OnDrag(pointer);
                break;
        }
        // The back key holds Escape down for this frame, and Unity calls every Update.
        Input.keyDown = words[0] == "back" ? KeyCode.Escape : KeyCode.None;
        foreach (var o in objects)
        {
            o.SendMessage("Update");
        }
    }

    // The counter, the mesh and the skin on Steve, and his turn in degrees.
    public string Status()
    {
        return SkinsCounter.text + " " + Steve.GetComponent<MeshFilter>().mesh.name + " "
            + Steve.GetComponent<MeshRenderer>().material.mainTexture.name + " " + Steve.transform.eulerAngles.y;
    }
}
