/*
 * Moves one enemy unit toward a target point and signals it on screen. Start picks the point
 * inside RegionToTarget (the mothership gets a fixed point and a Spawn coroutine), attaches an
 * EnemyHud, caches edge indicators by tag and reads per-type stats from the shared
 * EnemyProperties. FixedUpdate eases toward the point, LateUpdate picks a new one every 400
 * frames, and Update lights the Player's edge indicators and alerts while the unit is off camera.
 * When ApplyDamageEnemy drops health to zero, DelayedDetonate adds the star points to the score
 * and broadcasts Detonate, which reports to the parent and destroys the unit.
 */
using System.Collections;
using UnityEngine;

public class EnemyFormation : MonoBehaviour
{
	/// <summary>
	/// Inspector value is replaced in Start by the health EnemyProperties holds after
	/// SettingProperties.
	/// </summary>
	public float m_EnemyHealth = 100.0f;
	private float m_DetonationDelay = 0;
	private Transform explosion;
	private Rigidbody m_DeadReplacement;
	/// <summary>
	/// Rate for the rotation lerp in FixedUpdate; at 0.01 the factor Time.time*0.01 reaches 1 after
	/// 100 seconds of game time.
	/// </summary>
	private float m_SpeedOfRotation = 0.01f;
	private GameObject m_Target;
	/// <summary>
	/// Point the unit eases toward; chosen in Start and replaced every 400 frames by LateUpdate for
	/// non-mothership units.
	/// </summary>
	private Vector3 m_RandomTargetPos;
	public float LerpToTransform = 0.5f;

	private Camera m_camera;
	private RegionToTarget m_RegionToTarget;
	/// <summary>
	/// Copy of Player.GetAlert() taken each Update; NoInstantiateMode and InstantiateMode act only
	/// while it is true.
	/// </summary>
	private bool m_Hit;
	private int m_Counter;
	public Texture2D m_LockingTexture;
	public Texture2D m_LockedTexture;
	/// <summary>
	/// Cleared every FixedUpdate and mirrored into the HUD by OnGUI, so it stays true only if
	/// something sets it again after each physics step.
	/// </summary>
	public bool m_Locked = false;
	private Vector3 viewPos;
	public int ScoreFactor = 10;
	public int m_EnemyStarPoints = 0 ;

	
	public string m_NameOfenemy = "help";

	/// <summary>
	/// Per-edge counts of existing indicator objects; only INSTANTIATE mode fills them, so in
	/// NOINSTANTIATE mode they stay zero and the == 0 checks pass.
	/// </summary>
	private int m_CountLeft ;
	private int m_CountRight;
	private int m_CountTop;
	private int m_CountBottom;
	private GameObject m_Go;

	private float m_WaitingTimeForNewTarget = 250f;


	public GameObject m_LeftIndicator;
	public GameObject m_RightIndicator;
	public GameObject m_Top;
	public GameObject m_Bottom;


	public GameObject m_LeftAlert;
	public GameObject m_RightAlert;
	public GameObject m_TopAlert;
	public GameObject m_BottomAlert;

	
	public GameObject m_LeftIndicatorAtCenter;
	public GameObject m_RightIndicatorAtCenter;
	public GameObject m_TopAtCenter;
	public GameObject m_BottomAtCenter;

	private GameObject m_DamageIndicator;
	private SoundManager m_SoundManager;
	private EnemyProperties m_EnemyProperties ;
	public Player m_Player;

	/// <summary>
	/// Static, so every instance shares it; Spawn waits this many seconds and lowers it only while
	/// above 5.
	/// </summary>
	public static int _delay = 5;


	/// <summary>
	/// My Enumns;
	/// </summary>
	private enum INDICATORMODE { INSTANTIATE,NOINSTANTIATE,NONE };
	private INDICATORMODE m_IndicatorMode;


