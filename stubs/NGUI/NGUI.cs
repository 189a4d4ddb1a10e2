// Stand-in for NGUI, the game's UI library. Widgets hold what the screen shows, and each change a
// player would see prints one line on standard output, `<object>: <what>`, only when it changes.
// A tween reaches its end value at once.
using System;
using System.Globalization;
using UnityEngine;

public class UIWidget : MonoBehaviour {
	Color widgetColor = new Color(1f, 1f, 1f, 1f);

	internal static void Show(GameObject go, string what) => Console.WriteLine(go.name + ": " + what);
	internal static string Number(float f) => f.ToString(CultureInfo.InvariantCulture);

	public Color color {
		get => widgetColor;
		set {
			if (value != widgetColor) Show(gameObject, "color " + value);
			widgetColor = value;
		}
	}

	public float alpha {
		get => widgetColor.a;
		set {
			if (value != widgetColor.a) Show(gameObject, "alpha " + Number(value));
			widgetColor.a = value;
		}
	}
}

public class UILabel : UIWidget {
	string labelText = "";

	public string text {
		get => labelText;
		set {
			if (value != labelText) Show(gameObject, "text \"" + value + "\"");
			labelText = value;
		}
	}
}

public class UISprite : UIWidget {
	string sprite;

	public string spriteName {
		get => sprite;
		set {
			if (value != sprite) Show(gameObject, "sprite " + value);
			sprite = value;
		}
	}
}

public class UITexture : UIWidget {
	Texture2D texture;

	public Material material { get; set; }

	public Texture2D mainTexture {
		get => texture;
		set {
			Show(gameObject, $"texture {value.name} {value.width}x{value.height}");
			texture = value;
		}
	}
}

public class UITweener : MonoBehaviour {
	public AnimationCurve animationCurve;

	internal static T On<T>(GameObject go) where T : UITweener, new() => go.GetComponent<T>() ?? go.AddComponent<T>();
}

// On an object with a widget the widget's alpha changes; a panel keeps its alpha here.
public class TweenAlpha : UITweener {
	public float value = 1f;

	public static TweenAlpha Begin(GameObject go, float duration, float alpha) {
		var tween = On<TweenAlpha>(go);
		var widget = go.GetComponent<UIWidget>();
		if (widget != null) widget.alpha = alpha;
		else if (tween.value != alpha) UIWidget.Show(go, "alpha " + UIWidget.Number(alpha));
		tween.value = alpha;
		return tween;
	}
}

public class TweenPosition : UITweener {
	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos) {
		if (go.transform.localPosition != pos) UIWidget.Show(go, "position " + pos);
		go.transform.localPosition = pos;
		return On<TweenPosition>(go);
	}
}

public class TweenScale : UITweener {
	public static TweenScale Begin(GameObject go, float duration, Vector3 scale) {
		if (go.transform.localScale != scale) UIWidget.Show(go, "scale " + scale);
		go.transform.localScale = scale;
		return On<TweenScale>(go);
	}
}

public class TweenColor : UITweener {
	public static TweenColor Begin(GameObject go, float duration, Color color) {
		go.GetComponent<UIWidget>().color = color;
		return On<TweenColor>(go);
	}
}
