using System;
using UnityEngine;
using UnityEngine.UI;

//Class that manages content of Skins Scene
public class SkinsManager : MonoBehaviour
{
    //Skin textures and their links
    public UnityEngine.Object[] skinsTextures;
    public TextAsset linksAsset;
    public String[] links;

    //ViewModels
    public Mesh Mesh32, Mesh64;

    //Current skin id
    public int skinId;

    //Gameobjects
    public GameObject Steve;

    //Called at startup
    void Start()
    {
        //Load the sprites to use
        skinsTextures = Resources.LoadAll("Skins", typeof(Texture));
        // Entries are split on ';', so "a;b;" gives three links, the last one empty.
        links = linksAsset.text.Split(';');

        //Take the first skin texture
        Texture firstSkin = (Texture)skinsTextures[0];

        //Setting 32x64 or 64x64 model
        if (firstSkin.height == 32)
        {
            // Only heights 32 and 64 choose a mesh; any other height keeps whatever mesh the
            // figure already has.
            Steve.GetComponent<MeshFilter>().mesh = Mesh32;
        }
        else if (firstSkin.height == 64)
        {
            Steve.GetComponent<MeshFilter>().mesh = Mesh64;
        }

        //Setting skin texture
        Steve.GetComponent<MeshRenderer>().material.mainTexture = firstSkin;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
