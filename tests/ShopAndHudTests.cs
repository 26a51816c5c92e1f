/*
 * Tests of the camera control, the hangar shop rows, star-point purchases, the two object pools,
 * the screen-relative navigation zones and small HUD helpers. Most start in play or from a lost
 * stage and step time with Launch.Do; a few set the Screen size or call Host.RunFrame to control
 * frames one at a time.
 */
using System.Collections.Generic;
using Prime31;
using UnityEngine;
using Xunit;

public class ShopAndHudTests
{
	[Fact]
	public void TheMouseTurnsTheCameraBySensitivityWithThePitchClamped()
	{
		Launch.Play("Sensitivity=2");
		Transform _camera = Camera.main.transform;
		Launch.Do("mouse 10 4");
		// With sensitivity 2, mouse 10 4 turns yaw by 10 × 2 = 20 and pitch by -8, read back as
		// 352.
		Assert.Equal(20f, _camera.localEulerAngles.y, 3);
		Assert.Equal(352f, _camera.localEulerAngles.x, 3);
		Launch.Do("mouse 0 100");
		// Pitch is clamped to 60 either way: 100 × 2 up stops at -60 (300) and 100 × 2 down at 60.
		Assert.Equal(300f, _camera.localEulerAngles.x, 3);
		Launch.Do("mouse 0 -100");
		Assert.Equal(60f, _camera.localEulerAngles.x, 3);
		Launch.Do("mouse 100 0", "mouse 100 0");
		// Yaw is not clamped but wraps: 20 + 200 + 200 = 420 reads 60, and one more 200 gives 260.
		Assert.Equal(60f, _camera.localEulerAngles.y, 3);
		Launch.Do("mouse 100 0");
		Assert.Equal(260f, _camera.localEulerAngles.y, 3);
	}

	[Fact]
	public void TheHangarGreysTheShopRowsUpToTheSavedIds()
	{
		Launch.Lost("PrimaryId=1", "SecondaryId=-1", "ShieldId=2");
		// Rows are greyed up to and including the saved id: PrimaryId 1 locks rows 0 and 1 with
		// EQUIPPED text, dead sprites, half alpha and disabled buttons; SecondaryId -1 locks none
		// and ShieldId 2 locks all three.
		Launch.Do("click OnHangerClickedFromYouLost", "run 0.1");

		DisableMePrimary _primary = Object.FindObjectOfType(typeof(DisableMePrimary)) as DisableMePrimary;
		Assert.Equal(new string[] { "100sp [EQUIPPED]", "200sp [EQUIPPED]", "" }, System.Array.ConvertAll(_primary._Test1, l => l.text));
		Assert.Equal(new string[] { "upgrade_button_dead", "upgrade_button_dead", "upgrade_button" }, System.Array.ConvertAll(_primary._Test2, s => s.spriteName));
		Assert.Equal(new float[] { 0.5f, 0.5f, 1f }, System.Array.ConvertAll(_primary._Test3, l => l.color.a));
		Assert.Equal(new float[] { 0.5f, 0.5f, 1f }, System.Array.ConvertAll(_primary._Test4, l => l.color.a));
		Assert.Equal(new bool[] { false, false, true }, System.Array.ConvertAll(_primary._Test, b => b.GetComponent<UIButtonMessage>().enabled));
		Assert.False(_primary._Test[1].GetComponent<UIImageButton>().enabled || _primary._Test[1].GetComponent<BoxCollider>().enabled);

		DisableMeSecondary _secondary = Object.FindObjectOfType(typeof(DisableMeSecondary)) as DisableMeSecondary;
		Assert.All(_secondary._Test2, s => Assert.Equal("upgrade_button", s.spriteName));
		DisableMeShield _shield = Object.FindObjectOfType(typeof(DisableMeShield)) as DisableMeShield;
		Assert.Equal(new string[] { "120sp [EQUIPPED]", "220sp [EQUIPPED]", "320sp [EQUIPPED]" }, System.Array.ConvertAll(_shield._Test1, l => l.text));
		Launch.NoScriptFailed();
	}

