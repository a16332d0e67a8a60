/*
 * Sets up and runs a gameplay scene. Start spawns the level's prefab from quailvs, keeps the one
 * map and skybox for the level's band of ten, destroys the other maps, and sets the directional
 * light. Update toggles pause on Escape through RamboState.Game_state and Time.timeScale, clears
 * check_vip after about a second, and turns this object toward the mouse. The public methods play
 * clips on this object's AudioSource and spawn hit effects and floating text.
 */
using UnityEngine;

public class Control : MonoBehaviour {	public GameObject map1;
	public GameObject map2;
	public GameObject map3;
	public GameObject map4;
	public GameObject map5;
	public GameObject quai0;
	
	//cac file sound
		public AudioClip headshot;
	public AudioClip tho;
	public AudioClip reload;
	public AudioClip nhanvatchet;
	public AudioClip set;
	public AudioClip chuotchet;
	public AudioClip click;
	public AudioClip achievement;
	public AudioClip tiengsungluc1;
	public AudioClip tiengsungshotgun2;	public AudioClip baove;
	public AudioClip tiengsungkip3;
	public AudioClip tiengbazoka;
	public AudioClip sung31;
	public AudioClip sungtia;
	public AudioClip sungtia1;
	public AudioClip glock18;
	public AudioClip sung43;
	public AudioClip nhacthang;	public AudioClip nhacthua;	
	/// <summary>
	/// Indexed by level - 1, so it needs an entry for every level that can be reached.
	/// </summary>
	public GameObject[] quailvs;
	private GameObject quailv;
	public Material skybox1;
	public Material skybox3;	public Material skybox2;
	public Material skybox4;
	public Material skybox5;

	private Vector3 v;
	public GameObject eff_vip;
	public GameObject text111;
	/// <summary>
	/// Seconds since check_vip was seen set; Update resets it once it passes 1.
	/// </summary>
	private float time_vip;
	

