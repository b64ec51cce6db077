// Stands in for Unity's engine: the scene's objects and components, as the game's scripts use them.
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Unlike Unity, which also clones a component's whole object and calls Awake on the copy's
		/// scripts, this stub accepts only a GameObject original, ignores rotation and calls no
		/// Awake.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object{
			GameObject source = (GameObject)(Object)original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			copy.transform.position = position;
			foreach (Component component in source.components) {
				if (component is Transform) {
					continue;
				}
				Component component_Copy = (Component)component.MemberwiseClone ();
				component_Copy.gameObject = copy;
				copy.components.Add (component_Copy);
			}
			return copy as T;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>(){
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class GameObject : Object {
		public string tag;
		public Transform transform;
		public bool activeSelf = true;
		internal List<Component> components = new List<Component> ();

		public GameObject(string name){
			this.name = name;
			transform = AddComponent<Transform> ();
			PlayerLoop.scene.Add (this);
		}

		public void SetActive(bool value){
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T>(){
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return default (T);
		}

		public static GameObject FindGameObjectWithTag(string tag){
			return PlayerLoop.scene.Find (scene_Object => scene_Object.activeSelf && scene_Object.tag == tag);
		}
	}
}
