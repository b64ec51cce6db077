// Stands in for Unity's engine: camera, sound, art and UI. They hold values; nothing is drawn or heard.
namespace UnityEngine {

	public class Camera : Behaviour {
		public float aspect;

		public static Camera main { get { return GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera> (); } }
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying;

		public void Play(){
			isPlaying = true;
		}

		public void Stop(){
			isPlaying = false;
		}
	}

	public class AudioClip : Object {
	}

	public class Sprite : Object {
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public int sortingOrder;
	}

	public class Animator : Behaviour {
	}

	public class Canvas : Behaviour {
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text;
	}

	public class Image : Behaviour {
		public Sprite sprite;
	}

	public class Slider : Behaviour {
		public float value;
		public float maxValue;
	}
}

namespace UnityEngine.Audio {

	public class AudioMixerSnapshot : Object {
		//the snapshot in force, for a run to read
		public static AudioMixerSnapshot snapshot_In_Force;

		public void TransitionTo(float timeToReach){
			snapshot_In_Force = this;
		}
	}
}

//GameController names it; nothing in it is used
namespace UnityEngine.SceneManagement {
}
