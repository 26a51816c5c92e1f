/*
 * Greys out and locks the shield upgrade buttons from slot 0 through the saved ShieldId and labels
 * them as equipped. Start applies the loop once and Update applies it again every frame, so the
 * slots cannot become clickable while this component runs. For each slot it turns off the
 * image-button, collider and message components, sets the dead sprite, halves the alpha of two
 * labels, and writes the name from PanelManager's m_ShieldWeapon list.
 */
using UnityEngine;

public class DisableMeShield : MonoBehaviour {
	/// <summary>
	/// Parallel per-slot arrays; each needs at least ShieldId + 1 entries.
	/// </summary>
	public GameObject[] _Test;
	public UILabel[] _Test1;
	public UISprite[] _Test2;
	public UILabel[] _Test3;
	public UILabel[] _Test4;
	PanelManager _PanelManager;
	// Use this for initialization
	void Start () {
		_PanelManager = GameObject.Find("MainMenu").GetComponent<PanelManager>();
		Debug.Log(PlayerPrefs.GetInt("ShieldId"));
		// Inclusive bound, so a ShieldId of 1 locks slots 0 and 1.
		for( int TempCount = 0; 
			TempCount <= PlayerPrefs.GetInt("ShieldId"); 
			TempCount++ ){
				Debug.Log (TempCount);
				_Test[ TempCount ].GetComponent<UIImageButton>().enabled = false;
				_Test[ TempCount ].GetComponent<BoxCollider>().enabled = false;
				_Test[ TempCount ].GetComponent<UIButtonMessage>().enabled = false;
				_Test2[ TempCount ].spriteName = "upgrade_button_dead";
				// Rebuilds the colour with the same RGB and alpha fixed at 0.5.
				_Test3[ TempCount ].color = new Color(_Test3[ TempCount ].color.r, 
					_Test3[ TempCount ].color.g, 
					_Test3[ TempCount ].color.b, 
					0.5f);
				_Test4[ TempCount ].color = new Color(_Test4[ TempCount ].color.r, 
					_Test4[ TempCount ].color.g, 
					_Test4[ TempCount ].color.b, 
					0.5f);
				Debug.Log(_PanelManager.m_PrimaryWeapon[TempCount]);
				Debug.Log(_Test3[ TempCount ].color.a);
				Debug.Log(_Test4[ TempCount ].color.a);
				Debug.Log(_PanelManager.m_ShieldWeapon[TempCount]);
				_Test1[ TempCount ].text = _PanelManager.m_ShieldWeapon[TempCount] + "sp [EQUIPPED]";
		}
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log(PlayerPrefs.GetInt("ShieldId"));
		// Same locking pass as Start, run on every frame.
		for( int TempCount = 0; 
			TempCount <= PlayerPrefs.GetInt("ShieldId"); 
			TempCount++ ){
				Debug.Log (TempCount);
				_Test[ TempCount ].GetComponent<UIImageButton>().enabled = false;
				_Test[ TempCount ].GetComponent<BoxCollider>().enabled = false;
				_Test[ TempCount ].GetComponent<UIButtonMessage>().enabled = false;
				_Test2[ TempCount ].spriteName = "upgrade_button_dead";
				Debug.Log(_PanelManager.m_ShieldWeapon[TempCount]);
				_Test3[ TempCount ].color = new Color(_Test3[ TempCount ].color.r, 
					_Test3[ TempCount ].color.g, 
					_Test3[ TempCount ].color.b, 
					0.5f);
				_Test4[ TempCount ].color = new Color(_Test4[ TempCount ].color.r, 
					_Test4[ TempCount ].color.g, 
					_Test4[ TempCount ].color.b, 
					0.5f);
				Debug.Log(_PanelManager.m_PrimaryWeapon[TempCount]);
				Debug.Log(_Test3[ TempCount ].color.a);
				Debug.Log(_Test4[ TempCount ].color.a);
				_Test1[ TempCount ].text = _PanelManager.m_ShieldWeapon[TempCount] + "sp [EQUIPPED]";
		}
	}
}
