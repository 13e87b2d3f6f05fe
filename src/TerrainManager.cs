/*
 * Runs the battle map: it caches scene objects by fixed child index, turns mouse holds into pooled
 * click and dash areas, and drives tick timers from FixedUpdate. Battle state lives in
 * CurrentDataHub flags; GoToBattle sets isBattle, and BattleOver (called directly or 10 seconds
 * after Retreat) clears it. While not in Marisa mode, FixedUpdate calls MarisaSummon once
 * totalBook exceeds DataHub.GetMaxStageCount(). Summoning sets isMarisa, so BookChu then drains
 * the six book stacks on every physics tick until totalBook reaches zero. MarisaOut clears
 * isMarisa and advances nowPhase, which gates letters, effects and building unlocks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TerrainManager : ManagerBase<TerrainManager>
{
	/// <summary>
	/// Set in Awake from child 1 of this transform, so any inspector value is overwritten;
	/// reordering the hierarchy breaks every cached reference below.
	/// </summary>
	public GameObject house;

	/// <summary>
	/// Child 4. Buildings are addressed by sibling index (31 to 41 for unlocks), so their order
	/// under this object matters.
	/// </summary>
	public GameObject bulding;

	public GameObject charaTsukan;

	public GameObject dollTsukan;

	/// <summary>
	/// Filled in Awake with the first six children of child 2. BookChu drains stacks 0 to 5, which
	/// matches this count.
	/// </summary>
	public List<GameObject> stackOBJ;

	public GameObject finalStackOBJ;

	public GameObject charaList_base;

	public GameObject charaList_doll;

	public GameObject rocket;

	/// <summary>
	/// Cooldown in physics ticks, set to 50 by a summon so FixedUpdate cannot summon again within
	/// 50 ticks.
	/// </summary>
	private int backCountDown;

	/// <summary>
	/// Set to 150 by MarisaSummon and counted down one per FixedUpdate; this class only writes it.
	/// </summary>
	public int peaceTime;

	/// <summary>
	/// Click cooldowns are checked in Update but decremented in FixedUpdate, so they are measured
	/// in physics steps, not rendered frames.
	/// </summary>
	private int clickWaitTime;

	private int clickWaitTime2;

	/// <summary>
	/// Battle-only tick counters. Each counts up to its limit (250, 500, 100), then fires and
	/// resets on the following tick, so the period is limit plus one.
	/// </summary>
	private int foodMetaTime;

	private int hapaTime;

	private int nineCheckTime;

	/// <summary>
	/// Above zero blocks click spawning in Update. GoToBattle sets it to 1 for the intro, and
	/// FixedUpdate zeroes it whenever no battle is running.
	/// </summary>
	public int showTime;

	protected override void Awake()
	{
		base.Awake();
		// Child indices are fixed: 1 house, 2 stack parent, 3 final stack, 4 buildings, 6 and 7
		// character lists, 8 rocket, 9 and 10. Other methods use children 0 (effect anchors) and 5
		// (MeetingControl).
		house = base.transform.GetChild(1).gameObject;
		bulding = base.transform.GetChild(4).gameObject;
		stackOBJ = new List<GameObject>();
		// Child 2 must have at least six children, or GetChild throws here.
		for (int i = 0; i < 6; i++)
		{
			stackOBJ.Add(base.transform.GetChild(2).GetChild(i).gameObject);
		}
		finalStackOBJ = base.transform.GetChild(3).gameObject;
		charaList_base = base.transform.GetChild(6).gameObject;
		charaList_doll = base.transform.GetChild(7).gameObject;
		charaTsukan = base.transform.GetChild(9).gameObject;
		dollTsukan = base.transform.GetChild(10).gameObject;
		rocket = base.transform.GetChild(8).gameObject;
		foodMetaTime = 0;
		hapaTime = 0;
	}

	private void Start()
	{
	}

	private void Update()
	{
		// Uses GetMouseButton, not GetMouseButtonDown, so holding the button repeats. This spawns
		// a dash area every 20 ticks and a click area every 5, but only while no talk, tsukan,
		// guide, quit or meeting window is open and showTime is zero.
		if (Input.GetMouseButton(0) && clickWaitTime <= 0 && !ManagerBase<TalkManager>.Instance.CheckOpen() && !ManagerBase<TsukanManager>.Instance.CheckOpen() && ManagerBase<TerrainManager>.Instance.showTime <= 0 && !ManagerBase<GuideManager>.Instance.CheckOpen() && !ManagerBase<QuitWindow>.Instance.CheckOpen() && !ManagerBase<MeetingWindow>.Instance.CheckOpen())
		{
			// The cooldown is set before spawning, so the spawn in this branch happens at most
			// once per cooldown window.
			clickWaitTime = 20;
			ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_dashArea).transform.GetComponent<DashArea>().ResetAll(Camera.main.ScreenToWorldPoint(Input.mousePosition));
		}
		if (Input.GetMouseButton(0) && clickWaitTime2 <= 0 && !ManagerBase<TalkManager>.Instance.CheckOpen() && !ManagerBase<TsukanManager>.Instance.CheckOpen() && ManagerBase<TerrainManager>.Instance.showTime <= 0 && !ManagerBase<GuideManager>.Instance.CheckOpen() && !ManagerBase<QuitWindow>.Instance.CheckOpen() && !ManagerBase<MeetingWindow>.Instance.CheckOpen())
		{
			clickWaitTime2 = 5;
			ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_clickArea).transform.GetComponent<ClickArea>().ResetAll(Camera.main.ScreenToWorldPoint(Input.mousePosition));
		}
	}

	private void FixedUpdate()
	{
		// In Marisa mode, BookChu runs on every physics tick while any books remain; it does not
		// wait for a timer.
		if (ManagerBase<CurrentDataHub>.Instance.isMarisa)
		{
			if (ManagerBase<CurrentDataHub>.Instance.totalBook > 0)
			{
				BookChu();
			}
		}
		else if (ManagerBase<CurrentDataHub>.Instance.totalBook > ManagerBase<DataHub>.Instance.GetMaxStageCount() && backCountDown <= 0)
		{
			backCountDown = 50;
			MarisaSummon();
		}
		if (backCountDown > 0)
		{
			backCountDown--;
		}
		if (peaceTime > 0)
		{
			peaceTime--;
		}
		if (clickWaitTime > 0)
		{
			clickWaitTime--;
		}
		if (clickWaitTime2 > 0)
		{
			clickWaitTime2--;
		}
		// Food and hapa timers run before the early return below, so they keep firing after
		// character 35 is unlocked.
		if (ManagerBase<CurrentDataHub>.Instance.isBattle)
		{
			// Starting at 0, 250 increments bring the counter to 250, and the 251st tick creates
			// food and resets it.
			if (foodMetaTime >= 250)
			{
				foodMetaTime = 0;
				ManagerBase<ResourcesHub>.Instance.CreateFoodMeta();
			}
			else
			{
				foodMetaTime++;
			}
			if (hapaTime >= 500)
			{
				hapaTime = 0;
				// Hapa spawns only while character 34 is still locked, at a random x in [-15, 15]
				// and height 12.
				if (!ManagerBase<CurrentDataHub>.Instance.CheckCharaUnlock(34))
				{
					ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_hapa).transform.GetComponent<Hapa>().ResetAll(new Vector3(UnityEngine.Random.Range(-15f, 15f), 12f, 0f));
				}
			}
			else
			{
				hapaTime++;
			}
			// Once character 35 is unlocked, the phase-8 check below is skipped for the rest of
			// each tick.
			if (ManagerBase<CurrentDataHub>.Instance.CheckCharaUnlock(35))
			{
				return;
			}
			if (nineCheckTime >= 100)
			{
				nineCheckTime = 0;
				// Every 101 ticks in phase 8, this checks whether project levels 313 and 316 add
				// up to exactly 9, for example 5 + 4. The unlock and guide repeat on each check
				// until CheckCharaUnlock(35) turns true.
				if (ManagerBase<CurrentDataHub>.Instance.nowPhase == 8 && ManagerBase<CurrentDataHub>.Instance.CheckProjectLevel(313) + ManagerBase<CurrentDataHub>.Instance.CheckProjectLevel(316) == 9)
				{
					ManagerBase<TerrainManager>.Instance.bulding.transform.GetChild(35).GetComponent<BuildingControl>().Unlock();
					ManagerBase<GuideManager>.Instance.BeOpened_Unlock(135);
				}
			}
			else
			{
				nineCheckTime++;
			}
		}
		else
		{
			// Outside battle only foodMetaTime and showTime are cleared; hapaTime and
			// nineCheckTime keep their counts.
			foodMetaTime = 0;
			showTime = 0;
		}
	}

	public void GoToBattle()
	{
		ManagerBase<CurrentDataHub>.Instance.isBattle = true;
		ManagerBase<CurrentDataHub>.Instance.isMarisa = false;
		ManagerBase<GameManager>.Instance.isOver = false;
		ManagerBase<CameraFollow>.Instance.GoToMarisaHome();
		ManagerBase<PhaseControl>.Instance.Open();
		ManagerBase<PhaseControl>.Instance.ShowRetreat();
		// Hides the last child of the building parent; BattleOver does not reactivate it.
		bulding.transform.GetChild(bulding.transform.childCount - 1).gameObject.SetActive(false);
		ManagerBase<CurrentDataHub>.Instance.houseIMG = true;
		ManagerBase<StarFlyControl>.Instance.ResetAll();
		house.transform.GetComponent<House>().ResetFirst();
		ManagerBase<RankControl>.Instance.ResetAll();
		ManagerBase<RecRankControl>.Instance.ResetAll();
		// The anchor sits 7 units above the house position.
		ManagerBase<CurrentDataHub>.Instance.umaPos = house.transform.position + new Vector3(0f, 7f, 0f);
		// kaapaFang is 1 when meeting 209 has happened, otherwise 0, and it is recomputed on each
		// battle start.
		if (ManagerBase<CurrentDataHub>.Instance.CheckMeeting(209))
		{
			ManagerBase<CurrentDataHub>.Instance.kaapaFang = 1;
		}
		else
		{
			ManagerBase<CurrentDataHub>.Instance.kaapaFang = 0;
		}
		ManagerBase<CurrentDataHub>.Instance.kkkrControl = false;
		// The same clear sequence as in BattleOver, so a battle starts clean even if the last one
		// never reached BattleOver.
		ManagerBase<CurrentDataHub>.Instance.ClearAllBattleData();
		ManagerBase<CurrentDataHub>.Instance.ClearBuff();
		ManagerBase<CurrentDataHub>.Instance.ClearUnlock();
		ManagerBase<CurrentDataHub>.Instance.ClearBookStack();
		ManagerBase<CurrentDataHub>.Instance.ClearProjectList();
		ManagerBase<CurrentDataHub>.Instance.starBulletList.Clear();
		// Saving is delayed by 2 seconds and happens only when record 14 is positive.
		if (ManagerBase<CurrentDataHub>.Instance.CheckRecord(14) > 0)
		{
			ManagerBase<DataHub>.Instance.SaveFileWait(2f);
		}
		// The setting is multiplied by 60 and by 50; for example, a setting of 3 gives 9000.
		ManagerBase<CurrentDataHub>.Instance.autoSaveSet = ManagerBase<GameManager>.Instance.settingDic[5] * 60 * 50;
		ManagerBase<AudioManager>.Instance.PlayBGM(1);
		// Resets the GuideClick on the last child of PhaseControl's child 1, if that child has
		// one.
		if (ManagerBase<PhaseControl>.Instance.transform.GetChild(1).GetChild(ManagerBase<PhaseControl>.Instance.transform.GetChild(1).childCount - 1).GetComponent<GuideClick>())
		{
			ManagerBase<PhaseControl>.Instance.transform.GetChild(1).GetChild(ManagerBase<PhaseControl>.Instance.transform.GetChild(1).childCount - 1).GetComponent<GuideClick>()
				.ResetAll();
		}
		if (base.transform.GetChild(5).GetComponent<MeetingControl>())
		{
			base.transform.GetChild(5).GetComponent<MeetingControl>().HideAlice();
		}
		// While HoleClick is open, this unlocks building 38 and sets nowBook to -100.
		if (ManagerBase<HoleClick>.Instance.CheckOpen())
		{
			bulding.transform.GetChild(38).GetComponent<BuildingControl>().Unlock();
			ManagerBase<CurrentDataHub>.Instance.nowBook = -100;
			ManagerBase<GuideManager>.Instance.BeOpened_Unlock(138);
		}
		ManagerBase<ResourcesHub>.Instance.CreateFX(5246, base.gameObject, 0, 0, 9999f, 0f, InFollow: false, InWorld: false, base.transform.GetChild(0).GetChild(4).GetChild(UnityEngine.Random.Range(0, base.transform.GetChild(0).GetChild(4).transform.childCount)).transform.position, Vector3.up);
		ManagerBase<ResourcesHub>.Instance.CreateFX(5244, base.gameObject, 0, 0, 9999f, 0f, InFollow: false, InWorld: false, ManagerBase<CurrentDataHub>.Instance.GetCharaPos(32), Vector3.up);
		// One anchor under child 0/5 gets effect 5249. Every other anchor gets 5248 when
		// ToolManager.Lottery(16) returns true, after a random delay of 0 to 2 seconds.
		int effectIndex = UnityEngine.Random.Range(0, base.transform.GetChild(0).GetChild(5).transform.childCount);
		ManagerBase<ResourcesHub>.Instance.CreateFX(5249, base.gameObject, 0, 0, 9999f, 0f, InFollow: false, InWorld: false, base.transform.GetChild(0).GetChild(5).GetChild(effectIndex)
			.transform.position, Vector3.up);
		for (int i = 0; i < base.transform.GetChild(0).GetChild(5).transform.childCount; i++)
		{
			if (i != effectIndex && ToolManager.Lottery(16))
			{
				ManagerBase<ResourcesHub>.Instance.WaitCreateFX(UnityEngine.Random.Range(0f, 2f), 5248, base.gameObject, 0, 0, 9999f, 0f, InFollow: false, InWorld: false, base.transform.GetChild(0).GetChild(5).GetChild(i)
					.transform.position, Vector3.up);
			}
		}
		ManagerBase<ResourcesHub>.Instance.CreateFX(5250, base.gameObject, 0, 0, 9999f, 0f, InFollow: false, InWorld: false, base.transform.GetChild(0).GetChild(1).GetChild(0)
			.transform.position, Vector3.up);
		// Random.Range with int arguments excludes the upper bound, so the index is a valid child.
		// That anchor gets 5258, all other anchors get 5257, and the index is stored in
		// dragonBallPos.
		int dragonBallIndex = UnityEngine.Random.Range(0, base.transform.GetChild(0).GetChild(6).transform.childCount);
		for (int j = 0; j < base.transform.GetChild(0).GetChild(6).transform.childCount; j++)
		{
			if (j != dragonBallIndex)
			{
				ManagerBase<ResourcesHub>.Instance.CreateFX(5257, base.gameObject, 0, 0, 9999f, 0f, InFollow: false, InWorld: false, base.transform.GetChild(0).GetChild(6).GetChild(j)
					.transform.position, Vector3.up);
			}
		}
		ManagerBase<CurrentDataHub>.Instance.dragonBallPos = dragonBallIndex;
		ManagerBase<ResourcesHub>.Instance.CreateFX(5258, base.gameObject, 0, 0, 9999f, 0f, InFollow: false, InWorld: false, base.transform.GetChild(0).GetChild(6).GetChild(dragonBallIndex)
			.transform.position, Vector3.up);
		if (ManagerBase<CurrentDataHub>.Instance.CheckRecord(19) > 0)
		{
			ManagerBase<ResourcesHub>.Instance.CreateFX(5305, base.gameObject, 0, 0, 9999f, 0f, InFollow: false, InWorld: false, ManagerBase<CurrentDataHub>.Instance.GetCharaPos(42), Vector3.up);
		}
		ManagerBase<JunkoClick>.Instance.ResetAll();
		ManagerBase<HintTips>.Instance.Show();
		ManagerBase<AyaReport>.Instance.ShowAya();
		// showTime is 1 while the NokAlice intro plays. Without the yanchu flag, the intro is
		// hidden at once and clicks are unblocked; with the flag, the flag is consumed so the next
		// battle skips the intro.
		showTime = 1;
		base.transform.GetChild(0).GetChild(8).GetComponent<NokAlice>()
			.Show();
		// The Aya line starts in either case, 6 seconds later.
		StartCoroutine(AyaTk());
		if (!ManagerBase<CurrentDataHub>.Instance.yanchu)
		{
			showTime = 0;
			base.transform.GetChild(0).GetChild(8).GetComponent<NokAlice>()
				.Hide();
		}
		else
		{
			ManagerBase<CurrentDataHub>.Instance.yanchu = false;
		}
		// Achievements 1 to 4 and 6 unlock buildings 31 to 34 and 36. Buildings 35, 37, 40 and 41
		// are unlocked by FixedUpdate and MarisaOut.
		if (ManagerBase<AchievementManager>.Instance.ReadAchi(1))
		{
			bulding.transform.GetChild(31).GetComponent<BuildingControl>().Unlock();
		}
		if (ManagerBase<AchievementManager>.Instance.ReadAchi(2))
		{
			bulding.transform.GetChild(32).GetComponent<BuildingControl>().Unlock();
		}
		if (ManagerBase<AchievementManager>.Instance.ReadAchi(3))
		{
			bulding.transform.GetChild(33).GetComponent<BuildingControl>().Unlock();
		}
		if (ManagerBase<AchievementManager>.Instance.ReadAchi(4))
		{
			bulding.transform.GetChild(34).GetComponent<BuildingControl>().Unlock();
		}
		if (ManagerBase<AchievementManager>.Instance.ReadAchi(6))
		{
			bulding.transform.GetChild(36).GetComponent<BuildingControl>().Unlock();
		}
	}

	/// <summary>
	/// Runs on this MonoBehaviour, so Unity stops the coroutine if this object is deactivated
	/// before the 6 seconds pass.
	/// </summary>
	private IEnumerator AyaTk()
	{
		yield return new WaitForSeconds(6f);
		ManagerBase<AyaReport>.Instance.Talk(-87);
	}

	/// <summary>
	/// isBattle stays true during the 10-second wait, so the battle timers in FixedUpdate keep
	/// running until BattleOver.
	/// </summary>
	public void Retreat()
	{
		ManagerBase<CurrentDataHub>.Instance.TalkMessage(-115, 3.5f, house);
		ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_Reimu).transform.GetComponent<Reimu>()
			.ResetAll();
		ManagerBase<PhaseControl>.Instance.ShowRetreat();
		ManagerBase<CurrentDataHub>.Instance.kkkrControl = false;
		StartCoroutine(GoToMenu(10f));
	}

	private IEnumerator GoToMenu(float tm)
	{
		yield return new WaitForSeconds(tm);
		BattleOver();
		// Saves immediately after BattleOver, but only when record 14 is positive.
		if (ManagerBase<CurrentDataHub>.Instance.CheckRecord(14) > 0)
		{
			ManagerBase<DataHub>.Instance.SaveFile();
		}
	}

	/// <summary>
	/// Returns a random doll under child 7, or null. A candidate is valid when its modelID is in
	/// DataHub.delDollList and it is not model 501 with project 303 at level 0. The code makes the
	/// first pick plus up to 50 retries, 51 picks in total.
	/// </summary>
	public GameObject GetNormalDoll()
	{
		GameObject result = null;
		int retries = 50;
		if (base.transform.GetChild(7).childCount > 0)
		{
			int index = UnityEngine.Random.Range(0, base.transform.GetChild(7).childCount);
			int modelID = base.transform.GetChild(7).GetChild(index).GetComponent<CharaControl>()
				.modelID;
			while (((modelID == 501 && ManagerBase<CurrentDataHub>.Instance.CheckProjectLevel(303) <= 0) || !ManagerBase<DataHub>.Instance.delDollList.Contains(modelID)) && retries > 0)
			{
				retries--;
				index = UnityEngine.Random.Range(0, base.transform.GetChild(7).childCount);
				modelID = base.transform.GetChild(7).GetChild(index).GetComponent<CharaControl>()
					.modelID;
			}
			// Validity is checked again because the loop also exits when retries run out; a
			// still-invalid last pick gives null.
			if (ManagerBase<DataHub>.Instance.delDollList.Contains(modelID))
			{
				if (modelID == 501)
				{
					if (ManagerBase<CurrentDataHub>.Instance.CheckProjectLevel(303) > 0)
					{
						result = base.transform.GetChild(7).GetChild(index).gameObject;
					}
				}
				else
				{
					result = base.transform.GetChild(7).GetChild(index).gameObject;
				}
			}
		}
		return result;
	}

	public void BattleOver()
	{
		ManagerBase<CurrentDataHub>.Instance.isBattle = false;
		ManagerBase<CurrentDataHub>.Instance.isMarisa = false;
		ManagerBase<GameManager>.Instance.isOver = true;
		ManagerBase<CameraFollow>.Instance.GoToAliceHome();
		ManagerBase<CurrentDataHub>.Instance.kkkrControl = false;
		ManagerBase<CurrentDataHub>.Instance.ClearAllBattleData();
		ManagerBase<CurrentDataHub>.Instance.ClearBuff();
		ManagerBase<CurrentDataHub>.Instance.ClearUnlock();
		ManagerBase<CurrentDataHub>.Instance.ClearBookStack();
		ManagerBase<CurrentDataHub>.Instance.ClearProjectList();
		ManagerBase<CurrentDataHub>.Instance.starBulletList.Clear();
		ManagerBase<PhaseControl>.Instance.Close();
		ManagerBase<PhaseControl>.Instance.ShowRetreat();
		// The cursor mode follows setting 9: 1 if the setting is positive, else 0.
		if (ManagerBase<GameManager>.Instance.settingDic[9] > 0)
		{
			ManagerBase<Mouse>.Instance.ChangeMouse(1);
		}
		else
		{
			ManagerBase<Mouse>.Instance.ChangeMouse(0);
		}
		// The loop counts children of child 4, which is the object cached as bulding in Awake.
		// Children without a BuildingControl are skipped.
		for (int i = 0; i < base.transform.GetChild(4).childCount; i++)
		{
			if (bulding.transform.GetChild(i).GetComponent<BuildingControl>())
			{
				bulding.transform.GetChild(i).GetComponent<BuildingControl>().ReStart();
			}
		}
		ManagerBase<CurrentDataHub>.Instance.ClearAllDoll();
		ManagerBase<AudioManager>.Instance.PlayBGM(4);
		if (base.transform.GetChild(5).GetComponent<MeetingControl>())
		{
			base.transform.GetChild(5).GetComponent<MeetingControl>().ShowAlice();
		}
		ManagerBase<HoleClick>.Instance.ResetAll();
		ManagerBase<WaterDoll>.Instance.ResetAll();
		ManagerBase<HintTips>.Instance.Hide();
		ManagerBase<AyaReport>.Instance.HideAya();
	}

	public void MarisaSummon()
	{
		// Setting isMarisa makes FixedUpdate call BookChu on each tick and stops further summons
		// until MarisaOut.
		ManagerBase<CurrentDataHub>.Instance.isMarisa = true;
		ManagerBase<PhaseControl>.Instance.Open();
		peaceTime = 150;
		ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_Marisa).GetComponent<Marisa>()
			.ResetAll();
		ManagerBase<MarisaFlash>.Instance.ResetAll();
		ManagerBase<AudioManager>.Instance.PlayBGM(2);
		// Guide 14 opens only while record 10 is not positive.
		if (ManagerBase<CurrentDataHub>.Instance.CheckRecord(10) <= 0)
		{
			ManagerBase<GuideManager>.Instance.BeOpened(14);
		}
	}

	private void BookChu()
	{
		// Takes 10% of totalBook (37 books give 3.7) and converts it with
		// ToolManager.FloatToInt_ByUp. That amount is removed from each of stacks 0 to 5.
		int books = ToolManager.FloatToInt_ByUp(ManagerBase<CurrentDataHub>.Instance.totalBook * 0.1f);
		ManagerBase<CurrentDataHub>.Instance.DelBook_Stack(0, books);
		ManagerBase<CurrentDataHub>.Instance.DelBook_Stack(1, books);
		ManagerBase<CurrentDataHub>.Instance.DelBook_Stack(2, books);
		ManagerBase<CurrentDataHub>.Instance.DelBook_Stack(3, books);
		ManagerBase<CurrentDataHub>.Instance.DelBook_Stack(4, books);
		ManagerBase<CurrentDataHub>.Instance.DelBook_Stack(5, books);
		GameObject bookBack = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_BookBack);
		// A BookBack object is taken from the pool on every call, so one is shot from house child
		// 0 on each physics tick of Marisa mode.
		bookBack.transform.GetComponent<BookShoot>().Shoot(10, house.transform.GetChild(0).transform.position);
		// Restores the prefab's rotation after Shoot.
		bookBack.transform.rotation = ManagerBase<ResourcesHub>.Instance.prefabs_BookBack.transform.rotation;
	}

	public void MarisaOut()
	{
		// Clearing the flag stops BookChu on the next FixedUpdate.
		ManagerBase<CurrentDataHub>.Instance.isMarisa = false;
		// In phase 13, and only while project 418 is at level 0, project effect 300 is applied
		// twice.
		if (ManagerBase<CurrentDataHub>.Instance.nowPhase == 13 && ManagerBase<CurrentDataHub>.Instance.CheckProjectLevel(418) <= 0)
		{
			ManagerBase<GuideManager>.Instance.BeOpened(-27);
			ManagerBase<ProjectControl>.Instance.ProjectEffect(300);
			ManagerBase<ProjectControl>.Instance.ProjectEffect(300);
		}
		// nowPhase stops at 15, and totalPhase keeps the highest phase reached.
		if (ManagerBase<CurrentDataHub>.Instance.nowPhase < 15)
		{
			ManagerBase<CurrentDataHub>.Instance.nowPhase++;
		}
		if (ManagerBase<CurrentDataHub>.Instance.totalPhase < ManagerBase<CurrentDataHub>.Instance.nowPhase)
		{
			ManagerBase<CurrentDataHub>.Instance.totalPhase = ManagerBase<CurrentDataHub>.Instance.nowPhase;
		}
		ManagerBase<CurrentDataHub>.Instance.nowPhaseTime = 0;
		ManagerBase<PhaseControl>.Instance.Open();
		if (ManagerBase<CurrentDataHub>.Instance.nowPhase < 15)
		{
			ManagerBase<StarFlyControl>.Instance.PlayAni();
		}
		// The new phase picks a building child for the letter, and the same number is passed to
		// CreateLetter. Phase 1 uses 4; phases 2 to 13 use 2n+3, so phase 5 uses 13. Phases 14 and
		// 15 create no letter.
		switch (ManagerBase<CurrentDataHub>.Instance.nowPhase)
		{
		case 1:
			ManagerBase<ResourcesHub>.Instance.CreateLetter(4, 0, base.transform.GetChild(4).GetChild(4).transform
				.position);
			break;
		case 2:
			ManagerBase<ResourcesHub>.Instance.CreateLetter(7, 0, base.transform.GetChild(4).GetChild(7).transform
				.position);
			break;
		case 3:
			ManagerBase<ResourcesHub>.Instance.CreateLetter(9, 0, base.transform.GetChild(4).GetChild(9).transform
				.position);
			break;
		case 4:
			ManagerBase<ResourcesHub>.Instance.CreateLetter(11, 0, base.transform.GetChild(4).GetChild(11)
				.transform.position);
			break;
		case 5:
			ManagerBase<ResourcesHub>.Instance.CreateLetter(13, 0, base.transform.GetChild(4).GetChild(13)
				.transform.position);
			break;
		case 6:
			ManagerBase<ResourcesHub>.Instance.CreateLetter(15, 0, base.transform.GetChild(4).GetChild(15)
				.transform.position);
			break;
		case 7:
			ManagerBase<ResourcesHub>.Instance.CreateLetter(17, 0, base.transform.GetChild(4).GetChild(17)
				.transform.position);
			break;
		case 8:
			ManagerBase<ResourcesHub>.Instance.CreateLetter(19, 0, base.transform.GetChild(4).GetChild(19)
				.transform.position);
			break;
		case 9:
			ManagerBase<ResourcesHub>.Instance.CreateLetter(21, 0, base.transform.GetChild(4).GetChild(21)
				.transform.position);
			break;
		case 10:
			ManagerBase<ResourcesHub>.Instance.CreateLetter(23, 0, base.transform.GetChild(4).GetChild(23)
				.transform.position);
			break;
		case 11:
			ManagerBase<ResourcesHub>.Instance.CreateLetter(25, 0, base.transform.GetChild(4).GetChild(25)
				.transform.position);
			break;
		case 12:
			ManagerBase<ResourcesHub>.Instance.CreateLetter(27, 0, base.transform.GetChild(4).GetChild(27)
				.transform.position);
			break;
		case 13:
			ManagerBase<ResourcesHub>.Instance.CreateLetter(29, 0, base.transform.GetChild(4).GetChild(29)
				.transform.position);
			break;
		case 14:
			break;
		}
		if (ManagerBase<CurrentDataHub>.Instance.nowPhase == 8)
		{
			// In phase 8, a 1-second effect plays at character 37, and a long-lived effect follows
			// it after 1 second.
			ManagerBase<ResourcesHub>.Instance.CreateFX(5287, base.gameObject, 0, 0, 1f, 0f, InFollow: false, InWorld: false, ManagerBase<CurrentDataHub>.Instance.GetCharaPos(37), Vector3.up);
			ManagerBase<ResourcesHub>.Instance.WaitCreateFX(1f, 5288, base.gameObject, 0, 0, 9999f, 0f, InFollow: false, InWorld: false, ManagerBase<CurrentDataHub>.Instance.GetCharaPos(37), Vector3.up);
		}
		if (ManagerBase<CurrentDataHub>.Instance.CheckRecord(14) > 0)
		{
			ManagerBase<DataHub>.Instance.SaveFileWait(2f);
		}
		ManagerBase<AudioManager>.Instance.PlayBGM(1);
		if (ManagerBase<CurrentDataHub>.Instance.CheckRecord(12) <= 0)
		{
			ManagerBase<GuideManager>.Instance.BeOpened(16);
			ManagerBase<AyaReport>.Instance.Talk(-29);
		}
		// Talk -88 plays only while record 14 is positive and the phase is below 14.
		if (ManagerBase<CurrentDataHub>.Instance.CheckRecord(14) > 0 && ManagerBase<CurrentDataHub>.Instance.nowPhase < 14)
		{
			ManagerBase<AyaReport>.Instance.Talk(-88);
		}
		// Each achievement unlock also needs a minimum phase and a still-locked character:
		// achievement 5 needs phase 8 or more (building 35), 7 needs 8 or more (37), 10 needs 6 or
		// more (40), and 11 needs more than 3 (41).
		if (ManagerBase<AchievementManager>.Instance.ReadAchi(5) && ManagerBase<CurrentDataHub>.Instance.nowPhase >= 8 && !ManagerBase<CurrentDataHub>.Instance.CheckCharaUnlock(35))
		{
			bulding.transform.GetChild(35).GetComponent<BuildingControl>().Unlock();
		}
		if (ManagerBase<AchievementManager>.Instance.ReadAchi(7) && ManagerBase<CurrentDataHub>.Instance.nowPhase >= 8 && !ManagerBase<CurrentDataHub>.Instance.CheckCharaUnlock(37))
		{
			bulding.transform.GetChild(37).GetComponent<BuildingControl>().Unlock();
		}
		if (ManagerBase<AchievementManager>.Instance.ReadAchi(10) && ManagerBase<CurrentDataHub>.Instance.nowPhase >= 6 && !ManagerBase<CurrentDataHub>.Instance.CheckCharaUnlock(40))
		{
			bulding.transform.GetChild(40).GetComponent<BuildingControl>().Unlock();
		}
		if (ManagerBase<AchievementManager>.Instance.ReadAchi(11) && ManagerBase<CurrentDataHub>.Instance.nowPhase > 3 && !ManagerBase<CurrentDataHub>.Instance.CheckCharaUnlock(41))
		{
			bulding.transform.GetChild(41).GetComponent<BuildingControl>().Unlock();
		}
	}
}
