using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The commands a player of the example gives, one a line:
///   tap handler [argument]   taps the button of the top panel that calls that handler
///   drag tool pixels         rubs a tool of the top panel over the pet, frame by frame
///   wait seconds             runs that much game time, frame by frame
///   show                     prints the open panels, bottom to top, as a player sees them
/// </summary>
public static class Commands
{
	const float FrameTime = 0.02f;

	const float DragStep = 20;

	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		if (words[0] == "tap" && words.Length >= 2)
		{
			Tap(words[1], words.Length > 2 ? string.Join(" ", words.Skip(2)) : null);
		}
		else if (words[0] == "drag" && words.Length == 3)
		{
			Drag(words[1], float.Parse(words[2], CultureInfo.InvariantCulture));
		}
		else if (words[0] == "wait" && words.Length == 2)
		{
			Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
		}
		else if (words[0] == "show")
		{
			Console.Write(Show());
		}
		else
		{
			Console.WriteLine("commands: tap <handler> [argument] | drag <tool> <pixels> | wait <seconds> | show");
		}
	}

	static void Tap(string handler, string argument)
	{
		TapTarget target = ActiveObjects(TopPanel()).Select(o => o.GetComponent<TapTarget>())
			.FirstOrDefault(t => t != null && t.handler == handler && (t.argument == argument || (t.argument == null && t.gameObject.name == argument)));
		if (target == null)
		{
			Console.WriteLine(("No button of " + TopPanel().name + " calls " + handler + " " + argument).TrimEnd());
		}
		else if (target.GetComponent<UIButton>() != null && !target.GetComponent<UIButton>().isEnabled)
		{
			Console.WriteLine(target.name + " is disabled");
		}
		else if (target.GetComponent<Collider>() != null && !target.GetComponent<Collider>().enabled)
		{
			Console.WriteLine(target.name + " can't be tapped now");
		}
		else
		{
			MethodInfo method = target.receiver.GetType().GetMethod(handler);
			Type parameter = method.GetParameters().Select(p => p.ParameterType).FirstOrDefault();
			method.Invoke(target.receiver, BindingFlags.DoNotWrapExceptions, null, parameter == null ? null : new object[] { parameter == typeof(GameObject) ? target.gameObject : target.argument }, null);
			Engine.Frame(0);
		}
	}

	/// <summary>
	/// Sends the tool NGUI's drag events, DragStep pixels a frame, until the pixels are used or the
	/// tool goes away.
	/// </summary>
	static void Drag(string toolName, float pixels)
	{
		GameObject tool = ActiveObjects(TopPanel()).FirstOrDefault(o => o.name == toolName);
		if (tool == null)
		{
			Console.WriteLine("No " + toolName + " on " + TopPanel().name);
			return;
		}
		for (float moved = 0; moved < pixels && tool.activeInHierarchy; moved += DragStep)
		{
			foreach (MonoBehaviour script in tool.GetComponents<MonoBehaviour>())
			{
				script.GetType().GetMethod("OnDrag", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
					?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, new object[] { new Vector2(Math.Min(DragStep, pixels - moved), 0) }, null);
			}
			Engine.Frame(FrameTime);
		}
	}

	static void Wait(float seconds)
	{
		for (int frame = (int)Math.Round(seconds / FrameTime); frame > 0; frame--)
		{
			Engine.Frame(FrameTime);
		}
	}

	/// <summary>
	/// Each open panel, bottom to top, and under it each active object with what a player sees of
	/// it, and the button's handler where a tap reaches it.
	/// </summary>
	public static string Show()
	{
		string screen = "";
		foreach (GameObject panel in GameNavigationController.Instance.panels.Where(p => p != null))
		{
			screen += Describe(panel, "");
		}
		if (EmitShineParticles.Instance.GetComponent<ParticleEmitter>().emit)
		{
			screen += "(the shine sparkles over the screen)\n";
		}
		return screen;
	}

	static string Describe(GameObject gameObject, string indent)
	{
		string line = indent + gameObject.name;
		Transform transform = gameObject.transform;
		if (!IsZero(transform.localPosition))
		{
			line += " at " + transform.localPosition;
		}
		if (!IsZero(transform.localEulerAngles))
		{
			line += " turned " + transform.localEulerAngles;
		}
		if (!IsZero(new Vector3(transform.localScale.x - 1, transform.localScale.y - 1, transform.localScale.z - 1)))
		{
			line += " scaled " + transform.localScale;
		}
		foreach (Component component in gameObject.GetComponents<Component>())
		{
			line += Sight(component);
		}
		string text = line + "\n";
		foreach (Transform child in transform)
		{
			if (child.gameObject.activeSelf)
			{
				text += Describe(child.gameObject, indent + "  ");
			}
		}
		return text;
	}

	static string Sight(Component component)
	{
		if (component is UITexture picture)
		{
			return " [" + (picture.mainTexture != null ? picture.mainTexture.name : "no picture") + "]";
		}
		if (component is UILabel label)
		{
			return " \"" + label.text + "\"";
		}
		if (component is UIProgressBar bar)
		{
			return " bar " + bar.value.ToString("0.00", CultureInfo.InvariantCulture);
		}
		if (component is UIButton button && !button.isEnabled)
		{
			return " (disabled)";
		}
		if (component is Collider collider && !collider.enabled)
		{
			return " (out of reach)";
		}
		if (component is TweenAlpha fade && fade.value < 1)
		{
			return " alpha " + fade.value.ToString("0.00", CultureInfo.InvariantCulture);
		}
		if (component is TapTarget target)
		{
			string argument = target.argument ?? (target.receiver.GetType().GetMethod(target.handler).GetParameters().Length > 0 ? target.name : "");
			return (" <tap " + target.handler + " " + argument).TrimEnd() + ">";
		}
		return "";
	}

	static bool IsZero(Vector3 vector)
	{
		return Math.Abs(vector.x) < 0.05f && Math.Abs(vector.y) < 0.05f && Math.Abs(vector.z) < 0.05f;
	}

	static GameObject TopPanel()
	{
		List<GameObject> panels = GameNavigationController.Instance.panels;
		return panels[panels.Count - 1];
	}

	static IEnumerable<GameObject> ActiveObjects(GameObject gameObject)
	{
		if (!gameObject.activeSelf)
		{
			return Enumerable.Empty<GameObject>();
		}
		return new[] { gameObject }.Concat(gameObject.transform.Cast<Transform>().SelectMany(child => ActiveObjects(child.gameObject)));
	}
}
