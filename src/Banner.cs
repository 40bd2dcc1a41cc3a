/*
 * Creates, loads and shows a smart banner ad at the bottom of the screen when the object starts.
 * The key passed to Prepare is the one the later Load and ShowBanner calls look up, so all three
 * names must match.
 */
using UnityEngine;
using com.microeyes.admob;

public class Banner : MonoBehaviour {
	void Start(){
		var banner = AdmobManager.Prepare<BannerAd>("Banner_1");
		banner.BannerType = com.microeyes.admob.EBannerAdType.SMART_BANNER;
		banner.Orientation = com.microeyes.admob.EOrientation.HORIZONTAL; //горизонтальное положение
		banner.AnimInType = com.microeyes.admob.EAnimationInType.SLIDE_DOWN;
		banner.AnimOutType = com.microeyes.admob.EAnimationOutType.NONE;
		banner.SetPosition(EPosition.BOTTOM,80);
		banner.Create (); // перед загрузкой вызываем эту функцию
		AdmobManager.Load ("Banner_1"); // Загружаем переданный рекламный блок
		AdmobManager.ShowBanner("Banner_1"); //Показываем загруженный баннер
	}
}
