/*
 * Loads scene 0 when Escape is pressed or leaveCredits is called.
 */
using UnityEngine;

public class Credits : MonoBehaviour 
{
	public Credits () 
	{

	}
	
	void Update () 
	{
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			leaveCredits ();
		}
	}
	
	public void leaveCredits()
	{
		Application.LoadLevel (0);
	}
}
