/*
 * Checks the game's screens and combat by loading levels, running frames and clicking buttons
 * through the Engine and Scenes helpers, then reading saved values, object states and logged text.
 * The constructor resets shared state before each test: it removes leftover objects, points
 * ARCHER_DATA_PATH at a fresh GUID-named temp folder, sets an English locale, clears GameManager's
 * static instance field, restores the time scale and captures console output. Every assertion on
 * messages such as "Sound: lose" reads that captured output. Dispose deletes the data folder after
 * the test.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class GameTests : IDisposable
{
	readonly StringWriter output = new StringWriter();

	public GameTests()
	{
		// Loops over a snapshot, so objects removed while destroying cannot disturb the loop.
		foreach (GameObject obj in Engine.objects.ToArray())
		{
			UnityEngine.Object.Destroy(obj);
		}
		Environment.SetEnvironmentVariable("ARCHER_DATA_PATH", Path.Combine(Path.GetTempPath(), "archer-tests", Guid.NewGuid().ToString()));
		Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
		// Clears the singleton field so no GameManager state carries over from an earlier test.
		typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Time.timeScale = 1;
		Console.SetOut(output);
		Scenes.Register();
	}

	public void Dispose()
	{
		if (Directory.Exists(Application.persistentDataPath))
		{
			Directory.Delete(Application.persistentDataPath, true);
		}
	}

	/// <summary>
	/// Loads the level and runs two frames before handing back the scene's script, so tests only
	/// read the screen after it has set itself up.
	/// </summary>
	static T Open<T>(string level)
	{
		Application.LoadLevel(level);
		Engine.Frame();
		Engine.Frame();
		return (T)(object)Scenes.script;
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Frame();
		}
	}

	/// <summary>
	/// The frame after the click lets any level change or display refresh take effect before
	/// asserting.
	/// </summary>
	static void Click(string method, int index = 0)
	{
		Scenes.Click(method, index);
		Engine.Frame();
	}

	static Enemy Enemy()
	{
		return Scenes.Find("Enemy").GetComponent<Enemy>();
	}

	[Fact]
	public void HeroScreenShowsStarsHeroSoundAndTutorialHand()
	{
		VariableSave.key_Star_All = 12;
		SelectHeroManager hero = Open<SelectHeroManager>("SelectHero");
		Assert.Equal("12", hero.TexhMeshStarAll.text);
		// A zero key_HeroGirl shows the boy, and sound is on by default.
		Assert.True(hero.Boy.activeSelf && !hero.Girl.activeSelf);
		Assert.True(hero.SoundOn.activeSelf && !hero.SoundOff.activeSelf);
		Assert.True(hero.handBattle.activeSelf);

		VariableSave.key_HeroGirl = 1;
		VariableSave.key_sound = 0;
		VariableSave.index = 10;
		hero = Open<SelectHeroManager>("SelectHero");
		Assert.True(hero.Girl.activeSelf && !hero.Boy.activeSelf);
		Assert.True(hero.SoundOff.activeSelf && !hero.SoundOn.activeSelf);
		Assert.True(hero.handBattle.activeSelf);

		// Tutorial index 10 still shows the battle hand, but index 5 hides it.
		VariableSave.index = 5;
		Assert.False(Open<SelectHeroManager>("SelectHero").handBattle.activeSelf);
	}

	[Fact]
	public void SoundButtonsSwapAndSilenceTheAudio()
	{
		SelectHeroManager hero = Open<SelectHeroManager>("SelectHero");
		Click("OnclickSoundOn");
		Assert.True(hero.SoundOff.activeSelf && !hero.SoundOn.activeSelf);
		Assert.Equal(0, VariableSave.key_sound);
		Audio.Instance.PlayLose();
		Assert.DoesNotContain("Sound:", output.ToString());

		Click("OnclickSoundOff");
		Assert.True(hero.SoundOn.activeSelf && !hero.SoundOff.activeSelf);
		Assert.Equal(1, VariableSave.key_sound);
		Audio.Instance.PlayLose();
		Assert.Contains("Sound: lose", output.ToString());
	}

	[Fact]
	public void BeginGoesThroughLoadingToTheMapScreen()
	{
		Open<SelectHeroManager>("SelectHero");
		Click("OnclickBegin");
		// Begin sets the tutorial index to 2 and passes through Loading, which counts one per
		// frame; the test pins the switch to exactly the 30th frame.
		Assert.Equal(2, VariableSave.index);
		Assert.Equal("Loading", Application.loadedLevelName);
		Frames(29);
		Assert.Equal("Loading", Application.loadedLevelName);
		Frames(1);
		Assert.Equal("SelectMap", Application.loadedLevelName);
	}

	[Fact]
	public void HeroScreenButtonsLoadTheirLevelsRateAndOpenThePage()
	{
		Open<SelectHeroManager>("SelectHero");
		Click("OnclickBack");
		Click("OnclickCheckPoint");
		// Neither level is in this build, so a message is logged and the hero screen stays loaded.
		Assert.Contains("Level 'Menu' is not in this build", output.ToString());
		Assert.Contains("Level 'CheckPoint' is not in this build", output.ToString());
		Assert.Equal("SelectHero", Application.loadedLevelName);

		Click("onClickRate");
		Assert.Equal(1, VariableSave.Rate);
		Click("onClickMore");
		Assert.Contains("URL: https://www.facebook.com/ExampleStudio/", output.ToString());
		Click("onClickLeaderboard");
		Assert.Contains("Leaderboard: leaderboard_stars", output.ToString());

		Click("OnclickUpgrade");
		Assert.Equal("Upgrade", Application.loadedLevelName);
	}

	[Fact]
	public void MapScreenSavesUnlocksStagesAndShowsTheirStars()
	{
		// Stage 1 has three stars and stage 2 has one; the other 48 stages have none.
		int[] stars = new int[50];
		stars[0] = 3;
		stars[1] = 1;
		ES2.Save(stars, "star_key");
		VariableSave.key_stage = 3;
		GameManager.GetInstance().SelectBow = 3;
		SelectMapManager map = Open<SelectMapManager>("SelectMap");

		// Opening the map writes key_stage into PlayerPrefs.txt in the data folder.
		Assert.Contains("key_stage=3", File.ReadAllText(Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt")));
		Assert.Equal(stars, ES2.LoadArray<int>("star_key"));
		// With key_stage 3, indices 0 to 2 are unlocked and index 3 is still locked.
		Assert.False(map.Lock_stage[2].activeSelf);
		Assert.True(map.Lock_stage[3].activeSelf);
		Assert.True(map.sao1[0].activeSelf && map.sao2[0].activeSelf && map.sao3[0].activeSelf);
		Assert.True(map.sao1[1].activeSelf && !map.sao2[1].activeSelf);
		Assert.False(map.sao1[2].activeSelf || map.sao1[3].activeSelf);
		// SelectBow 3 marks select[2].
		Assert.True(map.select[2].activeSelf && !map.select[0].activeSelf);
	}

	[Fact]
	public void OnlyBoughtBowsAreEnabledAndPickingOneMarksIt()
	{
		VariableSave.upgradeBow2 = 1;
		SelectMapManager map = Open<SelectMapManager>("SelectMap");
		// With only upgradeBow2 bought, the first bow is dimmed to alpha 0.3 and its collider is
		// off, while BowAll[1] is enabled at full alpha.
		Assert.Equal(0.3f, map.Bows[0].GetComponent<tk2dSprite>().color.a);
		Assert.False(map.BowAll[0].GetComponent<Collider>().enabled);
		Assert.True(map.BowAll[1].GetComponent<Collider>().enabled);
		Assert.Equal(1f, map.BowAll[1].GetComponent<tk2dSprite>().color.a);

		Click("PickBowPoison");
		Assert.True(map.select[2].activeSelf && !map.select[0].activeSelf);
		Assert.Equal(3, GameManager.GetInstance().SelectBow);
	}

	[Fact]
	public void FreeStarsButtonOpensTheDialog()
	{
		// At tutorial index 6 the ads hand is shown; the click destroys the ad button, opens the
		// dialog, hides the hand and advances the index to 7.
		VariableSave.index = 6;
		SelectMapManager map = Open<SelectMapManager>("SelectMap");
		Assert.True(map._handAds.activeSelf);
		Scenes.Find("_viewAds(Clone)").GetComponent<tk2dUIItem>().SimulateClick();
		Engine.Frame();
		Assert.Null(Scenes.Find("_viewAds(Clone)"));
		Assert.True(map._viewAdsDialog.activeSelf);
		Assert.False(map._handAds.activeSelf);
		Assert.Equal(7, VariableSave.index);
	}

	[Fact]
	public void PickingAMapLoadsItsStage()
	{
		VariableSave.index = 2;
		Open<SelectMapManager>("SelectMap");
		// Map button 7 picks stage 7 and moves the tutorial from 2 to 3; within 50 frames GamePlay
		// is loaded.
		Click("OnclickMap", 7);
		Assert.Equal(7, GameManager.GetInstance().stage);
		Assert.Equal(3, VariableSave.index);
		Frames(50);
		Assert.Equal("GamePlay", Application.loadedLevelName);
	}

	[Fact]
	public void UpgradeScreenShowsPanelsAndTheChosenUpgrade()
	{
		UpgradeManager upgrade = Open<UpgradeManager>("Upgrade");
		Click("OnclickUpgradeBow");
		Assert.True(upgrade.systemUpgradeBow.activeSelf && !upgrade.systemUpgradePlayer.activeSelf);
		Click("OnclickShop");
		Assert.True(upgrade.systemShop.activeSelf && !upgrade.systemUpgradeBow.activeSelf);
		Click("OnclickStar");
		Assert.True(upgrade.systemStarShop.activeSelf && !upgrade.systemShop.activeSelf);

		// Upgrade button 8 shows the slow skill at 3 stars; switching LANG and running one frame
		// turns the description into Vietnamese, so it is refreshed from the locale each frame.
		Click("OnclickUpgrade", 8);
		Assert.True(upgrade.systemUpgradeall.activeSelf);
		Assert.Equal("jiansu", upgrade.spriteSkill.spriteName);
		Assert.Equal("3", upgrade.TexhMeshStarUpgrade.text);
		Assert.Equal("Slow 20% speed move in 2 seconds", upgrade.TexhMeshDES.text);
		Environment.SetEnvironmentVariable("LANG", "vi_VN.UTF-8");
		Engine.Frame();
		Assert.Equal("Lam cham 20% toc do di chuyen trong 2s", upgrade.TexhMeshDES.text);
		Click("Onclickclose");
		Assert.False(upgrade.systemUpgradeall.activeSelf);
	}

	[Fact]
	public void BuyingAnUpgradeTakesItsPrice()
	{
		// With 10 stars, level 1 costs 3 (10 to 7) and level 2 costs 6 (7 to 1); a third try with
		// 1 star fails and logs the message.
		VariableSave.key_Star_All = 10;
		UpgradeManager upgrade = Open<UpgradeManager>("Upgrade");
		Click("OnclickUpgrade", 0);
		Click("OnclickUpdate");
		Assert.Equal(1, VariableSave.upgradePlayer1);
		Assert.Equal(7, VariableSave.key_Star_All);
		Assert.True(upgrade.Upgrade1[0].activeSelf && !upgrade.Upgrade1[1].activeSelf);
		Assert.Equal("7", upgrade.TexhMeshStarAll.text);

		Click("OnclickUpdate");
		Click("OnclickUpdate");
		Assert.Equal(2, VariableSave.upgradePlayer1);
		Assert.Equal(1, VariableSave.key_Star_All);
		Assert.Contains("Message: Failed - Not enough stars!", output.ToString());
	}

	[Fact]
	public void NothingIsSoldPastLevelFour()
	{
		// At level 4 nothing is sold and the 100 stars stay untouched.
		VariableSave.key_Star_All = 100;
		VariableSave.upgradePlayer1 = 4;
		Open<UpgradeManager>("Upgrade");
		Click("OnclickUpgrade", 0);
		Click("OnclickUpdate");
		Assert.Equal(4, VariableSave.upgradePlayer1);
		Assert.Equal(100, VariableSave.key_Star_All);
	}

	/// <summary>
	/// Fire bow level 4 is priced at 18: with 17 stars it stays at level 3, and with 18 it reaches
	/// level 4 and leaves 0.
	/// </summary>
	[Theory]
	[InlineData(17, 3, 17)]
	[InlineData(18, 4, 0)]
	public void FireBowLevelFourCostsTheShownEighteenStars(int stars, int level, int left)
	{
		VariableSave.key_Star_All = stars;
		VariableSave.upgradeBow1 = 3;
		UpgradeManager upgrade = Open<UpgradeManager>("Upgrade");
		Click("OnclickUpgrade", 6);
		Assert.Equal("18", upgrade.TexhMeshStarUpgrade.text);
		Click("OnclickUpdate");
		Assert.Equal(level, VariableSave.upgradeBow1);
		Assert.Equal(left, VariableSave.key_Star_All);
	}

	[Fact]
	public void ShopSellsSkillsForFiveStarsUpToTheirCaps()
	{
		// With 11 stars, fire and ice each cost 5 (11 to 6 to 1); recover at 45 neither changes
		// nor logs a failure; a last ice purchase with 1 star fails.
		VariableSave.key_Star_All = 11;
		VariableSave.key_SkillRecover = 45;
		Open<UpgradeManager>("Upgrade");
		Click("OnclickShopAll", 13);
		Click("OnclickBuy");
		Assert.Equal(2, VariableSave.key_skillFire);
		Click("OnclickShopAll", 14);
		Click("OnclickBuy");
		Assert.Equal(5, VariableSave.key_skillIce);
		Assert.Equal(1, VariableSave.key_Star_All);
		Click("OnclickShopAll", 15);
		Click("OnclickBuy");
		Assert.Equal(45, VariableSave.key_SkillRecover);
		Assert.DoesNotContain("Not enough stars!", output.ToString());
		Click("OnclickShopAll", 14);
		Click("OnclickBuy");
		Assert.Equal(5, VariableSave.key_skillIce);
		Assert.Contains("Message: Failed - Not enough stars!", output.ToString());
	}

	[Fact]
	public void StoreGrantsOnlyWhatItReportsPaid()
	{
		// Shop item 12 only asks the store and grants nothing until a purchase is reported; the
		// report sets key_HeroGirl to 1 but leaves key_Hero at 0.
		Open<UpgradeManager>("Upgrade");
		Click("OnclickShopAll", 12);
		Click("OnclickBuy");
		Assert.Contains("Store: com.archer.giant.hunter.angelahero not paid", output.ToString());
		Assert.Equal(0, VariableSave.key_HeroGirl);
		InAppController.ReportPurchase();
		Assert.Equal(1, VariableSave.key_HeroGirl);
		Assert.Equal(0, GameManager.GetInstance().key_Hero);

		// The star pack adds 100 stars only after its purchase is reported.
		Click("OnclickBuy3");
		Assert.Equal(0, VariableSave.key_Star_All);
		InAppController.ReportPurchase();
		Assert.Equal(100, VariableSave.key_Star_All);
	}

	[Fact]
	public void TowerLosesAtZeroHealth()
	{
		// key_tower 2 at stage 5 gives 2000 health; 500 damage shows 1500 after a frame, and 1600
		// more floors health at 0 rather than -100.
		VariableSave.key_tower = 2;
		GameManager.GetInstance().stage = 5;
		TowerManager tower = Open<TowerManager>("GamePlay");
		Assert.Equal("2000", tower.TexhMeshTowerhealth.text);
		tower.get_dameEnemy(500);
		Engine.Frame();
		Assert.Equal("1500", tower.TexhMeshTowerhealth.text);
		Assert.False(tower.systemLose.activeSelf);

		tower.get_dameEnemy(1600);
		Assert.Equal(0, GameManager.GetInstance().healthTower);
		Assert.True(tower.systemLose.activeSelf);
		Assert.Contains("Sound: lose", output.ToString());
		Assert.Equal("bi thua", tower.GetComponent<SkeletonAnimation>().AnimationName);
		// Twelve frames after the loss the ad is shown, the loss count becomes 1 and the game is
		// paused at time scale 0.
		Frames(12);
		Assert.Contains("Ad: full screen ad", output.ToString());
		Assert.Equal(1, GameManager.GetInstance().intCountGame);
		Assert.Equal(0, Time.timeScale);
	}

	/// <summary>
	/// Starts with three earlier losses: unrated players get the rating prompt and the count resets
	/// to 0, while rated players get the ad instead.
	/// </summary>
	[Theory]
	[InlineData(0, 3, "Rate: no network, the rating prompt is not shown")]
	[InlineData(1, 3, "Ad: full screen ad")]
	public void EveryFourthLossAsksForARatingUntilRated(int rated, int losses, string shown)
	{
		VariableSave.Rate = rated;
		GameManager.GetInstance().intCountGame = losses;
		TowerManager tower = Open<TowerManager>("GamePlay");
		tower.get_dameEnemy(1000);
		Frames(12);
		Assert.Contains(shown, output.ToString());
		Assert.Equal(rated == 0 ? 0 : losses, GameManager.GetInstance().intCountGame);
	}

	[Fact]
	public void EndlessLossAddsStarsByScore()
	{
		// Stage 51 is endless: a loss shows the endless panel with score 1500, lights
		// systemStarEndless[1] and adds 2 stars (4 to 6).
		VariableSave.key_Star_All = 4;
		GameManager.GetInstance().stage = 51;
		GameManager.GetInstance().Score = 1500;
		TowerManager tower = Open<TowerManager>("GamePlay");
		tower.get_dameEnemy(1000);
		Assert.True(tower.systemEndless.activeSelf && !tower.systemLose.activeSelf);
		Assert.Equal("1500", tower.TexhMeshScore.text);
		Assert.True(tower.systemStarEndless[1].activeSelf && !tower.systemStarEndless[2].activeSelf);
		Assert.Equal(6, VariableSave.key_Star_All);
	}

	[Fact]
	public void ArrowSticksToTheEnemyAndTakesItsBlood()
	{
		Open<TowerManager>("GamePlay");
		// A plain arrow takes 75 of 2000 blood, sticks to the enemy's body, stops moving and no
		// longer collides.
		GameObject arrow = Scenes.Shoot("Enemy");
		Assert.Equal(1925, Enemy().blood);
		Assert.Same(Enemy().body, arrow.transform.parent);
		Assert.True(arrow.GetComponent<Rigidbody2D>().isKinematic);
		Assert.False(arrow.GetComponent<Collider2D>().enabled);
		Assert.Contains("Sound: hit_arrow_enemy", output.ToString());
	}

	[Fact]
	public void ArrowDamageFollowsHeroUpgradesAndStage()
	{
		// A girl hero with these upgrades at stage 15 deals 70.
		VariableSave.key_HeroGirl = 1;
		VariableSave.upgradePlayer1 = 2;
		VariableSave.upgradePlayer3 = 1;
		GameManager.GetInstance().stage = 15;
		Open<TowerManager>("GamePlay");
		Scenes.Shoot("Enemy");
		Assert.Equal(2000 - 70, Enemy().blood);
	}

	[Fact]
	public void FireArrowBurnsTintsAndExplodes()
	{
		// Fire level 1 adds a 100-point explosion to the 75-point arrow and tints the enemy red;
		// after 15 more frames the first 100-point burn tick has landed.
		GameManager.GetInstance().SelectBow = 2;
		VariableSave.upgradeBow1 = 1;
		VariableSave.upgradeEffBow1 = 1;
		Open<TowerManager>("GamePlay");
		Scenes.Shoot("Enemy");
		Assert.Equal(2000 - 75 - 100, Enemy().blood);
		Skeleton skeleton = Enemy().GetComponent<SkeletonAnimation>().skeleton;
		Assert.True(skeleton.r == 1f && skeleton.g == 0f && skeleton.b == 0f);
		Engine.Frame();
		Assert.Equal("Effect", Scenes.Find("EffofFire(Clone)").GetComponent<ParticleRenderer>().sortingLayerName);
		Assert.Equal(5, Scenes.Find("EffofFire(Clone)").GetComponent<Renderer>().sortingOrder);
		Frames(15);
		Assert.Equal(1825 - 100, Enemy().blood);
	}

	[Fact]
	public void PoisonAndIceArrowsDoTheirEffect()
	{
		// Poison level 1 deals one 80-point tick within 8 frames; the ice arrow then leaves 80% of
		// a speed of 0.5 on the next frame.
		GameManager.GetInstance().SelectBow = 3;
		VariableSave.upgradeBow2 = 1;
		VariableSave.upgradeBow3 = 1;
		Open<TowerManager>("GamePlay");
		Scenes.Shoot("Enemy");
		Frames(8);
		Assert.Equal(1925 - 80, Enemy().blood);

		GameManager.GetInstance().SelectBow = 4;
		Scenes.Shoot("Enemy");
		float x = Enemy().transform.position.x;
		Engine.Frame();
		Assert.Equal(0.5f * 0.8f * Engine.frameTime, x - Enemy().transform.position.x, 4);
	}

	[Fact]
	public void ArrowStopsOnPlatformShootsDownMissilesAndRingsOnIron()
	{
		Open<TowerManager>("GamePlay");
		// On a platform the arrow swaps to the gongjian_2 sprite and stops; a missile survives one
		// arrow with 25 blood and is gone after the second; iron plays the steel sound.
		GameObject arrow = Scenes.Shoot("Platform");
		Assert.Equal("gongjian_2", arrow.GetComponent<tk2dSprite>().spriteName);
		Assert.True(arrow.GetComponent<Rigidbody2D>().isKinematic);

		Scenes.Shoot("Bullet");
		Assert.Equal(25, Scenes.Find("Bullet").GetComponent<BulletOfEnemy>().blood);
		Scenes.Shoot("Bullet");
		Assert.Null(Scenes.Find("Bullet"));

		Scenes.Shoot("Iron");
		Assert.Contains("Sound: steel", output.ToString());
	}

	[Fact]
	public void FireArrowOnAPlatformExplodesAmongNearbyEnemies()
	{
		// A fire arrow with upgradeEffBow1 2 landing 1 unit from the enemy deals it 150 and
		// removes the arrow.
		GameManager.GetInstance().SelectBow = 2;
		VariableSave.upgradeEffBow1 = 2;
		Open<TowerManager>("GamePlay");
		Scenes.Find("Platform").transform.position = Enemy().transform.position + new Vector3(1f, 0, 0);
		GameObject arrow = Scenes.Shoot("Platform");
		Assert.Equal(2000 - 150, Enemy().blood);
		Assert.DoesNotContain(arrow, Engine.objects);
	}

	[Fact]
	public void EnemyBurnsPoisonsSlowsDiesAndStrikesTheTower()
	{
		// Fire level 4 lands three 250-point ticks within 32 frames, 750 in all.
		VariableSave.upgradeBow1 = 4;
		VariableSave.upgradeBow3 = 4;
		Open<TowerManager>("GamePlay");
		Enemy enemy = Enemy();
		enemy.hit_damage_Bow_Fire();
		Frames(8 * 4);
		Assert.Equal(2000 - 3 * 250, enemy.blood);

		// The second ice slow starts 16 frames in; one frame before it ends the enemy moves at
		// half speed, then at full speed, so the first timer did not clear it early.
		enemy.hit_damage_Bow_Ice();
		Frames(8 * 2);
		enemy.hit_damage_Bow_Ice();
		Frames(8 * 4 - 1);
		float x = enemy.transform.position.x;
		Engine.Frame();
		Assert.Equal(0.5f * 0.5f * Engine.frameTime, x - enemy.transform.position.x, 4);
		x = enemy.transform.position.x;
		Engine.Frame();
		Assert.Equal(0.5f * Engine.frameTime, x - enemy.transform.position.x, 4);

		// The tower starts at 1000; the first strike lands at once, another after 8 frames, the
		// enemy stays put, and 40 frames later health is floored at 0.
		Scenes.Touch("Enemy");
		Assert.Equal(1000 - 250, GameManager.GetInstance().healthTower);
		x = enemy.transform.position.x;
		Frames(8);
		Assert.Equal(1000 - 500, GameManager.GetInstance().healthTower);
		Assert.Equal(x, enemy.transform.position.x);
		Frames(8 * 5);
		Assert.Equal(0, GameManager.GetInstance().healthTower);

		// 1250 kills the enemy exactly; the following 100 is ignored, so the score of 100 is added
		// once and the enemy is removed.
		enemy.hit_damage_Bow(1250);
		enemy.EffOfFire_Enemy(100);
		Assert.Empty(GameManager.GetInstance().AllEnemy);
		Assert.Equal(100, GameManager.GetInstance().Score);
		Assert.Null(Scenes.Find("Enemy"));
	}

	[Fact]
	public void DamageNumberIsSortedShownAndGoneAfterASecond()
	{
		Open<TowerManager>("GamePlay");
		// The damage number shows 75 on the UI layer at order 10 and is gone after 8 frames.
		Enemy().hit_damage_Bow(75);
		Engine.Frame();
		GameObject number = Scenes.Find("TextMeshDamage(Clone)");
		Assert.Equal("75", number.GetComponent<tk2dTextMesh>().text);
		Assert.Equal("UI", number.GetComponent<MeshRenderer>().sortingLayerName);
		Assert.Equal(10, number.GetComponent<Renderer>().sortingOrder);
		Frames(8);
		Assert.Null(Scenes.Find("TextMeshDamage(Clone)"));
	}

	[Fact]
	public void TutorialStepsAdvanceThroughTheUpgradeScreen()
	{
		// Tutorial index 4 becomes 5 on the map's upgrade button; with 3 stars the upgrade flow
		// reaches 9, Back gives 10 and hides the bow hand, and Begin gives 11.
		VariableSave.index = 4;
		Open<SelectMapManager>("SelectMap");
		Click("OnclickUpgrade");
		Assert.Equal(5, VariableSave.index);
		VariableSave.key_Star_All = 3;
		UpgradeManager upgrade = Open<UpgradeManager>("Upgrade");
		Assert.True(upgrade._handBow.activeSelf);
		Click("OnclickUpgradePlayer");
		Click("OnclickUpgrade", 0);
		Click("OnclickUpdate");
		Click("Onclickclose");
		Assert.Equal(9, VariableSave.index);
		Click("OnclickBack");
		Assert.Equal(10, VariableSave.index);
		Assert.False(upgrade._handBow.activeSelf);
		Click("OnclickBegin");
		Assert.Equal(11, VariableSave.index);
	}
}