 	// Use this for initialization
	void  Start ()
	{
		time_vip = 0;
		
		// Level 1 reads index 0; a level of 0 or one past the array's end throws
		// IndexOutOfRangeException before anything else in Start runs.
		quailv = quailvs [RamboState.level - 1];
		// Only when check_huongdan is 1 does the level's own prefab appear; any other value spawns
		// quai0 at its prefab position instead.
		if (RamboState.check_huongdan == 1) {
			Instantiate (quailv, quailv.transform.position, quailv.transform.rotation);
		} else {
			Instantiate (quai0, quai0.transform.position, quai0.transform.rotation);
		}		if (RamboState.level < 11) {
			GameObject.Find ("Directional light").GetComponent<LensFlare> ().enabled = true;
			GameObject.Find ("Directional light").GetComponent<Light> ().intensity = 0.6f;
			RenderSettings.skybox = skybox1;
			Destroy (this.map2);
			Destroy (this.map3);
			Destroy (this.map4);
			Destroy (this.map5);
		}
 		//10 -20
		if (RamboState.level > 10 && RamboState.level < 21) {
			
			GameObject.Find ("Directional light").GetComponent<Light> ().intensity = 0.3f;
 			RenderSettings.skybox = skybox2;
			Destroy (this.map1);
			Destroy (this.map3);
			Destroy (this.map4);
			Destroy (this.map5);
 		}
		//20 -30

		if (RamboState.level > 20 && RamboState.level < 31) {
			GameObject.Find ("Directional light").GetComponent<LensFlare> ().enabled = true;
			RenderSettings.skybox = skybox3;
			Destroy (this.map1);
			Destroy (this.map2);
			Destroy (this.map4);
			Destroy (this.map5);
			GameObject.Find ("Directional light").GetComponent<Light> ().intensity = 0.5f;

 		}

		if (RamboState.level > 30 && RamboState.level < 41) {
 			RenderSettings.skybox = skybox4;
			Destroy (this.map1);
			Destroy (this.map2);
			Destroy (this.map3);
			Destroy (this.map5);
			GameObject.Find ("Directional light").GetComponent<Light> ().intensity = 0.9f;

		}
		if (RamboState.level > 40) {
 			RenderSettings.skybox = skybox5;
			Destroy (this.map4);
			Destroy (this.map1);
			Destroy (this.map2);
			Destroy (this.map3);
			GameObject.Find ("Directional light").GetComponent<Light> ().intensity = 0.2f;
		}
	}
	// Update is called once per frame
	void Update () {
	
		// GetKeyDown is true only on the frame the key goes down.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Pausing needs play state, check_iab false and no SaveMe or BuyBullet object in the
			// scene. Setting timeScale to 0 freezes everything driven by scaled deltaTime.
			if (RamboState.Game_state == RamboState.GAME_PLAY) {
				if (!RamboState.check_iab && GameObject.Find ("SaveMe") == null && GameObject.Find ("BuyBullet") == null) {
					if (RamboState.check_ads == 0) {
					}
					RamboState.Game_state = RamboState.GAME_PAUSE;
					Time.timeScale = 0f;
				}
			} else{
				// A second Escape press while paused restores timeScale 1 and play state; other
				// game states ignore Escape.
				if(RamboState.Game_state == RamboState.GAME_PAUSE){
					Time.timeScale = 1f;
					RamboState.Game_state = RamboState.GAME_PLAY;
				}
			}
		}
		// The timer uses scaled time, so it does not advance while paused. The flag clears on the
		// first frame past one second, for example 0.98 + 0.05 = 1.03.
		if (RamboState.check_vip) {
			time_vip += Time.deltaTime;
			if (time_vip > 1) {
				time_vip = 0;
				RamboState.check_vip = false;
			}
		}
		// The mouse is projected onto the far clip plane, so the object aims at a point deep in
		// the scene under the cursor.
		Vector3 mouseOnScreen = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, Camera.main.farClipPlane));
		transform.LookAt(mouseOnScreen);
	}
	
	/// <summary>
	/// Every sound method uses PlayOneShot on the same AudioSource, so clips overlap rather than
	/// cut each other off.
	/// </summary>
	public void play_reload(){
		GetComponent<AudioSource>().PlayOneShot(reload);
		
	}
	public void play_headshot(){
		GetComponent<AudioSource>().PlayOneShot(headshot);

	}
	public void play_tho(){
		GetComponent<AudioSource>().PlayOneShot(tho);

	}public void playchuotchet()
	{
		GetComponent<AudioSource>().PlayOneShot(chuotchet);
	}public void play_nhanvatchet()
	{
		GetComponent<AudioSource>().PlayOneShot(nhanvatchet);
	}
	public void play_thongbao(){
		GetComponent<AudioSource>().PlayOneShot(achievement);
	}
	/// <summary>
	/// The effect spawns 0.3 below v only at quality 4, but the set sound and the camera's
	/// check_rung flag are applied at every quality.
	/// </summary>
	public void creat_effvip(Vector3 v){
		if(RamboState.qualitys == 4){
			Instantiate(eff_vip,v+new Vector3(0,-0.3f,0),eff_vip.transform.rotation);
		}
		GetComponent<AudioSource>().PlayOneShot(set);
		GameObject.Find("Main Camera").GetComponent<CameraControl>().check_rung = true;
	}
	
		/// <summary>
		/// The text spawns 1.5 units above v, uses eff_vip's rotation, and receives number through
		/// its Text component.
		/// </summary>
		public void creat_text(Vector3 v,string number){
		GameObject textObject = (GameObject)Instantiate(text111,v+new Vector3(0,1.5f,0),eff_vip.transform.rotation);
		textObject.GetComponent<Text>().setText(number);
		
	}
	public void play_nhacthang(){
		GetComponent<AudioSource>().PlayOneShot(nhacthang);
	}	public void play_baove(){
		GetComponent<AudioSource>().PlayOneShot(baove);
	}
	public void play_nhacthua(){
		GetComponent<AudioSource>().PlayOneShot(nhacthua);
	}
	
	public void play_click(){
		GetComponent<AudioSource>().PlayOneShot(click);
	}
	
	/// <summary>
	/// Picks a clip by RamboState.state_sung: 0-2 tiengsungluc1, 3-6 tiengsungshotgun2, 7-8 sung31,
	/// 9-11 sungtia, 12-14 sungtia1, 15-18 sung43, 19-22 and 26-28 glock18, 23-25 tiengsungkip3, 29
	/// tiengbazoka. Values outside 0-29 play nothing.
	/// </summary>
	public void playtiengsung(){
		#region ThongThuong
	if (RamboState.state_sung == 0) {
			GetComponent<AudioSource>().PlayOneShot(tiengsungluc1);

		}
	if (RamboState.state_sung == 1) {
			GetComponent<AudioSource>().PlayOneShot(tiengsungluc1);

		}
	if (RamboState.state_sung == 2) {
			GetComponent<AudioSource>().PlayOneShot(tiengsungluc1);

		}
	if (RamboState.state_sung == 3) {
			GetComponent<AudioSource>().PlayOneShot(tiengsungshotgun2);

		}
	if (RamboState.state_sung == 4) {
			GetComponent<AudioSource>().PlayOneShot(tiengsungshotgun2);

		}
	if (RamboState.state_sung == 5) {
			GetComponent<AudioSource>().PlayOneShot(tiengsungshotgun2);

		}
	if (RamboState.state_sung == 6) {
			GetComponent<AudioSource>().PlayOneShot(tiengsungshotgun2);

		}
	if (RamboState.state_sung == 7) {
			GetComponent<AudioSource>().PlayOneShot(sung31);
			
		}
	if (RamboState.state_sung == 8) {
			GetComponent<AudioSource>().PlayOneShot(sung31);
			
		}
	if (RamboState.state_sung == 9) {
			GetComponent<AudioSource>().PlayOneShot(sungtia);
			
		}
	if (RamboState.state_sung == 10) {
			GetComponent<AudioSource>().PlayOneShot(sungtia);
			
		}
	
	if (RamboState.state_sung == 11) {
			GetComponent<AudioSource>().PlayOneShot(sungtia);
			
		}
	if (RamboState.state_sung == 12) {
			GetComponent<AudioSource>().PlayOneShot(sungtia1);
			
		}
	if (RamboState.state_sung == 13) {
			GetComponent<AudioSource>().PlayOneShot(sungtia1);
			
		}
	if (RamboState.state_sung == 14) {
			GetComponent<AudioSource>().PlayOneShot(sungtia1);
			
		}
	if (RamboState.state_sung == 15) {
			GetComponent<AudioSource>().PlayOneShot(sung43);
			
		}
	if (RamboState.state_sung == 16) {
			GetComponent<AudioSource>().PlayOneShot(sung43);
			
		}
	if (RamboState.state_sung == 17) {
			GetComponent<AudioSource>().PlayOneShot(sung43);
			
		}
	if (RamboState.state_sung == 18) {
			GetComponent<AudioSource>().PlayOneShot(sung43);
			
		}
	if (RamboState.state_sung == 19) {
			GetComponent<AudioSource>().PlayOneShot(glock18);

		}
	if (RamboState.state_sung == 20) {
			GetComponent<AudioSource>().PlayOneShot(glock18);

		}
	if (RamboState.state_sung == 21) {
			GetComponent<AudioSource>().PlayOneShot(glock18);

		}
	if (RamboState.state_sung == 22) {
			GetComponent<AudioSource>().PlayOneShot(glock18);
			
		}
	if (RamboState.state_sung == 23) {
			GetComponent<AudioSource>().PlayOneShot(tiengsungkip3);
			
		}
	if (RamboState.state_sung == 24) {
			GetComponent<AudioSource>().PlayOneShot(tiengsungkip3);
			
		}
	if (RamboState.state_sung == 25) {
			GetComponent<AudioSource>().PlayOneShot(tiengsungkip3);
	
				
		}if (RamboState.state_sung == 26) {
			GetComponent<AudioSource>().PlayOneShot(glock18);
			
		}
		if (RamboState.state_sung == 27) {
			GetComponent<AudioSource>().PlayOneShot(glock18);
			
		}
		if (RamboState.state_sung == 28) {
			GetComponent<AudioSource>().PlayOneShot(glock18);
			
		}
		if (RamboState.state_sung == 29) {
			GetComponent<AudioSource>().PlayOneShot(tiengbazoka);

		}
	#endregion
	}
}
