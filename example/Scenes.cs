// The scene files' part: each scene's objects, built as the scene would hold them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Current scene's main script, set by Build before its fields are filled because Thing wires
	/// buttons to its object; Click, Shoot, Touch and Screen work from it.
	/// </summary>
	public static MonoBehaviour script;
	/// <summary>
	/// Arrow prefab built by GamePlay; Shoot clones it for each shot.
	/// </summary>
	static GameObject arrow;
	/// <summary>
	/// Field names whose objects start active; Thing deactivates the objects of every other field.
	/// </summary>
	static readonly string[] on = { "profile", "bg_stone", "Lock_stage", "BowAll", "Bows", "_viewAds", "systemUpgradePlayer", "EffUpgradeFire", "EffUpgradePoison", "EffUpgradeIce", "Herogirl" };
	/// <summary>
	/// Field names whose objects get a disabled Collider and 0.3 sprite alpha; Click refuses them
	/// and Screen lists them as disabled.
	/// </summary>
	static readonly string[] dimmed = { "BowAll", "EffUpgradeFire", "EffUpgradePoison", "EffUpgradeIce" };
	/// <summary>
	/// Element count per array field name; an unlisted array field gets 4.
	/// </summary>
	static readonly Dictionary<string, int> lengths = new Dictionary<string, int> { { "select", 4 }, { "BowAll", 3 }, { "Bows", 3 }, { "Image", 3 }, { "systemStarEndless", 5 }, { "Lock_stage", 50 }, { "sao1", 50 }, { "sao2", 50 }, { "sao3", 50 } };
	/// <summary>
	/// Object name to click handler and optional index; "EffUpgradeFire" sends OnclickUpgrade with
	/// index 9, and an entry with no number gives 0.
	/// </summary>
	static readonly Dictionary<string, string> sends = new Dictionary<string, string> { { "BowAll[0]", "PickBowFire" }, { "BowAll[1]", "PickBowPoison" }, { "BowAll[2]", "PickBowIce" }, { "EffUpgradeFire", "OnclickUpgrade 9" }, { "EffUpgradePoison", "OnclickUpgrade 10" }, { "EffUpgradeIce", "OnclickUpgrade 11" }, { "Herogirl", "OnclickShopAll 12" } };

	/// <summary>
	/// Engine.Frame runs a level's builder after destroying every registered object.
	/// </summary>
	public static void Register()
	{
		Engine.scenes["SelectHero"] = () => Build<SelectHeroManager>();
		Engine.scenes["SelectMap"] = () => Build<SelectMapManager>();
		Engine.scenes["Upgrade"] = () => Build<UpgradeManager>();
		Engine.scenes["Loading"] = () => Build<Loading>();
		Engine.scenes["GamePlay"] = GamePlay;
	}

	/// <summary>
	/// Creates a sound object with three named clips, a spare "Button" for Click and the script
	/// object, then fills each public field declared on T itself by its type; inherited fields and
	/// other types keep their defaults.
	/// </summary>
	static T Build<T>() where T : MonoBehaviour, new()
	{
		GameObject sound = new GameObject("Audio");
		Audio audio = sound.AddComponent<Audio>();
		audio.audioSource = sound.AddComponent<AudioSource>();
		audio.hitArrowEnemy = new AudioClip { name = "hit_arrow_enemy" };
		audio.steel = new AudioClip { name = "steel" };
		audio.lose = new AudioClip { name = "lose" };
		new GameObject("Button").AddComponent<tk2dUIItem>().gameObject.AddComponent<ButtonIndex>();
		T component = new GameObject(typeof(T).Name).AddComponent<T>();
		script = component;
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			if (field.FieldType == typeof(GameObject))
			{
				field.SetValue(component, Thing(field.Name, field.Name));
			}
			else if (field.FieldType == typeof(GameObject[]))
			{
				// For "sao1" this gives "sao1[0]" to "sao1[49]": the field name sets active and
				// dimmed state, the element name sets wiring, so only "BowAll[1]" sends
				// PickBowPoison.
				GameObject[] things = new GameObject[lengths.ContainsKey(field.Name) ? lengths[field.Name] : 4];
				for (int i = 0; i < things.Length; i++)
				{
					things[i] = Thing(field.Name, field.Name + "[" + i + "]");
				}
				field.SetValue(component, things);
			}
			else if (field.FieldType == typeof(tk2dSprite))
			{
				// Uses the sprite Thing has already added.
				field.SetValue(component, Thing(field.Name, field.Name).GetComponent<tk2dSprite>());
			}
			else if (field.FieldType == typeof(tk2dTextMesh))
			{
				field.SetValue(component, Thing(field.Name, field.Name).AddComponent<tk2dTextMesh>());
			}
		}
		return component;
	}

	static GameObject Thing(string field, string name)
	{
		GameObject thing = new GameObject(name);
		thing.AddComponent<Collider>().enabled = Array.IndexOf(dimmed, field) < 0;
		thing.AddComponent<Collider2D>();
		thing.AddComponent<Rigidbody2D>();
		thing.AddComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, Array.IndexOf(dimmed, field) < 0 ? 1f : 0.3f);
		thing.AddComponent<tk2dUIItem>();
		thing.AddComponent<ButtonIndex>();
		thing.SetActive(Array.IndexOf(on, field) >= 0);
		if (sends.ContainsKey(name))
		{
			string[] send = sends[name].Split(' ');
			thing.GetComponent<tk2dUIItem>().sendMessageTarget = script.gameObject;
			thing.GetComponent<tk2dUIItem>().SendMessageOnClickMethodName = send[0];
			thing.GetComponent<ButtonIndex>().index = send.Length > 1 ? int.Parse(send[1]) : 0;
		}
		return thing;
	}

	/// <summary>
	/// Unregistered, so frames skip its scripts, level loads keep it and Find never sees it; only
	/// its Instantiate copies join the scene.
	/// </summary>
	static GameObject Prefab(string name)
	{
		GameObject prefab = new GameObject(name);
		Engine.objects.Remove(prefab);
		return prefab;
	}

	static void GamePlay()
	{
		TowerManager tower = Build<TowerManager>();
		tower.gameObject.AddComponent<SkeletonAnimation>();
		tower.gameObject.AddComponent<Collider2D>();
		tower.transform.position = new Vector3(-6f, 0, 0);

		GameObject damage = Prefab("TextMeshDamage");
		damage.AddComponent<MeshRenderer>();
		SortLayerObject layer = damage.AddComponent<SortLayerObject>();
		layer.nameLayer = "UI";
		layer.sort = 10;
		TextMeshDamage text = damage.AddComponent<TextMeshDamage>();
		text.textMeshBlood = damage.AddComponent<tk2dTextMesh>();
		text.a = new tk2dFontData();

		GameObject enemy = new GameObject("Enemy");
		enemy.tag = "Enemy";
		enemy.transform.position = new Vector3(6f, 0, 0);
		enemy.AddComponent<Collider2D>();
		enemy.AddComponent<SkeletonAnimation>();
		Enemy monster = enemy.AddComponent<Enemy>();
		monster.body = new GameObject("body").transform;
		// Parenting keeps the world position, so body sits at x 0 (local -6 under the enemy at 6)
		// and is destroyed with the enemy.
		monster.body.parent = enemy.transform;
		monster.TextDamage = damage;
		monster.blood = 2000;
		monster.speed = 0.5f;
		monster.score = 100;
		monster.damage = 250;

		GameObject bullet = new GameObject("Bullet");
		bullet.tag = "Bullet";
		bullet.AddComponent<Collider2D>();
		bullet.AddComponent<BulletOfEnemy>().blood = 100;
		foreach (string name in new[] { "Platform", "Iron" })
		{
			GameObject ground = new GameObject(name);
			ground.tag = name;
			ground.AddComponent<Collider2D>();
		}

		GameObject fire = Prefab("EffofFire");
		fire.AddComponent<ParticleRenderer>();
		layer = fire.AddComponent<SortLayerObject>();
		layer.nameLayer = "Effect";
		layer.sort = 5;

		arrow = Prefab("Arrow");
		arrow.AddComponent<tk2dSprite>();
		arrow.AddComponent<Collider2D>();
		arrow.AddComponent<Rigidbody2D>().velocity = new Vector2(10f, 0);
		// Instantiate remaps only references to the source and its components, so every shot
		// shares this fire prefab and inherits the x velocity of 10.
		arrow.AddComponent<Projectile>().EffofFire = fire;
	}

	/// <summary>
	/// First registered object with this exact name, active or not; null when none.
	/// </summary>
	public static GameObject Find(string name)
	{
		return Engine.objects.Find(obj => obj.name == name);
	}

	/// <summary>
	/// A wired object whose entry is the method, or method and index joined by a space, takes the
	/// click ("OnclickUpgrade 10" hits EffUpgradePoison); otherwise the spare Button sends them
	/// straight to the scene script.
	/// </summary>
	public static void Click(string method, int index)
	{
		foreach (string name in sends.Keys)
		{
			GameObject wired = Find(name);
			if (wired != null && (sends[name] == method || sends[name] == method + " " + index))
			{
				if (wired.GetComponent<Collider>().enabled)
				{
					wired.GetComponent<tk2dUIItem>().SimulateClick();
				}
				else
				{
					Console.WriteLine(name + " is disabled");
				}
				return;
			}
		}
		tk2dUIItem button = Find("Button").GetComponent<tk2dUIItem>();
		button.sendMessageTarget = script.gameObject;
		button.SendMessageOnClickMethodName = method;
		button.GetComponent<ButtonIndex>().index = index;
		button.SimulateClick();
	}

	/// <summary>
	/// Clones the arrow with bow type SelectBow - 1 (bow 1 gives 0), runs a frame so the clone
	/// starts, then moves it onto the target and sends a collision for Iron, otherwise a trigger.
	/// </summary>
	public static GameObject Shoot(string target)
	{
		GameObject shot = UnityEngine.Object.Instantiate(arrow, script.transform.position, Quaternion.identity) as GameObject;
		shot.GetComponent<Projectile>().TypeOfBullet = GameManager.GetInstance().SelectBow - 1;
		Engine.Frame();
		shot.transform.position = Find(target).transform.position;
		if (target == "Iron")
		{
			shot.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = Find(target) });
		}
		else
		{
			shot.SendMessage("OnTriggerEnter2D", Find(target).GetComponent<Collider2D>());
		}
		return shot;
	}

	public static void Touch(string target)
	{
		// The target's scripts receive a trigger from the scene script's own Collider2D, the
		// tower's in GamePlay.
		Find(target).SendMessage("OnTriggerEnter2D", script.GetComponent<Collider2D>());
	}

	/// <summary>
	/// Order: level name, the "on:" list, a "disabled:" line if any wired Collider is off, text and
	/// sprite values, then in GamePlay the enemy's blood and x (5.5 prints as 5.50) or "dead", and
	/// each object with a SortLayerObject.
	/// </summary>
	public static string Screen()
	{
		List<string> lines = new List<string> { "[" + Application.loadedLevelName + "]" };
		List<string> shown = new List<string>();
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			object value = field.GetValue(script);
			if (value is GameObject && On((GameObject)value))
			{
				shown.Add(field.Name);
			}
			else if (value is GameObject[])
			{
				string ranges = Ranges((GameObject[])value);
				if (ranges != "")
				{
					shown.Add(field.Name + "[" + ranges + "]");
				}
			}
			else if (value is tk2dTextMesh)
			{
				lines.Add(field.Name + ": " + ((tk2dTextMesh)value).text);
			}
			else if (value is tk2dSprite)
			{
				lines.Add(field.Name + ": " + ((tk2dSprite)value).spriteName);
			}
		}
		lines.Insert(1, "on: " + string.Join(" ", shown));
		List<string> disabled = new List<string>();
		foreach (string name in sends.Keys)
		{
			GameObject wired = Find(name);
			if (wired != null && !wired.GetComponent<Collider>().enabled)
			{
				disabled.Add(name);
			}
		}
		if (disabled.Count > 0)
		{
			lines.Insert(2, "disabled: " + string.Join(" ", disabled));
		}
		if (Application.loadedLevelName == "GamePlay")
		{
			GameObject enemy = Find("Enemy");
			lines.Add("Enemy blood: " + (enemy == null ? "dead" : enemy.GetComponent<Enemy>().blood + ", x: " + enemy.transform.position.x.ToString("0.00", CultureInfo.InvariantCulture)));
			foreach (GameObject obj in Engine.objects)
			{
				if (obj.GetComponent<SortLayerObject>() != null)
				{
					tk2dTextMesh text = obj.GetComponent<tk2dTextMesh>();
					Renderer renderer = obj.GetComponent<Renderer>();
					lines.Add(obj.name + ": " + (text != null ? text.text + " " : "") + "layer " + renderer.sortingLayerName + " " + renderer.sortingOrder);
				}
			}
		}
		return string.Join(Environment.NewLine, lines);
	}

	/// <summary>
	/// Shown only while active and still registered, so a destroyed object drops out even if a
	/// field still holds it.
	/// </summary>
	static bool On(GameObject obj)
	{
		return obj.activeSelf && Engine.objects.Contains(obj);
	}

	/// <summary>
	/// Joins runs of shown indices, so elements 0, 1, 2 and 5 give "0-2,5"; none shown gives an
	/// empty string, which Screen omits.
	/// </summary>
	static string Ranges(GameObject[] things)
	{
		List<string> ranges = new List<string>();
		for (int i = 0; i < things.Length; i++)
		{
			if (On(things[i]))
			{
				int j = i;
				while (j + 1 < things.Length && On(things[j + 1]))
				{
					j++;
				}
				ranges.Add(i == j ? i.ToString() : i + "-" + j);
				i = j;
			}
		}
		return string.Join(",", ranges);
	}
}
