/*
 * Textures a three-part plate once at startup from the saved "PlayerPrefs" setting "PlateColor".
 * The object's own renderer is the top, its first child is the middle and its second child is the
 * bottom. Values 1 to 20 each choose a fixed scheme. Some schemes use one texture on all three
 * parts, and others put a different middle band between a matching top and bottom. Any other value
 * leaves the renderers' textures as they were. That includes a missing key, which "GetInt" reads
 * as 0. Nothing re-reads the setting later, so a change only shows the next time this component
 * starts.
 */
using UnityEngine;

public class CheckPlateColor : MonoBehaviour {

	/// <summary>
	/// Cached in Start. The middle and bottom renderers depend on child order: swapping the first
	/// two children swaps which band gets the middle texture.
	/// </summary>
	private Renderer plateTop;
	private Renderer plateMiddle;
	private Renderer plateBottom;
	/// <summary>
	/// Texture slots filled in the Inspector; a branch that uses an empty slot assigns a null main
	/// texture to that part.
	/// </summary>
	public Texture Col_Default;
	public Texture Col_Black2;
	public Texture Col_Blue3;
	public Texture Col_Blue4;
	public Texture Col_Gray1;
	public Texture Col_Blue6;
	public Texture Col_Blue7;
	public Texture Col_Gray5;
	public Texture Col_Green1;
	public Texture Col_Green2;
	public Texture Col_Green3;
	public Texture Col_Orange1;
	public Texture Col_Orange4;
	public Texture Col_Orange6;
	public Texture Col_Pink1;
	public Texture Col_Violet4;
	public Texture Col_Yellow1;
	public Texture Col_Yellow3;

