using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its scene state in statics: tests that load scenes share one collection.
[Collection("Engine")]
public class CoreTests
{
	// The frames run here also run what a Player test left.
	public CoreTests()
	{
		// xUnit makes a new instance of the class for every Fact, so this runs before each test
		// here.
		Play.CloseEarlierStart();
	}

	/// <summary>
	/// Loading aSceneName runs the registered builder during the frame, and the builder's component
	/// is captured through the closure; the result stays null if the builder never ran.
	/// </summary>
	private static AcUserDataOwner LoadOwnerScene(string aSceneName)
	{
		AcUserDataOwner created = null;
		Engine.Scenes[aSceneName] = () => { created = new GameObject("UserDataOwner").AddComponent<AcUserDataOwner>(); };
		Application.LoadLevel(aSceneName);
		Engine.RunFrame();
		return created;
	}

	[Fact]
	public void DontDestroySingletonKeepsTheFirstInstanceAcrossASceneLoad()
	{
		AcUserDataOwner first = LoadOwnerScene("CoreTestsOwnerA");
		Assert.Same(first, SingletonDontDestroyGameObject<AcUserDataOwner>.Instance);

		// The next scene holds its own copy: Awake destroys the duplicate, the kept one stays.
		AcUserDataOwner second = LoadOwnerScene("CoreTestsOwnerB");
		// Object.Destroy takes effect at the end of a frame, so this extra frame lets the
		// duplicate's destroy land before the checks below.
		Engine.RunFrame();

		Assert.NotSame(first, second);
		// Unity's overloaded == counts a destroyed object as null, while Assert.Null would still
		// see the live C# reference; that is why these checks use == and != instead.
		Assert.True(first != null);
		Assert.True(second == null);
		Assert.Same(first, SingletonDontDestroyGameObject<AcUserDataOwner>.Instance);
		Assert.Single(Object.FindObjectsOfType<AcUserDataOwner>());

		// With the kept instance destroyed and a frame run, the singleton must report itself as no
		// longer valid, which shows it does not hold on to a dead instance.
		Object.Destroy(first.gameObject);
		Engine.RunFrame();
		Assert.False(SingletonDontDestroyGameObject<AcUserDataOwner>.IsValid);
	}

	private enum ETestTask { A, B, C }

	[Fact]
	public void TaskChainRunsStartUntilNextThenUpdateUntilFinish()
	{
		List<string> log = new List<string>();
		int startCalls = 0;
		int updateCalls = 0;
		LcTaskController controller = new LcTaskController();
		controller.RegistTask(new LcTask((int)ETestTask.A,
			() => { startCalls++; log.Add("startA"); return startCalls < 2 ? ETaskResultCode.CONTINUE : ETaskResultCode.NEXT; },
			(float aDeltaTime) => { updateCalls++; log.Add("updateA"); return updateCalls < 2 ? ETaskResultCode.CONTINUE : ETaskResultCode.FINISH; }));
		// B is registered with an update delegate only, so it has no start step.
		controller.RegistTask(new LcTask((int)ETestTask.B, (float aDeltaTime) => { log.Add("updateB"); return ETaskResultCode.NEXT; }));
		controller.SetChainTask(new int[] { (int)ETestTask.A, (int)ETestTask.B });

		// Trace: call 1 logs startA (CONTINUE); call 2 logs startA (NEXT); call 3 logs updateA
		// (CONTINUE); call 4 logs updateA (FINISH); call 5 logs updateB (NEXT). Call 6 logs
		// nothing, because the chain has ended.
		for (int i = 0; i < 6; i++)
		{
			controller.Update(0.1f);
		}

		Assert.Equal(new[] { "startA", "startA", "updateA", "updateA", "updateB" }, log);
	}

	[Fact]
	public void TaskRetryRunsStartAgainAndExitEndsTheChain()
	{
		List<string> log = new List<string>();
		int tries = 0;
		LcTaskController controller = new LcTaskController();
		controller.RegistTask(new LcTask((int)ETestTask.A,
			() => { log.Add("startA"); return ETaskResultCode.NEXT; },
			(float aDeltaTime) => { log.Add("updateA"); return ++tries < 2 ? ETaskResultCode.ERROR_RETRY_START : ETaskResultCode.EXIT; }));
		controller.RegistTask(new LcTask((int)ETestTask.B, (float aDeltaTime) => { log.Add("updateB"); return ETaskResultCode.NEXT; }));
		controller.SetChainTask(new int[] { (int)ETestTask.A, (int)ETestTask.B });

		for (int i = 0; i < 8; i++)
		{
			controller.Update(0.1f);
		}

		Assert.Equal(new[] { "startA", "updateA", "startA", "updateA" }, log);
	}

