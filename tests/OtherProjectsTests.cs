// The classes from other projects, each run on the few objects its test builds.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class OtherProjectsTests
{
	/// <summary>
	/// Registers the builder as the scene "Bare" and starts it, so each test runs on only the
	/// objects it builds.
	/// </summary>
	static void Build(Action build)
	{
		EngineHost.RegisterScene("Bare", build);
		Game.Start("Bare");
	}

	static GameObject At(string name, Vector3 pos)
	{
		GameObject go = new GameObject(name);
		go.transform.position = pos;
		return go;
	}

	/// <summary>
	/// Adds a unit BoxCollider to a positioned object.
	/// </summary>
	static GameObject Solid(string name, Vector3 pos)
	{
		GameObject go = At(name, pos);
		go.AddComponent<BoxCollider>().size = Vector3.one;
		return go;
	}

	/// <summary>
	/// Rows: a Finish2-tagged block stops the train. An untagged object named Finish completes the
	/// level. An Obstacle-tagged rock crashes it.
	/// </summary>
	[Theory]
	[InlineData("Finish2", "Finish2")]
	[InlineData("Finish", "Untagged")]
	[InlineData("rock", "Obstacle")]
	public void TrainRunsAlongItsHeadingUntilWhatItMeets(string name, string tag)
	{
		GameObject train = null;
		Build(() =>
		{
			train = Solid("train", Vector3.zero);
			// frontdir lies one unit along the train's local z. The 90° yaw turns that heading
			// toward +x, where the block sits at x = 4.
			At("frontdir", new Vector3(0f, 0f, 1f)).transform.parent = train.transform;
			At("backdir", Vector3.zero).transform.parent = train.transform;
			train.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
			train.AddComponent<Rigidbody>().useGravity = false;
			train.AddComponent<AddForce>();
			Solid(name, new Vector3(4f, 0f, 0f)).tag = tag;
		});
		Game.Do("wait 0.5");
		// After 0.5 s the train is between x 1.2 and 1.4 and has not drifted in z.
		Assert.InRange(train.transform.position.x, 1.2f, 1.4f);
		Assert.Equal(0f, train.transform.position.z, 3);
		Game.Do("wait 1.5");
		// The object named Finish sets TrainMove and loads levelcomplete, so the position checks
		// stop here.
		if (name == "Finish")
		{
			Assert.True(AddForce.TrainMove);
			Assert.Equal("levelcomplete", Application.loadedLevelName);
			return;
		}
		float x = train.transform.position.x;
		// Unit boxes touch when their centres are one unit apart, so stopping against the block at
		// 4 leaves the train near x = 3.
		Assert.InRange(x, 2.9f, 3.1f);
		Assert.Equal(tag == "Obstacle", AddForce.Traincrash);
		Assert.Equal(tag == "Obstacle", GameObject.Find("Explosion(Clone)") != null);
		Game.Do("wait 1.5");
		// The train stays put for the next 1.5 s and the explosion clone is gone. Only the crash
		// logs the level-fail line.
		Assert.Equal(x, train.transform.position.x);
		Assert.Null(GameObject.Find("Explosion(Clone)"));
		Assert.Equal(tag == "Obstacle", Game.Logged("add in Level Fail"));
	}

	[Fact]
	public void FlyCamTourTheWaypointsAndLoopsBack()
	{
		GameObject cam = null;
		Build(() =>
		{
			// Two child waypoints are built, yet the test expects WaypointCam.waypoints to yield
			// three positions.
			GameObject path = new GameObject("path");
			foreach (Vector3 p in new[] { new Vector3(0f, 0f, 40f), new Vector3(40f, 0f, 40f) })
				At("wp", p).transform.parent = path.transform;
			path.AddComponent<WaypointCam>();
			cam = At("cam", new Vector3(0f, 0f, -30f));
			cam.AddComponent<FlyCam>();
		});
		Vector3[] points = WaypointCam.waypoints.Select(t => t.position).ToArray();
		Assert.Equal(3, points.Length);
		int next = 0, reached = 0;
		// The loop runs at most 2400 steps of 0.01 s. It counts each waypoint the camera comes
		// within 10 units of, in order, wrapping round, so four reaches means the camera returned
		// to the first.
		for (int i = 0; i < 60 * 40 && reached < 4; i++)
		{
			Game.Do("wait 0.01");
			if (Vector3.Distance(cam.transform.position, points[next]) < 10f)
			{
				reached++;
				next = (next + 1) % points.Length;
			}
		}
		Assert.Equal(4, reached);
	}

	[Fact]
	public void MoveCameraFollowsTheAxes()
	{
		GameObject cam = null;
		Build(() => cam = new GameObject("cam"));
		// MoveCamera is added after the scene is built. Each key press moves the camera 0.05 along
		// one axis.
		cam.AddComponent<MoveCamera>();
		Game.Do("key UpArrow");
		Assert.True(Vector3.Distance(new Vector3(-0.05f, 0f, 0f), cam.transform.position) < 1e-4f);
		Game.Do("key RightArrow");
		Assert.True(Vector3.Distance(new Vector3(-0.05f, 0f, 0.05f), cam.transform.position) < 1e-4f);
		Game.Do("key LeftControl");
		Assert.True(Vector3.Distance(new Vector3(-0.05f, 0.05f, 0.05f), cam.transform.position) < 1e-4f);
	}

	[Fact]
	public void TestingSwapsTheCamerasOnEachClick()
	{
		Camera main = null, other = null;
		Build(() =>
		{
			main = new GameObject("Main Camera").AddComponent<Camera>();
			main.tag = "MainCamera";
			other = new GameObject("Camera").AddComponent<Camera>();
			new GameObject("testing").AddComponent<testing>();
		});
		// The main camera starts enabled and the other disabled. Each click swaps them, and two
		// clicks restore the start.
		Assert.True(main.enabled && !other.enabled);
		Game.Do("click 10 10");
		Assert.True(!main.enabled && other.enabled);
		Game.Do("click 10 10");
		Assert.True(main.enabled && !other.enabled);
	}

	// PellatoTMUtils is internal to the game's assembly.
	static string[] Shuffle(string[] a) => (string[])Type.GetType("PellatoTMUtils, Game").GetMethod("RandomizeStrings").Invoke(null, new object[] { a });

	[Fact]
	public void RandomizeStringsShufflesACopy()
	{
		// Builds 20 names, s00 to s19, and keeps a clone of them to show that the input array is
		// left untouched.
		string[] names = Enumerable.Range(0, 20).Select(i => "s" + i.ToString("00")).ToArray(), copy = (string[])names.Clone();
		string[] shuffled = Shuffle(names);
		Assert.Equal(copy, names);
		// An unchanged order out of 20 shuffled items is possible but unlikely. Sorting both
		// arrays shows that nothing was lost or duplicated.
		Assert.NotEqual(names, shuffled);
		Assert.Equal(names.OrderBy(s => s), shuffled.OrderBy(s => s));
		// An empty input gives an empty result.
		Assert.Empty(Shuffle(new string[0]));
	}
}
