/*
 * Shows the current score as up to three digit sprites, updating only when the score rises.
 */
using UnityEngine;
using System.Collections.Generic;

public class ScoreShow : MonoBehaviour {
	public Sprite[] number;
	public SpriteRenderer score1,score2,score3;
	private int score = 0;
	private int targetScore = 0;

	void Update(){
		if (number.Length > 0) {
			targetScore = Manager.current.getScore();
			if(score < targetScore){
				// The display only ever moves upward, so a lower score from Manager is ignored.
				score = targetScore;
				int[] array = IntToIntArray(score);
				switch(array.Length){
				case 0: score1.sprite = null;
					score2.sprite = null;
					score3.sprite = null;
					break;
				case 1: 
					// score1 shows the ones digit, score2 the tens and score3 the hundreds; for 42
					// the array is [4,2], giving score1=2 and score2=4.
					score1.sprite = number[array[0]];
					score2.sprite = null;
					score3.sprite = null;
					break;
				case 2:
					score1.sprite = number[array[1]];
					score2.sprite = number[array[0]];
					score3.sprite = null;
					break;
				case 3:
					score1.sprite = number[array[2]];
					score2.sprite = number[array[1]];
					score3.sprite = number[array[0]];
					break;
				// Scores with four or more digits leave the sprites unchanged.
				default:
					break;
				}
			}
			
		}
	}
	
	
	/// <summary>
	/// Returns the digits most significant first, for example 305 gives 5,0,3 from the loop and
	/// 3,0,5 after the reverse.
	/// </summary>
	public int[] IntToIntArray(int num) {
		
		if (num == 0) {
			// Zero would skip the loop, so it returns a single element holding 0.
			return new int[1];
		}
		
		List<int> listInt = new List<int> ();
		
		for ( ;num != 0; num = num / 10) {
			listInt.Add (num % 10);
		}
		
		var array = listInt.ToArray();
		System.Array.Reverse(array);
		return array;
	}
}
