/*
 * Downloads a game link and an image address from two text files, then that image, and draws it as
 * a clickable GUI button. The coroutine runs the downloads in order, replacing each field as its
 * step finishes.
 */
using UnityEngine;
using System.Collections;

public class more : MonoBehaviour 
{
	public string gameurl;
	public string photourl;
	
	public Texture2D image;
	public GUIStyle mainStyle;
	
	private string adstxt = "http://m.moregames.example/ads.txt" ;
	private string imgtxt = "http://m.moregames.example/photo.txt";
	
	public Texture2D moreicon;
	
	public int totalMoney;

	IEnumerator Start()
	{
		renderer.material.mainTexture = new Texture2D(4, 4, TextureFormat.DXT1, false);
		
		WWW adstext = new WWW(adstxt);
		yield return adstext;
		
		
		gameurl = adstext.text;
		
		WWW photo = new WWW(imgtxt);
		yield return photo;
		
		
		photourl = photo.text;
		
		WWW www = new WWW(photourl);
		yield return www;
		
		renderer.material.mainTexture = www.texture;
		
		image = www.texture;
		
		
	}
	
	void OnGUI()
	{
		
		
		if(GUI.Button(new Rect(10,220, 200,200),image,mainStyle) && IsWebUrl(gameurl)) Application.OpenURL(gameurl);
			if(image != null){
				GUI.Button(new Rect(13,150, 200,200),moreicon,mainStyle);
			}
			else{
				// Drawn far off the left edge while no image has loaded.
				GUI.Button(new Rect(-500,150, 200,200),moreicon,mainStyle);
			}
	}
	
	/// <summary>
	/// Accepts only absolute http or https addresses after trimming; null, empty or relative text
	/// gives false, so clicks do nothing.
	/// </summary>
	private static bool IsWebUrl(string url)
	{
		System.Uri uri;
		if (string.IsNullOrEmpty(url) || !System.Uri.TryCreate(url.Trim(), System.UriKind.Absolute, out uri))
			return false;
		return uri.Scheme == System.Uri.UriSchemeHttp || uri.Scheme == System.Uri.UriSchemeHttps;
	}
}
