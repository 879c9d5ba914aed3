// Stand-in for Unity's UI components (UnityEngine.UI), which are not rebuilt: only the members that
// the game's scripts and the host in example/ call.
using System;

namespace UnityEngine.UI {

	public class Button : Object {

		public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent {

			Action calls = delegate { };

			public void AddListener(Action call)
			{
				calls += call;
			}

			public void RemoveAllListeners()
			{
				calls = delegate { };
			}

			public void Invoke()
			{
				calls();
			}
		}
	}

	public class Image : Object {

		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class Text : Object {

		public string text = "";
	}

	public class RawImage : Object {

		public Texture texture;
	}
}
