/*
 * Resizes a named GUITexture so that both sides scale by Screen.width / 1280, which keeps its
 * aspect ratio. The helper methods pass their results to each other through static fields, so they
 * must run in the order FindAndFit calls them.
 */
using UnityEngine;

public class GUIUtils : MonoBehaviour 
{
		
	static float zval;
	static float xval;	
	static float xdashval;
	static float ydashval;
	
	public static float buttonwidth ;
	public static float buttonheight ;
	public static float pageres;
	public static float minscreen;
	
	static void xfun(float buttonwidth,float buttonheight)
	{
		xval = buttonwidth / buttonheight;
	}
	
	static void  xdashfun(float buttonwidth,float pageres,float minscreen)
	{
		xdashval = (buttonwidth * minscreen)/pageres;
	}
	
	static void ydashfun(float minscreen,float xdashval)
	{
		ydashval = minscreen / xdashval;
	}
	
	static void zfun()
	{
		zval = xval * ydashval;
	}	
	
	/// <summary>
	/// Worked through, ydashval = 1280 / width and zval = 1280 / height, and the 480 cancels out.
	/// For example, a 256x128 inset on a 640-wide screen becomes 128x64.
	/// </summary>
	public static GUITexture FindAndFit(string buttonName)
	{
		 float pageres = 1280;
		 float minscreen = 480;
		 GUITexture button;		 
		
		// Find returns null if no object has this name, and reading guiTexture then throws.
		button = GameObject.Find(buttonName).guiTexture;
		float buttonwidth = button.pixelInset.width;
		float buttonheight = button.pixelInset.height;
		
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();	
		
		button.pixelInset = new Rect(0, 0, Screen.width/ydashval,
			                            Screen.width/zval);
		
		return button;
	}
}
