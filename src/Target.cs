/*
 * Splits enemies into areas and reveals them one area at a time. Start activates only area 0. Each
 * checkClearArea call counts one kill in the current area; once kills reach that area's enemy
 * count, the next area's enemies are activated. After the last area, calls do nothing.
 */
using UnityEngine;
using System;

public class Target : MonoBehaviour {

	[Serializable]
	public class GP_TargetArea
	{
		public GameObject[] Enemyies;
		public int killEnemy;
	}

	public GP_TargetArea[] GPTargetArea;

	private int TotalArea;
	private int currentArea;



	// Use this for initialization
	void Start () {
		TotalArea = GPTargetArea.Length;
		currentArea = 0;

		for (int i = 0; i < TotalArea; i++) 
		{
			for (int j = 0; j < GPTargetArea [i].Enemyies.Length; j++) 
			{
				if (i == 0) 
				{
					GPTargetArea [i].Enemyies [j].SetActive (true);
				} 
				else
				{
					GPTargetArea [i].Enemyies [j].SetActive (false);
				}
			}
		}
	}
	

	public void checkClearArea()
	{
		if (currentArea >= GPTargetArea.Length)
			return;
		GPTargetArea [currentArea].killEnemy++;
		Debug.Log ("kill enemy  = " + GPTargetArea [currentArea].killEnemy);
		// E.g. an area of 3 enemies advances on its third call; killEnemy starts from its
		// serialized value, since Start does not reset it.
		if (GPTargetArea [currentArea].killEnemy >= GPTargetArea [currentArea].Enemyies.Length) {
			currentArea++;
			Debug.Log ("currentArea  = " + currentArea);
			if (currentArea >= GPTargetArea.Length)
				return;
			for (int i = 0; i < GPTargetArea [currentArea].Enemyies.Length; i++) 
			{
				GPTargetArea [currentArea].Enemyies [i].SetActive (true);
			}
		}
	}
}
