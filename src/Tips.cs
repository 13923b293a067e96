/*
 * Pages through a group of tips in a popup. Each TipsTypes group owns a consecutive run of tips_N
 * text keys, and GetTips steps one page forward, playing the open or change animation. After the
 * group's last page, the next call closes the popup.
 */
using UnityEngine;
using UnityEngine.UI;
	
public class Tips : MonoBehaviour
{		
	[Header("Popup Tips")]
	public Text tipslabel;
	public Text pages;
	public Animator tipsAnim;
	
	[Header("Tips Type")]
	public TipsTypes type;
		
	private int index;
	private int maxpages;
	private int originalindex;
	private bool isOpen;

	LanguageManager lang;
	public float tipsDelay = 0.5f;

	private int maxgroup1 = 5;
	private int maxgroup2 = 5;
	private int maxgroup3 = 5;
	private int maxgroup4 = 3;
	private int maxgroup5 = 5;
		
	void Start()
	{
		lang = new LanguageManager();
		GetIndex();
	}
		
	/// <summary>
	/// Group sizes 5, 5, 5, 3 and 5 give start offsets 0, 5, 10, 15 and 18. For example, group4
	/// starts at 15 with maxpages 18, so it shows tips_16 to tips_18, labelled 16/18 to 18/18.
	/// </summary>
	void GetIndex()
	{
		switch(type)
		{
			case TipsTypes.group1:
				index = 0;
				maxpages = maxgroup1 + index;
				break;
			case TipsTypes.group2:
				index = maxgroup1;
				maxpages = maxgroup2 + index;
				break;
			case TipsTypes.group3:
				index = maxgroup1 + maxgroup2;
				maxpages = maxgroup3 + index;
				break;
			case TipsTypes.group4:
				index = maxgroup1 + maxgroup2 + maxgroup3;
				maxpages = maxgroup4 + index;
				break;
			case TipsTypes.group5:
				index = maxgroup1 + maxgroup2 + maxgroup3 + maxgroup4;
				maxpages = maxgroup5 + index;
				break;
			default:
				index = 0;
				maxpages = maxgroup1 + index;
				break;
		}
		
		originalindex = index;
	}
		
	public void GetTips()
	{
		AudioSFX.instance.PlayFish();

		// index is raised before the text is shown, so the first call shows the start offset plus
		// one. A call after the last page closes the popup and resets index to the start.
		if(index >= maxpages)
		{
			tipsAnim.SetTrigger("close");
			FindObjectOfType<CurrentWindowManager>().SetTipBool(false);
			index = originalindex;
			isOpen = false;
			return;
		}else{

			index++;
			
			if(isOpen)
			{
				tipsAnim.SetTrigger("change");

			}else{
				tipsAnim.SetTrigger("open");

				FindObjectOfType<CurrentWindowManager>().SetTipBool(true);

				isOpen = true;
			}
				
		}
		Invoke("DelayText",tipsDelay); 
	}

	void DelayText()
	{
		tipslabel.text = lang.GetRow("tips_"+index)._TEXT;
		pages.text = index + "/" + maxpages;
	}
	public void Close()
	{
		FindObjectOfType<CurrentWindowManager>().SetTipBool(false);

		index = originalindex;
		isOpen = false;
		tipsAnim.SetTrigger("close");
	}

	void OnDisable()
	{
		Close();
	}
}
