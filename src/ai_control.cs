/*
 * Keeps a shared static flag, switched on when this component starts.
 */
using UnityEngine;

public class ai_control : MonoBehaviour {	
	public static bool ai_controlate = false ;
	
	void Start () 
	{
	    ai_controlate = true;
	}
	
	
}
