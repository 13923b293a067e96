/*
 * Stores this button's configured name through SaveLoadLordaria.SetBtnClick when the click handler
 * runs.
 */
using UnityEngine;
using UnityEngine.UI;


public class AnalizeBtnClick : MonoBehaviour
{

	public BtnClickName buttonname;

	public void ButtonClicked()
	{
		SaveLoadLordaria.SetBtnClick(buttonname.ToString());
	}
}