	[Fact]
	public void StarPointsAreAddedOnlyForAPaidAndConsumedPurchase()
	{
		Launch.Fresh(Launch.NewPrefs("StarPoints=500"));
		// Asking to buy adds nothing; only the recorded purchase adds the 20000 and clears the
		// requested product, and consuming afterwards does not add again.
		GoogleIAB.purchaseProduct("star_points_20000");
		Assert.Equal(500, PlayerPrefs.GetInt("StarPoints"));
		Assert.Equal(0, FetchStarPoints.GetScoreIAB());

		GoogleIAB.RecordPurchaseForTest("star_points_20000");
		Assert.Equal(20500, PlayerPrefs.GetInt("StarPoints"));
		Assert.Equal(20500, FetchStarPoints.GetScoreIAB());
		Assert.Equal("", GoogleIAB.strRequestedProduct);

		GoogleIAB.consumeProduct("star_points_20000");
		Assert.Equal(20500, PlayerPrefs.GetInt("StarPoints"));
	}

	[Fact]
	public void ThePoolPrePopulatesHandsOutTakesBackAfterThreeSecondsAndReuses()
	{
		Launch.Play();
		GameObjectPool _pool = (Object.FindObjectOfType(typeof(CentralController)) as CentralController).ballPool;
		Assert.Equal(5, _pool.GetAvailableCount());
		Assert.Equal(0, _pool.GetActiveCount());

		GameObject _ball = _pool.Spawn(new Vector3(1f, 2f, 3f), Quaternion.identity);
		Assert.True(_ball.activeSelf);
		Assert.Equal(1, _pool.GetActiveCount());
		// A spawned ball returns by itself after three seconds: still out at 2.9 s, back at 3.1 s,
		// after which Unspawn on it returns false and the next Spawn hands out the same object.
		Launch.Do("run 2.9");
		Assert.True(_ball.activeSelf);
		Launch.Do("run 0.2");
		Assert.False(_ball.activeSelf);
		Assert.Equal(5, _pool.GetAvailableCount());
		Assert.False(_pool.Unspawn(_ball));
		Assert.Same(_ball, _pool.Spawn(Vector3.zero, Quaternion.identity));

		GameObject _crate = new GameObject("Crate");
		ObjectPool _objects = _crate.AddComponent<ObjectPool>();
		_objects.Prefab = new GameObject("Part");
		GameObject _part = _objects.Instanciate(Vector3.zero, Quaternion.identity);
		// Recycle deactivates the part and keeps it, and the next Instanciate reactivates that
		// same part instead of making a new one.
		_objects.Recycle(_part);
		Assert.False(_part.activeSelf);
		Assert.Equal(1, _objects.Count);
		Assert.Same(_part, _objects.Instanciate(Vector3.up, Quaternion.identity));
		Assert.True(_part.activeSelf);
		Assert.Equal(0, _objects.Count);
	}

