using UnityEngine;

public class MapManager {
	public const string CurMapIndex = "M.curMapIndex";
	public const int mapCount = 3;

	// 1-based: map i loads the scene "map"+i.
	public int curMapIndex;
	private MapR[] maps = new MapR[mapCount];

	public MapManager(){
		for(int i = 0; i < mapCount; i++){
			maps[i] = new MapR(3);
		}
		curMapIndex = PreviewLabs.PlayerPrefs.GetInt(CurMapIndex, 1);
	}
	public int GetCurMapIndex(){
		return curMapIndex;
	}
	public void setCurMapIndex(int index){
		curMapIndex = index;
		PreviewLabs.PlayerPrefs.SetInt(CurMapIndex, index);
		PreviewLabs.PlayerPrefs.Flush();
	}
	// 0-based.
	public MapR GetMapByIndex(int i){
		return maps[i];
	}

	// Shows the current map's geometry "Map"+index under the scene's "MAP" root, if any, and hides
	// the others.
	public void CreateMap(){
		GameObject root = GameObject.FindGameObjectWithTag("MAP");
		if(root){
			for(int i = 1; i <= mapCount; i++){
				Transform t = root.transform.FindChild("Map" + i);
				if(t){
					t.gameObject.SetActive(i == curMapIndex);
				}
			}
		}
	}
}
