/*
 * Shows a text message on Android by creating a Java admob.admob object with the message and
 * duration, then disposing of it.
 */
using UnityEngine;

public class Toast {
	public static int LENGTH_SHORT = 0;
	public static int LENGTH_LONG = 1;

	public static void showText(string message,int duration){
		AndroidJavaObject javaObject = new AndroidJavaObject("admob.admob",new object[]{message,duration});
		javaObject.Dispose();
	}

}
