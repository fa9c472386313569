using UnityEngine;

public class GamePlayScript : MonoBehaviour {

	public static bool isGamePaused;
	public static bool isGameOver;
}