	[Fact]
	public void ChainReplacedInsideATaskIgnoresThatTasksResult()
	{
		List<string> log = new List<string>();
		LcTaskController controller = new LcTaskController();
		controller.RegistTask(new LcTask((int)ETestTask.A, (float aDeltaTime) =>
		{
			log.Add("updateA");
			// A restart from inside a task: its FINISH must not skip the new chain's first task.
			controller.SetChainTask(new int[] { (int)ETestTask.C, (int)ETestTask.B });
			return ETaskResultCode.FINISH;
		}));
		controller.RegistTask(new LcTask((int)ETestTask.B, (float aDeltaTime) => { log.Add("updateB"); return ETaskResultCode.FINISH; }));
		controller.RegistTask(new LcTask((int)ETestTask.C, (float aDeltaTime) => { log.Add("updateC"); return ETaskResultCode.FINISH; }));
		controller.SetChainTask(new int[] { (int)ETestTask.A });

		// Trace: call 1 runs A, which replaces the chain with C, B. Calls 2 and 3 run C and then
		// B, and call 4 finds the chain finished.
		for (int i = 0; i < 4; i++)
		{
			controller.Update(0.1f);
		}

		Assert.Equal(new[] { "updateA", "updateC", "updateB" }, log);
	}

	[Fact]
	public void WaitTimerFiresAfterItsTimeAndResetCountsAgain()
	{
		LcWaitTimer timer = new LcWaitTimer(0.25f);
		// 0.1 and 0.2 stay below 0.25; at 0.3 the timer fires, and its left time shows 0 rather
		// than -0.05.
		Assert.False(timer.Update(0.1f));
		Assert.False(timer.Update(0.1f));
		Assert.True(timer.Update(0.1f));
		Assert.Equal(0.0f, timer.GetLeftTime());
		timer.Reset();
		// After Reset the count starts again at 0.25, so 0.2 leaves 0.05; the check allows three
		// decimals for float rounding.
		Assert.False(timer.Update(0.2f));
		Assert.Equal(0.05f, timer.GetLeftTime(), 3);
	}

	[Fact]
	public void AStoredItemCopiedIntoTheBagIsUnequippedWithItsOwnIdAndIsTakenOutAlone()
	{
		AcItemInventory bag = new AcItemInventory();
		AcItemOwn stored = new AcItemOwn { ServerUniqueItemId = 77, Level = 3, IsEquipped = true };
		// Both calls pass the same stored record, and each call gives its own copy with a distinct
		// UniqueId.
		AcItemOwn first = bag.AddItemOwn(stored);
		AcItemOwn second = bag.AddItemOwn(stored);

		Assert.NotSame(stored, first);
		Assert.False(first.IsEquipped);
		Assert.Equal(3, first.Level);
		Assert.NotEqual(first.UniqueId, second.UniqueId);

		// The second removal of the same id must fail, and only the other copy stays in the bag.
		Assert.True(bag.SubItemOwn(first.UniqueId));
		Assert.False(bag.SubItemOwn(first.UniqueId));
		Assert.Same(second, bag.FindItemOwn(second.UniqueId));
		Assert.Equal(1, bag.GetItemOwnCount());
	}

	[Fact]
	public void ACallbackAddedWithDuplicatesAllowedRunsAlongAndLeavesWithTheOthers()
	{
		List<string> log = new List<string>();
		LcEventManager<ETestTask> manager = new LcEventManager<ETestTask>();
		LcEvent<ETestTask> first = manager.CreateEventHandler(this);
		LcEvent<ETestTask> second = manager.CreateEventHandler(this);
		first.RegistEventCallbackFunction(ETestTask.A, (aSender, aArgs) => log.Add("first1"));
		second.RegistEventCallbackFunction(ETestTask.A, (aSender, aArgs) => log.Add("second"));
		first.RegistEventCallbackFunction(ETestTask.A, (aSender, aArgs) => log.Add("first2"), true);

		// The broadcast calls first1, second and first2 in the order they were registered; the
		// duplicate-allowed flag let first2 join first1 rather than replace it.
		first.SendBroadcastEvent(ETestTask.A, null);
		// Unregistering first's handler drops both of its callbacks, so the next broadcast reaches
		// second alone.
		first.UnregistEventCallbackFunction(ETestTask.A);
		second.SendBroadcastEvent(ETestTask.A, null);

		Assert.Equal(new[] { "first1", "second", "first2", "second" }, log);
	}

	[Fact]
	public void APoolHiddenBeforeItIsFullFillsWhenShownAgain()
	{
		GameObject go = new GameObject("CoreTestsPool");
		go.SetActive(false);
		// The pool is added while its object is inactive, so m_maxCount is set before any
		// activation callback runs.
		LcGameObjectPool pool = go.AddComponent<LcGameObjectPool>();
		pool.m_maxCount = 10;
		go.SetActive(true);
		Engine.RunFrame();
		// The object is hidden and shown again one frame after activation, before the pool is
		// full; the six frames that follow must be enough to finish filling it.
		go.SetActive(false);
		go.SetActive(true);
		for (int i = 0; i < 6; i++)
		{
			Engine.RunFrame();
		}

		Assert.True(pool.IsReady());
		// Destroyed and a frame run, so that later tests in the shared collection don't find this
		// pool.
		Object.Destroy(go);
		Engine.RunFrame();
	}
}
