// Stand-in for the Easy Font text renderer: holds the text and its colours, draws nothing.
using UnityEngine;

public class EasyFontTextMesh : MonoBehaviour {
	public string Text;
	public Color FontColorTop, FontColorBottom;
}
