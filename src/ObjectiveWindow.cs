/*
 * Draws an objectives panel, plus a check mark on each of seven rows whose static collected flag
 * is set, but only while MainMenu.ShowObjectivesScreen is true. Update rebuilds every rect from
 * the static OWtopSize each frame, so changing that value moves the panel and all marks together.
 * Start sets it to 198. Drawing uses a 1920x1080 layout that is scaled to the real screen.
 */
using UnityEngine;

public class ObjectiveWindow : MonoBehaviour{
	
	public Texture2D WindowTexture, Check;
	Rect windowRect, BijiRect, KachuaRect, MisriRect, AlizaRect, EijiRect, MamaRect, LalanjiRect;
	
	public static int OWtopSize;
	public static bool isBijiCollected , isKachuaCollected, isMisriCollected, isAlizaCollected, isEijiCollected, 
	isMamaCollected, isLalanjiCollected;
	
	Vector3 firstVect3, secondVect3;
	
void Start () {
		firstVect3 = new Vector3(1F, 1f, 1F);
		// The scale is read once in Start, so a later resolution change is not reflected. For
		// example, 1280x720 gives 0.667 on both axes.
		secondVect3 = new Vector3(Screen.width / 1920f, Screen.height / 1080f, 1f);
					OWtopSize = 198;
}
	
// Update is called once per frame
	void Update () {
	windowRect = new Rect(180f,OWtopSize, 1360, 2252);
	// Rows are offset from the panel top. For example, with OWtopSize 198 the first check is drawn
	// at y 228.
	BijiRect = new Rect(175f,OWtopSize+30, 200,150);
	KachuaRect = new Rect(175f,OWtopSize+360, 200,150);
	MisriRect = new Rect(175f,OWtopSize+700, 200,150);
	AlizaRect = new Rect(175f,OWtopSize+1020, 200,150);
	EijiRect = new Rect(175f,OWtopSize+1370, 200,150);
	MamaRect = new Rect(175f,OWtopSize+1700, 200,150);
	LalanjiRect = new Rect(175f,OWtopSize+2030, 200,150);	
	}
	
	void OnGUI (){ 
		// Lower GUI depths draw on top, so the foreground window at -7 covers this one.
		GUI.depth = -6;
		GUI.matrix = Matrix4x4.TRS(firstVect3, Quaternion.identity, secondVect3);
		if(MainMenu.ShowObjectivesScreen){
			
					
	    GUI.DrawTexture(windowRect, WindowTexture);
	       if(isBijiCollected) 
				GUI.DrawTexture(BijiRect,Check);
				if(isKachuaCollected)
				GUI.DrawTexture(KachuaRect,Check);
				if(isMisriCollected)
				GUI.DrawTexture(MisriRect,Check);
				if(isAlizaCollected)
				GUI.DrawTexture(AlizaRect,Check);
				if(isEijiCollected)
				GUI.DrawTexture(EijiRect,Check);
				if(isMamaCollected)
				GUI.DrawTexture(MamaRect,Check);
				if(isLalanjiCollected)
				GUI.DrawTexture(LalanjiRect,Check);
			}
		}
}
