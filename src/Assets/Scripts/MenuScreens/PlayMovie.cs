/*
 * At start, puts the movie texture on this object's material and plays it.
 */
using UnityEngine;

public class PlayMovie : MonoBehaviour 
{
    public MovieTexture movTexture;
    
    void Start () 
    {
        GetComponent<Renderer>().material.mainTexture = movTexture;
        movTexture.Play();
    }
}
