/*
 * Loads the scene picked in the inspector once the inherited click animation finishes.
 */
using UnityEngine;

public class btn_loadScene : btn_click_effect {

	public enum SCENE{HOME,SELECT,GAME1,GAME2,GAME3};
	
	public SCENE scene;
	
	/// <summary>
	/// Start overwrites this from the enum, so "home" applies only if a click finishes before Start
	/// runs.
	/// </summary>
	string strScene = "home";
	
	
	void Start(){
		switch(scene)
		{
			case SCENE.HOME:
				strScene = "home";
				break;
			case SCENE.SELECT:
				strScene = "select";
				break;
			case SCENE.GAME1:
				strScene = "game1";
				break;
			case SCENE.GAME2:
				strScene = "game2";
				break;
			case SCENE.GAME3:
				strScene = "game3";
				break;
		}
	}
	
	public override void OnClicked ()
	{
		Application.LoadLevel(strScene);
	}
}
