// Stand-in for the game engine's Instantiate: copies a GameObject with its whole hierarchy and
// components; references into the original hierarchy are pointed into the copy.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Cloner
	{
		internal static Object Clone(Object original, Tuple<Vector3, Quaternion> place)
		{
			GameObject source = original as GameObject;
			Component sourceComponent = original as Component;
			if (source == null && sourceComponent != null)
			{
				source = sourceComponent.gameObject;
			}
			if (source == null)
			{
				// Only a GameObject or a Component can be copied in this stub. Unity's Instantiate
				// can also copy other objects, such as a Material.
				throw new ArgumentException("Instantiate: only objects of the scene or assets can be copied");
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<Component> pairs = new List<Component>();
			GameObject copy = CopyTree(source, null, map, pairs);
			copy.name = source.name + "(Clone)";
			if (place != null)
			{
				copy.transform.position = place.Item1;
				copy.transform.rotation = place.Item2;
			}
			foreach (Component c in pairs)
			{
				CopyFields(c, (Component)map[c], map);
			}
			return sourceComponent != null ? map[sourceComponent] : copy;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map, List<Component> pairs)
		{
			GameObject go = new GameObject(source.name);
			go.tag = source.tag;
			go.layer = source.layer;
			go.SetActive(source.activeSelf);
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			if (parent != null)
			{
				go.transform.parentT = parent;
				parent.children.Add(go.transform);
			}
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed)
				{
					continue;
				}
				map[c] = go.AddComponent(c.GetType());
				pairs.Add(c);
			}
			foreach (Transform child in source.transform.children)
			{
				CopyTree(child.gameObject, go.transform, map, pairs);
			}
			return go;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NotClonedAttribute), false))
					{
						continue;
					}
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
			}
			to.OnCloned();
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			Object mapped;
			if (o != null && map.TryGetValue(o, out mapped))
			{
				return mapped;
			}
			Array array = value as Array;
			if (array != null && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
				{
					copy.SetValue(Remap(copy.GetValue(i), map), i);
				}
				return copy;
			}
			// Arrays of other types, and lists, come back as the same reference, so the copy
			// shares them with the original. Unity gives the copy its own serialized arrays and
			// lists.
			return value;
		}
	}
}
