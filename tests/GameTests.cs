/*
 * xUnit builds a new GameTests for each test, so the constructor gives every test a freshly loaded
 * menu. The tests then drive Scene and the game components, and compare strings built from flags.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
	// The backdrop and the car stand at the origin.
	public GameTests() => Scene.loadMenu();

	/// <summary>
	/// Passes when the distance between the two vectors rounds to 0 at 4 decimals, which means it
	/// is under 0.00005.
	/// </summary>
	static void near(Vector3 expected, Vector3 actual) => Assert.Equal(0, (expected - actual).magnitude, 4);

	[Fact]
	public void startShowsTheMainMenuWithItsTune()
	{
		Assert.Equal("advertsPanel background mainMenu", Scene.shown());
		Assert.Same(Main.instance.menuTune, Main.instance.music.clip);
		near(new Vector3(0, -0.6f, 1), Main.instance.gameCam.transform.position);
	}

	/// <summary>
	/// Each call adds a 1 when it sets showAdvertNow. For example, id 1 expects the flag only on
	/// the third and sixth calls.
	/// </summary>
	[Theory]
	[InlineData(0, "111111", "advertsPanel levelComplete")]
	[InlineData(1, "001001", "advertsPanel levelFailed")]
	[InlineData(2, "111111", "background levelSelect")]
	[InlineData(4, "000000", "advertsPanel background controlSelect")]
	[InlineData(5, "111111", "background exitGame")]
	[InlineData(9, "000000", "")]
	public void setupMenuShowsOnlyTheChosenScreenAndAsksForAdverts(int id, string asked, string panels)
	{
		string seen = "";
		for (int i = 0; i < 6; i++)
		{
			// The flag is reset before each call, so every digit reflects that call alone.
			Main.instance.showAdvertNow = false;
			Main.instance.menu.setupMenu(id);
			seen += Main.instance.showAdvertNow ? 1 : 0;
		}
		Assert.Equal(asked, seen);
		Assert.Equal(panels, Scene.shown());
	}

	[Fact]
	public void menuCameraOrbitsTheCarOnceALevelIsLoaded()
	{
		Scene.loadLevel();
		Transform cam = Main.instance.gameCam.transform;
		Main.instance.menu.setupMenu(0);
		Scene.update();
		Main.instance.menu.setupMenu(0);
		near(new Vector3(0.07854f, 2.4f, 8.99966f), cam.position);
		// The stub's LookAt stores normalize(target - position). With the origin as target, that
		// is minus the position's unit vector.
		near(cam.position * (-1 / cam.position.magnitude), cam.forward);
	}

	[Fact]
	public void parkingFollowsTriggersTaggedParking()
	{
		Scene.loadLevel();
		string seen = "";
		foreach (string message in new[] { "OnTriggerEnter", "OnTriggerExit" })
			foreach (string tag in new[] { "Kerb", "Parking" })
			{
				Scene.snap.parkArea.gameObject.SendMessage(message, new GameObject("Zone") { tag = tag }.AddComponent<Collider>());
				seen += Scene.snap.parkArea.inside ? 1 : 0;
			}
		// Kerb leaves inside false. Entering Parking sets it, exiting Kerb keeps it, and exiting
		// Parking clears it.
		Assert.Equal("0110", seen);
	}

	[Fact]
	public void snapHandlerLinksTheTrailerOnceTheSnapPointsMeet()
	{
		Scene.loadLevel();
		snapHandler snap = Scene.snap;
		string seen = "";
		// At z -1.5, SnapA (at -3.5) is 0.5 from SnapB (at -4); at -1.75 the gap is 0.25. The
		// repeat checks that the lights are not added twice.
		foreach (float z in new[] { -1.5f, -1.75f, -1.75f })
		{
			snap.transform.position = new Vector3(0, 0, z);
			Scene.update();
			seen += $"{snap.bodyOther.isKinematic} {snap.damage.enabled} {snap.parkArea.renderer.enabled} {snap.cameraAnchor.localPosition.z} {Main.instance.currentLevel.carControl.lights.Length}, ";
		}
		Assert.Equal("True False False 0 1, False True True -5 2, False True True -5 2, ", seen);
		CharacterJoint joint = snap.gameObject.GetComponent<CharacterJoint>();
		Assert.True(joint.connectedBody == snap.bodyOther && !joint.autoConfigureConnectedAnchor);
		Assert.Equal(snap.snapA.localPosition, joint.anchor);
		Assert.Equal(snap.snapB.localPosition, joint.connectedAnchor);
	}

	[Theory]
	[InlineData(BarrierSkin.Normal, 1)]
	[InlineData(BarrierSkin.Stripes, 2)]
	[InlineData(BarrierSkin.Blue, 3)]
	[InlineData((BarrierSkin)7, 0)]
	public void barrierPutsTheChosenSkinOnItsParts(BarrierSkin skin, int chosen)
	{
		Scene.loadLevel();
		sd_barrier barrier = Scene.barrier;
		// skins[0] is a fresh marker material, so (BarrierSkin)7 expects the parts to keep the
		// material set below.
		Material[] skins = { new Material(), barrier.skin1, barrier.skin2, barrier.skin3 };
		foreach (GameObject part in barrier.objects)
			part.renderer.material = skins[0];
		barrier.skin = skin;
		barrier.Awake();
		Assert.All(barrier.objects, part => Assert.Same(skins[chosen], part.renderer.material));
	}
}