	// Use this for initialization
	void Start ()
	{
		LerpToTransform = EnemyManager.m_LerpToTransform;

		m_Target = GameObject.Find("target");
		m_RegionToTarget = GameObject.Find("Region").GetComponent(typeof(RegionToTarget)) as RegionToTarget; 
		if(m_NameOfenemy != Strings.ENEMY_NAME_MOTHERSHIP)
		{
			// x and y come from two separate RandomTargetRangeRegion calls, while z keeps the
			// depth of the object named "target".
			m_RandomTargetPos = new Vector3(m_RegionToTarget.RandomTargetRangeRegion().x ,m_RegionToTarget.RandomTargetRangeRegion().y,m_Target.transform.position.z) ;
		}else{
			m_RandomTargetPos = new Vector3(0f ,0f,15f) ;
			StartCoroutine(Spawn());

		}

		m_camera = GameObject.FindGameObjectWithTag("MainCamera").camera;
		m_Player = GameObject.FindGameObjectWithTag("Turret").GetComponentInChildren(typeof(Player)) as Player;
		
		m_Go = Instantiate(Resources.Load("EnemyHud/EnemyHud"),transform.position,Quaternion.Euler(270,0,0)) as GameObject;
		m_Go.transform.parent = transform;
		m_IndicatorMode = INDICATORMODE.NOINSTANTIATE;
		SetIndicatorMode(m_IndicatorMode);
		m_EnemyProperties = GameObject.FindGameObjectWithTag("EnemyProperties").GetComponentInChildren(typeof(EnemyProperties)) as EnemyProperties;

		// Index per type: fighter 0, bomber 1, heavy bomber 2, shield breakers 3, battleship 4,
		// mothership 5; a name matching none leaves EnemyProperties as it was, and the getters
		// below return whatever it last selected.
		if(m_NameOfenemy == Strings.ENEMY_NAME_FIGHTER)
		{
			SettingProperties(0);
			gameObject.renderer.material.SetColor("_Color",Color.yellow);
		}else if(m_NameOfenemy == Strings.ENEMY_NAME_BOMBER){
			SettingProperties(1);
			gameObject.renderer.material.SetColor("_Color",Color.red);
		}else if(m_NameOfenemy == Strings.ENEMY_NAME_HEAVYBOMBER){
			SettingProperties(2);
		}else if(m_NameOfenemy == Strings.ENEMY_NAME_BATTLESHIP){
			SettingProperties(4);
		}else if(m_NameOfenemy == Strings.ENEMY_NAME_MOTHERSHIP){
			SettingProperties(5);
		}else if(m_NameOfenemy == Strings.ENEMY_NAME_SHIELDBREAKERS){
			SettingProperties(3);
		}
		m_EnemyHealth = m_EnemyProperties.GetHealth();
		m_EnemyStarPoints = m_EnemyProperties.GetStarPoints() ;
		m_SoundManager = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<SoundManager>();

		// Sets EnemyManager's static delay, not this class's _delay: level 1 gives 4, levels 2 and
		// 3 give 3, levels 4 and 5 give 2; other levels leave it unchanged.
		if(GUIManager.GetLevel()==Strings.LEVEL_1)
		{
		EnemyManager._delay =4;
		}else if(GUIManager.GetLevel()==Strings.LEVEL_2){
		EnemyManager._delay =3;
		}else if(GUIManager.GetLevel()==Strings.LEVEL_3){
		EnemyManager._delay =3;
		}else if(GUIManager.GetLevel()==Strings.LEVEL_4){
		EnemyManager._delay =2;
		}else if(GUIManager.GetLevel()==Strings.LEVEL_5){
		EnemyManager._delay =2;
		}
	}
	/// <summary>
	/// Selects row a_Index on EnemyProperties for health, damage and star points, then caches the
	/// star points.
	/// </summary>
	public void SettingProperties(int a_Index)
	{
		m_EnemyProperties.SetHealth(a_Index);
		m_EnemyProperties.SetDamage(a_Index);
		m_EnemyProperties.SetStarPoints(a_Index);
		m_EnemyStarPoints = m_EnemyProperties.GetStarPoints() ;
	}
	public string GetName()
	{
		return m_NameOfenemy ;
	}

