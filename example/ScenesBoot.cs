// The example's Boot scene: the kept managers and the device and licence checks.
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	static void Boot()
	{
		GameObject admob = Obj("LunarAdmob", null, 0, 0, 0);
		admob.AddComponent<LunarAdmob>();
		admob.AddComponent<Heyzap>();
		GameObject an = Obj("Analytics", null, 0, 0, 0);
		an.AddComponent<LunarAnalys>().analytic = an.AddComponent<Analytics>();
		Camera banner = Obj("BannerCamera", null, 0, 0, 0).AddComponent<Camera>();
		banner.depth = -10;
		banner.cullingMask = 0;
		banner.gameObject.AddComponent<CameraControlForBanner>();
		Obj("AdsControl", null, 0, 0, 0).AddComponent<AdsControlScript>();
		Obj("GameCenter", null, 0, 0, 0).AddComponent<ScriptGameCenterConrol>();

		// Cross-promotion: far off on layer 8, seen only through its own camera; the panel waits at local y -10.
		GameObject cp = Obj("CrossPromotion", null, 1000, 0, 0);
		CrossPromotionManager cpm = cp.AddComponent<CrossPromotionManager>();
		GameAds list = cp.AddComponent<GameAds>();
		list.urls.AddRange(new[] { "http://ads.example/dog-dash", "http://ads.example/cat-climb" });
		cpm.cameraInput = Obj("PromoCamera", cp, 0, 0, -10).AddComponent<Camera>();
		cpm.cameraInput.depth = 10;
		cpm.cameraInput.cullingMask = 1 << 8;
		cpm.adObject = Obj("AdPanel", cp, 0, -10, 0);
		cpm.disPlayObj = new LunarDisPlayAds[2];
		for (int i = 0; i < 3; i++) {
			GameObject b = Obj(i < 2 ? "Ad" + (i + 1) : "CloseAds", cpm.adObject, i * 4 - 2, i / 2 * 4, 0);
			b.layer = 8;
			Art(b);
			Box(b, 3, 3, 1, false);
			if (i < 2) {
				LunarDisPlayAds d = cpm.disPlayObj[i] = b.AddComponent<LunarDisPlayAds>();
				d.ads = list;
				d.adIndex = i;
			} else {
				cpm.CloseBtn = b;
			}
		}

		GameObject ac = Obj("ACPopup", null, 0, 0, 0);
		ACPopupScript acs = ac.AddComponent<ACPopupScript>();
		acs.queues = new List<string>();
		acs.sprites = new tk2dSprite[2];
		for (int i = 0; i < 2; i++) {
			GameObject s = Obj(i == 0 ? "ACIcon" : "ACPlate", ac, 0, 0, 0);
			Art(s);
			acs.sprites[i] = s.AddComponent<tk2dSprite>();
		}
		// The text rides on the plate: the fade-out moves the icon and the plate only.
		acs.desGO = Obj("ACText", acs.sprites[1].gameObject, 0, 0, 0);
		Art(acs.desGO);
		acs.desGO.AddComponent<TextMesh>();

		GameObject check = Obj("DeviceCheck", null, 0, 0, 0);
		check.AddComponent<ScriptCheckIMEI>();
		check.AddComponent<ScriptCheckBRARIBEXIsDevice>();
		// Where both checks draw their GUI.Button "Close", for `tap Close`.
		Gui("Close", null, 0.5f, 0.5f, new Rect(-50, -50, 100, 40));
	}
}