	// Use this for initialization
	void Start () {
		// Reading ".material" below gives each renderer its own material instance, so these
		// texture changes touch only this plate and not other objects sharing the material.
		plateTop = transform.GetComponent<Renderer>();
		// GetChild throws if the object has fewer than two children, so the plate prefab must keep
		// the middle and bottom parts as its first two children.
		plateMiddle = transform.GetChild(0).GetComponent<Renderer>();
		plateBottom = transform.GetChild(1).GetComponent<Renderer>();
		
		// The saved value is looked up again for every comparison until one matches. For example,
		// value 9 reaches the ninth test and sets black top and bottom with a yellow middle.
		if(PlayerPrefs.GetInt ("PlateColor") == 1) {
			// Scheme 1 puts the default texture on all three parts.
			plateTop.material.mainTexture = Col_Default;
			plateMiddle.material.mainTexture = Col_Default;
			plateBottom.material.mainTexture = Col_Default;
		}else if(PlayerPrefs.GetInt ("PlateColor") == 2) {
			// Scheme 2 keeps a default top and bottom around a gray middle band.
			plateTop.material.mainTexture = Col_Default;
			plateMiddle.material.mainTexture = Col_Gray1;
			plateBottom.material.mainTexture = Col_Default;
		}else if(PlayerPrefs.GetInt ("PlateColor") == 3) {
			plateTop.material.mainTexture = Col_Blue3;
			plateMiddle.material.mainTexture = Col_Blue3;
			plateBottom.material.mainTexture = Col_Blue3;
		}else if(PlayerPrefs.GetInt ("PlateColor") == 4) {
			plateTop.material.mainTexture = Col_Gray5;
			plateMiddle.material.mainTexture = Col_Gray5;
			plateBottom.material.mainTexture = Col_Gray5;
		}else if(PlayerPrefs.GetInt ("PlateColor") == 5) {
			plateTop.material.mainTexture = Col_Default;
			plateMiddle.material.mainTexture = Col_Green1;
			plateBottom.material.mainTexture = Col_Default;
		}else if(PlayerPrefs.GetInt ("PlateColor") == 6) {
			plateTop.material.mainTexture = Col_Orange4;
			plateMiddle.material.mainTexture = Col_Orange4;
			plateBottom.material.mainTexture = Col_Orange4;
		}else if(PlayerPrefs.GetInt ("PlateColor") == 7) {
			plateTop.material.mainTexture = Col_Violet4;
			plateMiddle.material.mainTexture = Col_Violet4;
			plateBottom.material.mainTexture = Col_Violet4;
		}else if(PlayerPrefs.GetInt ("PlateColor") == 8) {
			plateTop.material.mainTexture = Col_Blue3;
			plateMiddle.material.mainTexture = Col_Orange6;
			plateBottom.material.mainTexture = Col_Blue3;
		}else if(PlayerPrefs.GetInt ("PlateColor") == 9) {
			// Scheme 9 is the first of several schemes that share Col_Black2 for top and bottom;
			// 11, 14, 19 and 20 reuse it.
			plateTop.material.mainTexture = Col_Black2;
			plateMiddle.material.mainTexture = Col_Yellow1;
			plateBottom.material.mainTexture = Col_Black2;
		}else if(PlayerPrefs.GetInt ("PlateColor") == 10) {
			plateTop.material.mainTexture = Col_Green3;
			plateMiddle.material.mainTexture = Col_Green3;
			plateBottom.material.mainTexture = Col_Green3;
		}else if(PlayerPrefs.GetInt ("PlateColor") == 11) {
			plateTop.material.mainTexture = Col_Black2;
			plateMiddle.material.mainTexture = Col_Orange1;
			plateBottom.material.mainTexture = Col_Black2;
		}else if(PlayerPrefs.GetInt ("PlateColor") == 12) {
			plateTop.material.mainTexture = Col_Default;
			plateMiddle.material.mainTexture = Col_Blue7;
			plateBottom.material.mainTexture = Col_Default;
		}else if(PlayerPrefs.GetInt ("PlateColor") == 13) {
			plateTop.material.mainTexture = Col_Orange6;
			plateMiddle.material.mainTexture = Col_Gray1;
			plateBottom.material.mainTexture = Col_Orange6;
		}else if(PlayerPrefs.GetInt ("PlateColor") == 14) {
			plateTop.material.mainTexture = Col_Black2;
			plateMiddle.material.mainTexture = Col_Black2;
			plateBottom.material.mainTexture = Col_Black2;
		}else if(PlayerPrefs.GetInt ("PlateColor") == 15) {
			plateTop.material.mainTexture = Col_Yellow3;
			plateMiddle.material.mainTexture = Col_Blue6;
			plateBottom.material.mainTexture = Col_Yellow3;
		}else if(PlayerPrefs.GetInt ("PlateColor") == 16) {
			plateTop.material.mainTexture = Col_Blue6;
			plateMiddle.material.mainTexture = Col_Blue6;
			plateBottom.material.mainTexture = Col_Blue6;
		}else if(PlayerPrefs.GetInt ("PlateColor") == 17) {
			plateTop.material.mainTexture = Col_Gray5;
			plateMiddle.material.mainTexture = Col_Yellow1;
			plateBottom.material.mainTexture = Col_Gray5;
		}else if(PlayerPrefs.GetInt ("PlateColor") == 18) {
			plateTop.material.mainTexture = Col_Gray5;
			plateMiddle.material.mainTexture = Col_Blue7;
			plateBottom.material.mainTexture = Col_Gray5;
		}else if(PlayerPrefs.GetInt ("PlateColor") == 19) {
			plateTop.material.mainTexture = Col_Black2;
			plateMiddle.material.mainTexture = Col_Pink1;
			plateBottom.material.mainTexture = Col_Black2;
		}else if(PlayerPrefs.GetInt ("PlateColor") == 20) {
			// Scheme 20 is the last value handled; anything above it falls through with no change.
			plateTop.material.mainTexture = Col_Black2;
			plateMiddle.material.mainTexture = Col_Orange6;
			plateBottom.material.mainTexture = Col_Black2;
		}
		
	}
}
