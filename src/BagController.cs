using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BagController : MonoBehaviour {

	public Toggle bagToggle; //referencia do toggle component na sacola (hierarquia)
	public WindowBehavior bagWindow; //referencia do componente window behavior
	public CurrentWindowManager winManager; //referência do componente que gere a janelas atuais

	//Função chamada pelo Toggle
	public void ToggleBag()
	{
		if (bagToggle.isOn) 
		{
		}
		else
		{
			//Fecha a sacola		
			winManager.CloseCurrentWindow();
		}
	}


	public void OpenBag()
	{
		Debug.Log ("OpenBag");
		this.bagWindow.animator.Play("Open");
		this.bagToggle.isOn = true;
	}

	public void CloseBag()
	{
		Debug.Log ("CloseBag");
		bagToggle.GetComponent<ToggleAnimatorSupport>().activeTrigger = false;
		this.bagToggle.isOn = false;
	}
}
