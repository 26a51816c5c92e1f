/*
 * Greys out and locks the primary-weapon upgrade buttons up to the saved PrimaryId and marks each
 * one as equipped. Start and Update run the same loop, so the locked look is applied at start and
 * again on every frame. For each index from 0 through PrimaryId, it turns off the button's
 * image-button, collider and message components, swaps in the dead sprite, halves the alpha of two
 * labels, and sets the name label from PanelManager's m_PrimaryWeapon list.
 */
using UnityEngine;

public class DisableMePrimary : MonoBehaviour {
	/// <summary>
	/// These arrays are parallel: one index refers to the same upgrade slot in each, so each needs
	/// at least PrimaryId + 1 entries.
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
		Debug.Log(PlayerPrefs.GetInt("PrimaryId"));
		// Inclusive bound: a saved id of 2 locks slots 0, 1 and 2. The id is read from PlayerPrefs
		// again on each loop test.
		for( int TempCount = 0; 
			TempCount <= PlayerPrefs.GetInt("PrimaryId"); 
			TempCount++ ){
				Debug.Log (TempCount);
				_Test[ TempCount ].GetComponent<UIImageButton>().enabled = false;
				_Test[ TempCount ].GetComponent<BoxCollider>().enabled = false;
				_Test[ TempCount ].GetComponent<UIButtonMessage>().enabled = false;
				_Test2[ TempCount ].spriteName = "upgrade_button_dead";
				// Keeps the label's RGB and sets only its alpha to 0.5.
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
				_Test1[ TempCount ].text = _PanelManager.m_PrimaryWeapon[TempCount] + "sp [EQUIPPED]";
		}
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log(PlayerPrefs.GetInt("PrimaryId"));
		// Repeats the Start loop every frame, so slots stay locked even if another component
		// re-enables them.
		for( int TempCount = 0; 
			TempCount <= PlayerPrefs.GetInt("PrimaryId"); 
			TempCount++ ){
				Debug.Log (TempCount);
				_Test[ TempCount ].GetComponent<UIImageButton>().enabled = false;
				_Test[ TempCount ].GetComponent<BoxCollider>().enabled = false;
				_Test[ TempCount ].GetComponent<UIButtonMessage>().enabled = false;
				_Test2[ TempCount ].spriteName = "upgrade_button_dead";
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
				_Test1[ TempCount ].text = _PanelManager.m_PrimaryWeapon[TempCount] + "sp [EQUIPPED]";
		}
	}
}
