// Stands in for Unity's engine: its values, time, chance and saved settings.
using System.Collections.Generic;

namespace UnityEngine {

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public static Vector3 one { get { return new Vector3 (1f, 1f, 1f); } }

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 vector, float scale){
			return new Vector3 (vector.x * scale, vector.y * scale, vector.z * scale);
		}
	}

	public struct Quaternion {
		public static Quaternion identity { get { return new Quaternion (); } }
	}

	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public static class Random {
		static System.Random random = new System.Random ();

		//the top value is left out
		public static int Range(int min, int max){
			return random.Next (min, max);
		}
	}

	public static class Mathf {
		public static float Abs(float value){
			return System.Math.Abs (value);
		}
	}

	//kept in memory
	public static class PlayerPrefs {
		static Dictionary<string, int> saved_Int = new Dictionary<string, int> ();

		public static int GetInt(string key){
			int value;
			saved_Int.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt(string key, int value){
			saved_Int [key] = value;
		}

		/// <summary>
		/// Empty, unlike Unity, where Save writes the settings to disk; here nothing outlives the
		/// process.
		/// </summary>
		public static void Save(){
		}

		public static void DeleteAll(){
			saved_Int.Clear ();
		}
	}
}
