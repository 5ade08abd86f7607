/*
 * On click, opens the url unless a Chartboost impression is showing.
 */
using UnityEngine;

public class WebsiteLinkButton : MonoBehaviour
{
	public string url;
	
	private void OnClick()
    {
        if(!ChartboostSDK.Chartboost.isImpressionVisible()){
			Application.OpenURL(url);
		}
    }
}
