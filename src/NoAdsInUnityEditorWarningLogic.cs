/*
 * Tints this object's GUIText red at start when displayWarningText is set; nothing else happens.
 */
using UnityEngine;

public class NoAdsInUnityEditorWarningLogic : MonoBehaviour 
{
	public bool displayWarningText;
	
	void Awake()
	{
	}
	
	void Start () 
	{
		if(displayWarningText)
			gameObject.GetComponent<GUIText>().color = Color.red;
		
	}
	
	
	void Update () 
	{
	
	}
}
