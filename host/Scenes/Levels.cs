// The host's builder for the level layouts of the InGame scene: one generator makes Level1..Level30.
using System;
using UnityEngine;

public static partial class Scenes
{
	const int AppleLayer = 8;

	// Per level, as GameController's level switch sets them: arrows, timer-mode seconds and arrowHeight.
	static readonly int[] LevelArrows = { 3, 5, 6, 6, 8, 9, 10, 9, 9, 10, 14, 12, 17, 13, 14, 13, 15, 14, 13, 16, 16, 16, 25, 25, 25, 6, 16, 16, 16, 20 };
	static readonly float[] LevelSeconds = { 30, 40, 50, 60, 80, 90, 85, 90, 90, 100, 110, 110, 120, 110, 120, 120, 120, 110, 120, 120, 120, 120, 120, 120, 120, 120, 120, 120, 120, 120 };
	static float ArrowHeight(int n) => n == 1 ? 3.2f : n == 2 ? 2.7f : n == 17 ? 5f : 3.9f;
	// BowSwitcher.switchTo's strengths.
	static int BowStrength(int bow) => bow >= 1 && bow <= 6 ? new[] { 4000, 4200, 4500, 4700, 4900, 5000 }[bow - 1] : 5100;

	// StatusCheck's goals for levels 1..15 (targets counts apples and round targets; 0 where it asks for none or for time).
	static readonly int[] StatusTargets = { 2, 4, 2, 0, 2, 2, 2, 0, 0, 0, 0, 0, 0, 0, 0 };
	static readonly int[] StatusJars = { 1, 1, 3, 0, 5, 6, 5, 0, 8, 8, 4, 0, 8, 10, 12 };
	static int Apples(int n) => 1 + (n - 1) % 3;
	static int Targets(int n) => n <= 15 ? Math.Max(0, StatusTargets[n - 1] - Apples(n)) : n % 2;
	static int Jars(int n) => n <= 15 ? StatusJars[n - 1] : (n - 1) % 3;
	static float Distance(int n) => 12f + 2f * ((n - 1) % 5);
	// Where the first apple sits (on the head); the player shoots from x 0 down the -x axis.
	static Vector3 FirstApple(int n) => new Vector3(-Distance(n), 1.97f, 0f);

	// Level{n}: the character (facing the player, left hand +z) with its apples on head and hands, round targets
	// behind it and jars before it, out to both sides; some jars swing on ropes.
	static GameObject Level(int n)
	{
		float d = Distance(n);
		GameObject root = Obj("Level" + n);
		AppleManager am = root.AddComponent<AppleManager>();
		Obj("appleHold", root);
		GameObject ch = Obj("Char", root, new Vector3(-d, 0f, 0f));
		ch.AddComponent<Animation>();
		ch.AddComponent<CharacterCont>().posName = n % 3 == 0 ? "Pos1" : "Pos2";
		// The dying double that a hit shows; the arrow and blood are pinned to its finger.
		GameObject dummy = Obj("dummychar", root, ch.transform.position, false);
		dummy.AddComponent<Animation>();
		dummy.AddComponent<Animator>();
		dummyanim da = dummy.AddComponent<dummyanim>();
		da.dummycam = Obj("dummycam", dummy, new Vector3(3f, 1.6f, 0f)).AddComponent<Camera>();
		da.arrow = Obj("dummyarrow", dummy, new Vector3(0f, 1.5f, 0.8f));
		Obj("finger", dummy, new Vector3(0f, 1.5f, 0.8f));
		foreach ((string name, string tag, Vector3 pos, Vector3 size) in new[] {
			("Head", "ragHead", new Vector3(0f, 1.65f, 0f), new Vector3(0.26f, 0.28f, 0.26f)),
			("LeftHand", "ragLHand", new Vector3(0f, 1.5f, 0.8f), new Vector3(0.16f, 0.16f, 0.16f)),
			("RightHand", "ragRHand", new Vector3(0f, 1.5f, -0.8f), new Vector3(0.16f, 0.16f, 0.16f)),
			("Spine", "ragMiddle", new Vector3(0f, 1.15f, 0f), new Vector3(0.3f, 0.7f, 0.45f)) })
		{
			GameObject part = Obj(name, ch, pos);
			part.tag = tag;
			Box(part, size, true);
			OnTriggerAnim o = part.AddComponent<OnTriggerAnim>();
			o.CharacterObj = ch;
			o.dummychar = dummy;
		}
		Vector3[] held = { FirstApple(n) - ch.transform.position, new Vector3(0f, 1.8f, 0.8f), new Vector3(0f, 1.8f, -0.8f) };
		am.apple = new GameObject[Apples(n)];
		am.legthI = am.apple.Length;
		for (int i = 0; i < am.apple.Length; i++)
		{
			GameObject a = Obj("apple" + (i + 1), ch, held[i]);
			a.layer = AppleLayer;
			TriggerBall(a, 0.15f);
			a.AddComponent<Rigidbody>().isKinematic = true;
			a.AddComponent<TargetAimScriptMe>();
			am.apple[i] = a;
		}
		// A camera point placed above the first apple; AnimationRecorder keeps it on the apple's pose.
		Obj("campoint", am.apple[0], new Vector3(0f, 0.5f, 0f)).AddComponent<AnimationRecorder>().appleRe = am.apple[0];
		FrontAndBack limit = Obj("CamLimit", root).AddComponent<FrontAndBack>();
		limit.frontLimit = Obj("FrontLimit", root, new Vector3(-d + 1.5f, 0f, 0f));

		int targets = Targets(n), jars = Jars(n);
		for (int k = 0; k < targets + jars; k++)
		{
			float z = (k % 2 == 0 ? 1f : -1f) * (2.2f + 1.3f * (k / 2));
			if (k < targets) Target(root, new Vector3(-d - 2f, 1.6f, z));
			else Jar(root, new Vector3(-d + 1f, 1.2f + 0.6f * (k % 3), z), k % 3 == 2);
		}
		Box(Obj("ground", root, new Vector3(-15f, -0.5f, 0f)), new Vector3(60f, 1f, 40f)).gameObject.AddComponent<GarbageCollision>();
		return root;
	}