	/// <summary>
	/// INSTANTIATE counts existing indicator objects per edge tag so InstantiateMode creates them
	/// only when none exist; NOINSTANTIATE caches the first object with each tag into the public
	/// fields, null where none has it.
	/// </summary>
	private void SetIndicatorMode(INDICATORMODE a_IndicatorMode)
	{
		switch(a_IndicatorMode)
		{
		case INDICATORMODE.INSTANTIATE :
			m_CountLeft = GameObject.FindGameObjectsWithTag("LeftVertical").Length ;
			m_CountRight = GameObject.FindGameObjectsWithTag("RghtVertical").Length ;
			m_CountTop = GameObject.FindGameObjectsWithTag("TopHorizontal").Length ;
			m_CountBottom = GameObject.FindGameObjectsWithTag("BottomHorizontal").Length ;
			Debug.Log("m_CountLeft"+m_CountLeft+"m_CountRight"+m_CountRight+"m_CountTop"+m_CountTop+"m_CountBottom"+m_CountBottom);
			Debug.Log("Inside INDICATORMODE.NOINSTANTIATE");
			break;
		case INDICATORMODE.NOINSTANTIATE :
			m_LeftIndicator = GameObject.FindGameObjectWithTag("LeftVertical");
			m_RightIndicator = GameObject.FindGameObjectWithTag("RghtVertical");
			m_Top = GameObject.FindGameObjectWithTag("TopHorizontal");
			m_Bottom = GameObject.FindGameObjectWithTag("BottomHorizontal");
			m_LeftAlert = GameObject.FindGameObjectWithTag("LeftAlert");
			m_RightAlert = GameObject.FindGameObjectWithTag("RightAlert");
			m_TopAlert = GameObject.FindGameObjectWithTag("TopAlert");
			m_BottomAlert = GameObject.FindGameObjectWithTag("BottomAlert");
			break;
		case INDICATORMODE.NONE :
		
			break;
		}	
	}

	/// <summary>
	/// Hits are ignored once health is at or below zero, so detonation is scheduled once. Example:
	/// 100 health and 60 damage leaves 40; another 60 leaves -20, starts the emitter and schedules
	/// DelayedDetonate.
	/// </summary>
	private void ApplyDamageEnemy(float a_Damage)
	{
		if(m_EnemyHealth <= 0f)
		{
			return;
		}
		m_EnemyHealth -= a_Damage;
		if(m_EnemyHealth <= 0)
		{
			ParticleEmitter ExplodingParticles = GetComponentInChildren<ParticleEmitter>();
			if (ExplodingParticles!= null)
			{
				ExplodingParticles.emit = true;
			}
			Invoke("DelayedDetonate",m_DetonationDelay);
		}
	}
	/// <summary>
	/// BroadcastMessage reaches Detonate on this object and its children; the score is still added
	/// afterwards because Destroy only takes effect at the end of the frame.
	/// </summary>
	void DelayedDetonate()
	{
		BroadcastMessage("Detonate");
		int _score = GUIManager.GetScore() + m_EnemyStarPoints ;
		GUIManager.SetScore(_score);

	}
	void FixedUpdate()
	{
		m_Locked = false;
		// In FixedUpdate Time.deltaTime is the fixed step; with 0.5 and a 0.02 step the factor is
		// 0.01, so the unit eases toward the point, slowing as it nears it.
		transform.position = Vector3.Slerp(transform.position, m_RandomTargetPos, LerpToTransform * Time.deltaTime);
		// Factor Time.time*0.01 grows with game time: 0.5 at 50 seconds, and from 100 seconds on
		// the rotation matches the target's.
		transform.rotation = Quaternion.Lerp(transform.rotation,m_Target.transform.rotation,Time.time*m_SpeedOfRotation);

		// added for OnGui stuff
		viewPos = m_camera.WorldToScreenPoint(transform.position);
		viewPos.y = Screen.height-viewPos.y;
	}
	
	IEnumerator WaitForNewTarget(float a_TimeToSpawn)
	{
		yield return new WaitForSeconds(a_TimeToSpawn);
	}

	void OnGUI()
	{

		if(!Pause.GetPause())
		{
		if(!m_Locked)
		{
			m_Go.GetComponent<EnemyHud>().SetLocked(false);
		}else{
			m_Go.GetComponent<EnemyHud>().SetLocked(true);
		}
		}


	}
	private static void SetAlertOutOfView(bool a_Hit) {
	}
	
