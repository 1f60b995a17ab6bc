/*
 * Each frame, reads the ABP integer from PlayerPrefs and colours the renderer's second material
 * with one of nine preset colours.
 */
using UnityEngine;

public class Face : MonoBehaviour {

	public int Tela;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Values 1 to 9 map in order to black, blue, cyan, gray, green, red, magenta, white and
	// yellow. Any other value, including 0 for a missing key, leaves the colour unchanged.
	Tela = PlayerPrefs.GetInt("ABP");
		if(Tela == 1)
		{
		// The renderer must have at least two materials, because index 1 is used.
		GetComponent<Renderer>().materials[1].color = Color.black;
		}
		else if(Tela == 2)
		{
		GetComponent<Renderer>().materials[1].color = Color.blue;
		}
		else if(Tela == 3)
		{
		GetComponent<Renderer>().materials[1].color = Color.cyan;
		}
		else if(Tela == 4)
		{
		GetComponent<Renderer>().materials[1].color = Color.gray;
		}
		else if(Tela == 5)
		{
		GetComponent<Renderer>().materials[1].color = Color.green;
		}
		else if(Tela == 6)
		{
		GetComponent<Renderer>().materials[1].color = Color.red;
		}
		else if(Tela == 7)
		{
		GetComponent<Renderer>().materials[1].color = Color.magenta;
		}
		else if(Tela == 8)
		{
		GetComponent<Renderer>().materials[1].color = Color.white;
		}
		else if(Tela == 9)
		{
		GetComponent<Renderer>().materials[1].color = Color.yellow;
		}
	}
}
