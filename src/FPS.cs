/*
 * Keeps a smoothed frame rate in the static FramePS for other scripts.
 */
using UnityEngine;

public class FPS : MonoBehaviour {

 	public static float FramePS;
 	public float deltaTime;
	void Start () 
	{
	
	}
 
	void Update () 
	{
     // This is an exponential average: from 0.02 s, a 0.03 s frame gives 0.021 s, or about 47.6
     // fps.
     deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
   	FramePS = 1 / deltaTime;
	}
}
