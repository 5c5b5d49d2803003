using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class gecis : MonoBehaviour {
	private InterstitialAd reklamObjesi;
	
	void Start()
	{
		// Gecis reklam objesini olusturuyorum
		reklamObjesi = new InterstitialAd ("YOUR_INTERSTITIAL_AD_UNIT_ID");
		
		//geçiş reklamı isteği oluştulmuş ve konfigürasyonu AdRequest nesnesi ile yapıcıya iletilmiştir
		AdRequest istekNesnesi = new AdRequest.Builder().Build();
		
		reklamObjesi.LoadAd(istekNesnesi);
		
		StartCoroutine (ReklamiGoster ());
	}
	
	/// <summary>
	/// Polls once per frame until the interstitial is loaded, then shows it; if loading never
	/// succeeds, it keeps polling while this object stays active.
	/// </summary>
	IEnumerator ReklamiGoster(){
		
		//reklamObjesi, IsLoaded metodu kullanılarak yüklenip yüklenmediğini kontrol eder
		while (!reklamObjesi.IsLoaded ()) {
			yield return null;
		}
		
		//IsLoaded metodu ile kontrol edilir yüklendiyse Show metodu ile reklamı kullanıcıya gösterir
		reklamObjesi.Show ();
	}
	
	
	
}