	// A round target: it breaks into split1..split24 and shows the hit through its slow-motion camera.
	static void Target(GameObject level, Vector3 pos)
	{
		GameObject t = Obj("target", level, pos);
		TriggerBall(t, 0.5f);
		t.AddComponent<TargetAimScript>().camSlow = Obj("camSlow", t, new Vector3(2f, 0.3f, 0f)).AddComponent<Camera>();
		for (int i = 1; i <= 24; i++)
			Obj("split" + i, t, new Vector3(0f, 0.35f * Mathf.Sin(i * 0.2618f), 0.35f * Mathf.Cos(i * 0.2618f))).AddComponent<Rigidbody>().isKinematic = true;
	}

	// bottleBlastScript only breaks objects named "jar", on a solid collision.
	static void Jar(GameObject level, Vector3 pos, bool onRope)
	{
		GameObject parent = level;
		if (onRope)
		{
			parent = Obj("rope", level, pos + new Vector3(0f, 1.4f, 0f));
			parent.AddComponent<RopeJarAnimScript>().time = 2f;
		}
		GameObject jar = Obj("jar", parent, onRope ? new Vector3(0f, -1.4f, 0f) : pos);
		Box(jar, new Vector3(0.3f, 0.4f, 0.3f));
		jar.AddComponent<bottleBlastScript>();
	}

	// The lift above the aim point that makes a shot from arr (spawned 0.5 below it, speed strength * fixedDeltaTime,
	// mass 1) fall onto the aim point, found by stepping the flight as the physics does at 60 frames a second.
	static float Lift(Vector3 arr, Vector3 aim, float speed)
	{
		float lo = -5f, hi = 20f;
		for (int i = 0; i < 40; i++)
		{
			float mid = (lo + hi) / 2f;
			if (HeightAtAim(arr, aim, mid, speed) < aim.y) lo = mid; else hi = mid;
		}
		return (lo + hi) / 2f;
	}

	static float HeightAtAim(Vector3 arr, Vector3 aim, float lift, float speed)
	{
		Vector3 p = arr - new Vector3(0f, 0.5f, 0f), start = p;
		Vector3 v = (aim + new Vector3(0f, lift, 0f) - arr).normalized * speed;
		float reach = Flat(aim - start), dt = 1f / 60f;
		for (int i = 0; i < 6000; i++)
		{
			v += Physics.gravity * dt;
			Vector3 next = p + v * dt;
			if (Flat(next - start) >= reach)
				return Mathf.Lerp(p.y, next.y, (reach - Flat(p - start)) / (Flat(next - start) - Flat(p - start)));
			p = next;
		}
		return p.y;
	}

	static float Flat(Vector3 v) => new Vector2(v.x, v.z).magnitude;
}
