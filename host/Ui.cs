// The start: small builders for the objects a scene is made of.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

static class Ui
{
	public static GameObject Obj(string name, Transform parent, params Type[] components)
	{
		// Every object gets a RectTransform; SetParent with false keeps local values, and a null
		// parent leaves the object at the scene root.
		GameObject go = new GameObject(name, typeof(RectTransform));
		if (parent != null) go.transform.SetParent(parent, false);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	public static GameObject Tagged(string name, string tag, Transform parent, params Type[] components)
	{
		GameObject go = Obj(name, parent);
		// The tag is set before the given components are added.
		go.tag = tag;
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	public static Text Label(string name, Transform parent, string text = "")
	{
		// The text defaults to empty, which Program's Print skips.
		Text label = Obj(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	public static InputField Field(string name, Transform parent)
	{
		return Obj(name, parent).AddComponent<InputField>();
	}

	public static Button Btn(string name, Transform parent, string label, UnityAction onClick)
	{
		// A button is an Image plus a Button; its "Text" child exists only when label is non-null.
		GameObject go = Obj(name, parent, typeof(Image));
		Button button = go.AddComponent<Button>();
		if (label != null) Label("Text", go.transform, label);
		// A null onClick leaves the button with no listener, for the caller to add one.
		if (onClick != null) button.onClick.AddListener(onClick);
		return button;
	}

	// Children in order: "Name:T" a Text, "Name:I" an Image, else a plain object.
	public static void Children(Transform parent, params string[] specs)
	{
		foreach (string spec in specs)
		{
			// The name is the part before the first colon; a spec with no ":T" or ":I" suffix,
			// such as "3", becomes a plain object.
			string name = spec.Split(':')[0];
			if (spec.EndsWith(":T")) Label(name, parent);
			else if (spec.EndsWith(":I")) Obj(name, parent, typeof(Image));
			else Obj(name, parent);
		}
	}

	public static GameObject Hidden(GameObject go)
	{
		// Returning the same object lets calls nest, as in Ui.Hidden(Ui.Obj(...)).transform.
		go.SetActive(false);
		return go;
	}
}