	[Fact]
	public void NavigationZonesSitByScreenPercentAndHideUnderOverlays()
	{
		Launch.Fresh(Launch.NewPrefs());
		Launch.Do("scene GameLevel");
		Assert.Null(GameObject.Find("FireZone"));
		Launch.Do("click OnSkipClicked", "run 6");
		GameObject _fire = GameObject.Find("FireZone");
		// At 854 × 480 the fire zone sits 80 % across and 30 % up: 0.8 × 854 = 683.2 and 0.3 × 480
		// = 144, with its size unchanged.
		Assert.Equal(new Rect(683.2f, 144f, 100f, 100f), _fire.guiTexture.pixelInset);
		Launch.Do("click OnPauseCLick", "run 0.1");
		Assert.False(_fire.activeSelf);

		GameObject _zone = new GameObject("DefaultZone");
		_zone.AddComponent<GUITexture>().pixelInset = new Rect(100f, 50f, 100f, 100f);
		_zone.AddComponent<GuiResolutionIndependant>().m_Sticks = GuiResolutionIndependant.Sticks.DEFAULT;
		// A frame runs before the resize; doubling the screen then doubles the offset to (200,
		// 100) while the 100 × 100 size stays, and shrinking back restores it.
		Launch.Do("run 0.1");
		Screen.width = 1708;
		Screen.height = 960;
		Launch.Do("run 0.1");
		Assert.Equal(new Rect(200f, 100f, 100f, 100f), _zone.guiTexture.pixelInset);
		Screen.width = 854;
		Screen.height = 480;
		Launch.Do("run 0.1");
		Assert.Equal(new Rect(100f, 50f, 100f, 100f), _zone.guiTexture.pixelInset);
	}

	[Fact]
	public void ExplosionsAreRemovedWhenTheStageIsWon()
	{
		Launch.Play();
		Launch.Do("press FireButton");
		GamePlayManager _gamePlay = GameObject.FindGameObjectWithTag("GamePlayManager").GetComponent<GamePlayManager>();
		bool _blast = false;
		while(!_gamePlay.GetGameWinLoseScreenActive() && Time.time < 20f)
		{
			// The flag holds whether an explosion existed in the last frame before the win screen
			// came up, so the asserts show one was there and was gone once the stage was won.
			_blast = GameObject.Find("PlayerExplosion(Clone)") != null;
			Host.RunFrame();
		}
		Assert.True(_blast);
		Assert.Null(GameObject.Find("PlayerExplosion(Clone)"));
	}

	[Fact]
	public void TheSmallHudHelpersKeepTheirPlaces()
	{
		Launch.Play();
		GameObject _circle = GameObject.Find("InnerCircle");
		_circle.transform.position = new Vector3(1f, 2f, 7f);
		GUIText _debug = GameObject.Find("Debugging").guiText;
		_debug.text = "fps";
		GUIManager.m_HighScoreGuiEnabled = true;
		GameObject _spark = new GameObject("Spark");
		_spark.AddComponent<DestroyMe>().m_TimeOut = 0.5f;
		GameObject _stray = new GameObject("Stray");
		_stray.transform.position = new Vector3(0f, 0f, -5f);
		_stray.AddComponent<SphereCollider>();
		_stray.AddComponent<Rigidbody>().velocity = new Vector3(0f, 0f, -20f);

		Launch.Do("run 0.2");
		// Positions are compared as ToString text: the circle keeps x and y but is moved to z = 3.
		Assert.Equal(new Vector3(1f, 2f, 3f).ToString(), _circle.transform.position.ToString());
		Assert.Equal("", _debug.text);
		Assert.True(_spark);
		// A destroyed object reads as false: after 0.2 s the spark with a 0.5 s timeout is still
		// there and the stray moving away at -20 is gone.
		Assert.False(_stray);
		Launch.Do("run 0.4");
		Assert.False(_spark);

		Camera _main = Camera.main;
		Vector3 _topLeft = _main.WorldToScreenPoint(GameObject.Find("RadarTopLeft").transform.position);
		Vector3 _bottomRight = _main.WorldToScreenPoint(GameObject.Find("RadarBottomRight").transform.position);
		Camera _radar = GameObject.Find("RadarCamera").camera;
		// The radar viewport's x comes from RadarTopLeft and its y from RadarBottomRight, both as
		// fractions of the screen, and the height between them sets the orthographic size.
		Assert.Equal(_topLeft.x / Screen.width, _radar.rect.x, 4);
		Assert.Equal(_bottomRight.y / Screen.height, _radar.rect.y, 4);
		Assert.Equal((_topLeft.y - _bottomRight.y) / Screen.height, _radar.orthographicSize, 4);
	}
}
