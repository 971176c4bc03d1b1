/*
 * Buttons set the static gameSpeed to their speed when it is 2, 4, 8 or 16, or to 1 otherwise,
 * then refresh mating speed.
 */
using UnityEngine;

public class SpeedControl : MonoBehaviour
{
	public int speed;
	public static float gameSpeed;
	public Boosts boosts;

	void Start()
	{
		gameSpeed = 1f;
	}
	
	public void SpeedControlButton()
	{
		if(speed == 2){gameSpeed = 2;}
		else if(speed == 4){gameSpeed = 4;}
		else if(speed == 8){gameSpeed = 8;}
		else if(speed == 16){gameSpeed = 16;}
		else {gameSpeed = 1;}
		boosts.MatingSpeedCalc();
	}
}
