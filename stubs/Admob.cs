// Stand-in for the AdMob plug-in (namespace com.microeyes.admob). Not the plug-in: written for this
// project. No network and no paid state: ads are kept by key and each change prints one line.
using System.Collections.Generic;
using UnityEngine;

namespace com.microeyes.admob {
	public enum EBannerAdType { SMART_BANNER }
	public enum EOrientation { HORIZONTAL }
	public enum EAnimationInType { SLIDE_DOWN }
	public enum EAnimationOutType { NONE }
	public enum EPosition { BOTTOM }

	public class Ad {
		public string key;
		public bool created, loaded;
		// Readies the ad for loading.
		public void Create() {
			created = true;
			Engine.Print("Admob " + key + " created");
		}
	}

	public class BannerAd : Ad {
		public EBannerAdType BannerType;
		public EOrientation Orientation;
		public EAnimationInType AnimInType;
		public EAnimationOutType AnimOutType;
		public EPosition position;
		public int offset;
		public void SetPosition(EPosition position, int offset) {
			this.position = position;
			this.offset = offset;
		}
	}

	public class InterstitialAd : Ad {
		public string AdUnitId;
	}

	public static class AdmobManager {
		public static Dictionary<string, Ad> ads = new Dictionary<string, Ad>();

		public static T Prepare<T>(string key) where T : Ad, new() {
			T ad = new T();
			ad.key = key;
			ads[key] = ad;
			Engine.Print("Admob " + key + " prepared");
			return ad;
		}

		// Loads a created ad.
		public static void Load(string key) {
			Ad ad;
			if (ads.TryGetValue(key, out ad) && ad.created) {
				ad.loaded = true;
				Engine.Print("Admob " + key + " loaded");
			}
		}

		public static void ShowBanner(string key) {
			BannerAd ad = Loaded(key) as BannerAd;
			if (ad != null)
				Engine.Print("Admob " + key + " banner shown: " + ad.BannerType + " " + ad.Orientation + " " + ad.position + " " + ad.offset);
		}

		// Shows a loaded interstitial once; it then needs a new Load.
		public static void ShowInterstitial(string key) {
			InterstitialAd ad = Loaded(key) as InterstitialAd;
			if (ad != null) {
				ad.loaded = false;
				Engine.Print("Admob " + key + " interstitial shown: " + ad.AdUnitId);
			}
		}

		static Ad Loaded(string key) {
			Ad ad;
			return ads.TryGetValue(key, out ad) && ad.loaded ? ad : null;
		}
	}
}