	void LateUpdate()
	{
		// Every 400 frames a non-mothership unit gets a new point, here with x, y and z each from
		// its own call; at 60 frames per second that is about every 6.7 seconds.
		m_Counter++;
		if(m_Counter >=400){
			m_Counter=0;
			if(m_NameOfenemy != Strings.ENEMY_NAME_MOTHERSHIP)
			{
			Debug.Log("DOTA");
			StartCoroutine(WaitForNewTarget(m_WaitingTimeForNewTarget));
			m_RandomTargetPos = new Vector3(m_RegionToTarget.RandomTargetRangeRegion().x ,m_RegionToTarget.RandomTargetRangeRegion().y,m_RegionToTarget.RandomTargetRangeRegion().z);
			}else{
				Debug.Log("NOTA");
			}

		
		}
	}
    /// <summary>
    /// Edges are tested left, right, bottom, top and only the first match acts, so a unit off both
    /// left and top lights only the left indicator; nothing here turns indicators off.
    /// </summary>
    private void NoInstantiateMode(Vector3 a_viewPortPos)
	{


			if(a_viewPortPos.x < 0f)
			{

			if (m_Hit && m_CountLeft == 0) {
				if(m_Player.m_LeftIndicator != null)
				{
					m_Player.m_LeftIndicator.SetActive(true);		
				}



			}
			}else if (a_viewPortPos.x > 1f)
			{

			if (m_Hit && m_CountRight == 0) {
					if(m_Player.m_RightIndicator != null)
					{
					m_Player.m_RightIndicator.SetActive(true);			
		
					}
				return;
			}
			}else if(a_viewPortPos.y < 0f)
			{

			if (m_Hit && m_CountBottom == 0)
				{
					if(m_Player.m_Bottom != null)
					{
						m_Player.m_Bottom.SetActive(true);
						
					}
				}
			}else if (a_viewPortPos.y > 1f)
			{

			if (m_Hit && m_CountTop == 0) {
				if(m_Player.m_Top != null)
				{
				m_Player.m_Top.SetActive(true);
				}
			}
		}
	}


	/// <summary>
	/// Same edge order as NoInstantiateMode but without the m_Hit check; the alert slides along its
	/// edge to follow the unit, e.g. viewport y 0.4 on the left puts the left alert at (0.07, 0.4).
	/// </summary>
	private void AlertOFEnemies(Vector3 a_viewPortPos)
	{
		if(a_viewPortPos.x < 0f)
		{
			if (m_CountLeft == 0) {
				
				if(m_Player.m_LeftAlert != null)
				{
					m_Player.m_LeftAlert.SetActive(true);

					m_Player.m_LeftAlert.transform.position = new Vector3(0.07f, a_viewPortPos.y, 0f);
				}
				
				
				
			}
		}else if(a_viewPortPos.x > 1f)
		{
			
			if (m_CountRight == 0) {
				if(m_Player.m_RightAlert != null)
				{
					m_Player.m_RightAlert.SetActive(true);
					m_Player.m_RightAlert.transform.position = new Vector3(1.06f, a_viewPortPos.y, 0f);
				}
			}
		}else if(a_viewPortPos.y < 0f)
		{
			
			if (m_CountBottom == 0)
			{
				if(m_Player.m_BottomAlert != null)
				{
					m_Player.m_BottomAlert.SetActive(true);
					m_Player.m_BottomAlert.transform.position = new Vector3(a_viewPortPos.x,0.05f,0f);
				}
			}	
		}else if (a_viewPortPos.y > 1f)
		{
			
			if (m_CountTop == 0) {
				
				if(m_Player.m_TopAlert != null)
				{
					m_Player.m_TopAlert.SetActive(true);
					m_Player.m_TopAlert.transform.position = new Vector3(a_viewPortPos.x,1.01f,0f);
				}
				
			}
		}
	}
	/// <summary>
	/// Creates three alert prefabs from Resources for the first matching edge; only the top branch
	/// raises its count, which blocks further top spawns.
	/// </summary>
	private void InstantiateMode(Vector3 a_viewPortPos)
	{
		Debug.Log("INSIDE InstantiateMode :::::::::::::::::::");
		if(a_viewPortPos.x < 0f)
		{
			if (m_Hit && m_CountLeft == 0) {

				GUITexture go = Instantiate(Resources.Load("Alert/LeftVertical"),new Vector3(0.08f,0.05f,0f),Quaternion.identity) as GUITexture;
				GUITexture go1 = Instantiate(Resources.Load("Alert/LeftAlert"),new Vector3(0.07f,a_viewPortPos.y,0f),Quaternion.identity) as GUITexture;
				GUITexture go2 = Instantiate(Resources.Load("Alert/LeftVerticalCircular"),new Vector3(0.31f,0.25f,0f),Quaternion.identity) as GUITexture;
			}
		}else if(a_viewPortPos.x > 1f)
		{
			
			if (m_Hit && m_CountRight == 0) {
				GUITexture go = Instantiate(Resources.Load("Alert/RghtVertical"),new Vector3(1.07f,0.05f,0f),Quaternion.identity) as GUITexture;
				GUITexture go1 = Instantiate(Resources.Load("Alert/LeftAlert"),new Vector3(1.06f,a_viewPortPos.y,0f),Quaternion.identity) as GUITexture;
				GUITexture go2 = Instantiate(Resources.Load("Alert/RghtVerticalCircular"),new Vector3(0.78f,0.37f,0f),Quaternion.identity) as GUITexture;
			}
		}else if(a_viewPortPos.y < 0f)
		{
			
			if (m_Hit && m_CountBottom == 0)
			{
				GUITexture go = Instantiate(Resources.Load("Alert/BottomHorizontal"),new Vector3(0.08f,0.06f,0f),Quaternion.identity) as GUITexture;
				GUITexture go1 = Instantiate(Resources.Load("Alert/LeftAlert"),new Vector3(a_viewPortPos.x,0.05f,0f),Quaternion.identity) as GUITexture;
				GUITexture go2 = Instantiate(Resources.Load("Alert/BottomHorizontalCircular"),new Vector3(0.31f,0.25f,0f),Quaternion.identity) as GUITexture;

				
			}	
		}else if (a_viewPortPos.y > 1f)
		{
			
			if (m_Hit  && m_CountTop == 0) {
				m_CountTop++ ;
				
				GUITexture go = Instantiate(Resources.Load("Alert/TopHorizontal"),new Vector3(0.08f,1.04f,0f),Quaternion.identity) as GUITexture;
				GUITexture go1 = Instantiate(Resources.Load("Alert/LeftAlert"),new Vector3(a_viewPortPos.x,1.06f,0f),Quaternion.identity) as GUITexture;
				GUITexture go2 = Instantiate(Resources.Load("Alert/TopHorizontalCircular"),new Vector3(0.31f,0.73f,0f),Quaternion.identity) as GUITexture;
				
			}
		}
	}

