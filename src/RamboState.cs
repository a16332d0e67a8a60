/*
 * Static fields carry progress and settings between scenes and keep their values until set;
 * Game_state holds GAME_PLAY or GAME_PAUSE.
 */
using UnityEngine;

// The game's state, shared by every scene.
public class RamboState {
	public const int GAME_PLAY = 0;
	public const int GAME_PAUSE = 1;

	public static int dola;
	public static int state_map;
	public static int level = 1;
	public static int check_huongdan;
	public static int Game_state = GAME_PLAY;
	public static bool check_iab;
	public static int check_ads;
	public static bool check_vip;
	public static int qualitys;
	public static int state_sung;
	public static bool check_next;
}
