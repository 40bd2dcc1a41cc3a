/*
 * Prepares and loads an interstitial with the unit ID set in the Inspector, then calls
 * ShowInterstitial every frame. Other scripts set the static add flag to request one fresh load,
 * and the flag is cleared right after.
 */
using UnityEngine;
using com.microeyes.admob;

public class InterstitialBanner : MonoBehaviour {

	public static bool add;
	public string InterstitialID;
	// Use this for initialization
	void Start(){//Стартовый блок инициализации баннера
		var interstitial = AdmobManager.Prepare<InterstitialAd>("Interstitial_1");
		interstitial.AdUnitId = InterstitialID; // Устанавливаем идентификатор
		interstitial.Create (); // Кешируем и готовим к показу
		AdmobManager.Load ("Interstitial_1");
	}
	
	// Update is called once per frame
	void Update(){
		AdmobManager.ShowInterstitial ("Interstitial_1");
			if (add == true) {
			AdmobManager.Load ("Interstitial_1");
			add = false;
			}



    }
}