	void Update()
	{

		m_Hit = Player.GetAlert();
		// Viewport coordinates run 0 to 1 across the visible screen, so values outside that range
		// tell which edge the unit lies beyond.
		Vector3 viewportPos = m_camera.WorldToViewportPoint(gameObject.transform.position);

		// IsVisibleFrom is not part of UnityEngine; RendererExtensions adds it.
		if(!gameObject.renderer.IsVisibleFrom(m_camera))
		{

			if(m_IndicatorMode == INDICATORMODE.INSTANTIATE)
			{
			InstantiateMode(viewportPos);

				}
			if(m_IndicatorMode == INDICATORMODE.NOINSTANTIATE)
			{
			NoInstantiateMode(viewportPos);
			AlertOFEnemies(viewportPos);
			}

		}
	}
	void Detonate()
	{

		if(GameManager.GetSoundActive())
		{
		m_SoundManager.PlaySound(eSound.enemies_unit_destroyed);
		}
		// Needs a parent transform; the parent receives one SetNumberOfEnemyDestroyed per
		// destroyed unit.
		transform.parent.SendMessage("SetNumberOfEnemyDestroyed",1);
		Destroy(gameObject);
		if(explosion)
		{
			Instantiate(explosion, transform.position, transform.rotation);
		}
		if(m_DeadReplacement)
		{
			Rigidbody dead1 = Instantiate(m_DeadReplacement, transform.position, transform.rotation) as Rigidbody;
			dead1.rigidbody.velocity = rigidbody.velocity;
			dead1.angularVelocity = rigidbody.angularVelocity;
		}
		
		// Detaching the emitter keeps it from being destroyed along with the unit.
		ParticleEmitter ExplodingParticles = GetComponentInChildren<ParticleEmitter>();
		if (ExplodingParticles!= null)
		{
			ExplodingParticles.emit = false;
			ExplodingParticles.transform.parent = null;
		}
	}

	/// <summary>
	/// Runs until the mothership is destroyed or deactivated; _delay drops by one per cycle only
	/// above 5, e.g. 7 gives waits of 7, 6, then 5 onward.
	/// </summary>
	IEnumerator Spawn()
	{
		while(true)
		{
			yield return new WaitForSeconds(_delay);
			Debug.Log("spawning enemy and waiting for "+_delay);
			if(_delay>5)
				_delay--;
		}
	}



}
