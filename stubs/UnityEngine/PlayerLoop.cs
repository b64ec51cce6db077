// Stands in for Unity's engine: its frame loop. This is the stand-in's own, not Unity's API.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class PlayerLoop {
		public static List<GameObject> scene = new List<GameObject> ();

		//Awake on every component, then Start on every one
		public static void Load(){
			Call_On_Scene ("Awake", false);
			Call_On_Scene ("Start", false);
		}

		public static void Frame(float seconds){
			Time.deltaTime = seconds * Time.timeScale;
			Call_On_Scene ("Update", true);
		}

		public static void Clear(){
			scene.Clear ();
		}

		//works on a copy: the scripts' own methods create objects
		static void Call_On_Scene(string method_Name, bool active_Only){
			foreach (GameObject scene_Object in scene.ToArray ()) {
				if (active_Only && !scene_Object.activeSelf) {
					continue;
				}
				foreach (Component component in scene_Object.components.ToArray ()) {
					MethodInfo method = component.GetType ().GetMethod (method_Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					if (method != null) {
						method.Invoke (component, null);
					}
				}
			}
		}
	}
}
