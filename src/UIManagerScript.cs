/*
 * Loads scenes by name and drives UI animators through bool parameters. Opening settings hides
 * both buttons and shows the dialog, and closing reverses this. Each toggle flips a panel together
 * with its icon. Every Animator field used by a method has to be assigned before that method runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIManagerScript : MonoBehaviour {
	
  public Animator startButton;
  public Animator settingsButton;
  public Animator dialog;
  public Animator contentPanel;
  public Animator gearImage;
  public Animator contentPanel_2;
  public Animator gear;
  


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

		public void Goto_MR_Scene()
		{
				Application.LoadLevel ("MR_Scene");
		}

		public void Goto_MenuScene()
		{
			Application.LoadLevel ("MenuScene");
		}


public void OpenSettings()
{
		startButton.SetBool("isHidden", true);		
		settingsButton.SetBool("isHidden", true);	
		// The dialog animator is re-enabled before the parameter is set, so the dialog animates
		// even if it was disabled.
		dialog.enabled = true;
		dialog.SetBool("isHidden",false);
}

public void CloseSettings()
{
		startButton.SetBool("isHidden", false);
		settingsButton.SetBool("isHidden", false);
		dialog.enabled = true;
		dialog.SetBool("isHidden",true);
}

public void ToggleMenu(){
		// The panel's current value alone decides the new state, and the gear image gets the same
		// value, so both flip together.
		var openMenu = contentPanel.GetBool("isHidden");
		contentPanel.enabled = true;
		contentPanel.SetBool("isHidden",!openMenu);
		gearImage.enabled = true;
		gearImage.SetBool("isHidden",!openMenu);

}


public void openConetntPanel_2(){
		var openMenu = contentPanel_2.GetBool("mr_para");
		contentPanel_2.enabled = true;
		contentPanel_2.SetBool("mr_para",!openMenu);
		gear.enabled = true;
		gear.SetBool("mr_para",!openMenu);
		
}


}
