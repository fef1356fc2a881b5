/*
 * Moves a cat by its distance to Player, checked every frame: from 5 units out it roams, between 2
 * and 5 it stands idle, and within 2 it plays one of two resting animations with the purr audio.
 * While roaming, a direction, turn speed and duration are redrawn when that duration of real time
 * runs out. Touching Fence overrides the roaming choice, and a few other named objects only turn
 * the cat.
 */
using UnityEngine;
using System;


public class SleepCatKI : MonoBehaviour {
	
	//Audio
	public AudioSource SchnurrAudio;
	//player
	public GameObject Player;
	//speed
	float Speed = 0.65f;
	//randomtranslation
	float Distance;
	bool CatMoves= false;
	bool newSleepChoice = false;
	int SleepChoice;
	int directionChoice;
	float RotationSpeed;
	float ChoiceTimer;
	float Realtimer;
	float Realtime;
	
	// Use this for initialization
	void Start () {
		// Ticks is a long, and the cast keeps only its low 32 bits, so the seed differs from run
		// to run.
		UnityEngine.Random.seed = (int)DateTime.Now.Ticks;
		directionChoice = UnityEngine.Random.Range(0, 4);
		RotationSpeed = UnityEngine.Random.Range (10, 50);
		ChoiceTimer = UnityEngine.Random.Range (1, 15);
		Realtime = Time.realtimeSinceStartup;
		// SleepChoice starts at 0, so this loop draws until it gets 1 or 2; Range with int bounds
		// excludes the maximum, so 3 never comes.
		while (SleepChoice == 0 || SleepChoice == 3) {
			SleepChoice = UnityEngine.Random.Range (0, 3);
		}
	}
	
	void OnCollisionStay(Collision collision) {
		
		foreach (ContactPoint contact in collision.contacts) {
			if (collision.collider.name == "Fence") {
				
				// Runs once per contact point, so a collision with three contacts turns the cat
				// 300 degrees per second.
				transform.Rotate(Vector3.up * 100 * Time.deltaTime);
				// Forces 15 degrees per second of turning for 12 seconds of roaming and restarts
				// the clock, so Update does not redraw the choice at once.
				directionChoice = 1;
				RotationSpeed = 15;
				ChoiceTimer = 12;
				Realtime = Time.realtimeSinceStartup;
			}
			if (collision.collider.name == "modern_window_01") {
				
				transform.Rotate(Vector3.up * 100 * Time.deltaTime);
				
			}
			if (collision.collider.name == "wall_seperation") {
				
				transform.Rotate(Vector3.up * 100 * Time.deltaTime);
				
			}
			if (collision.collider.name == "Building01") {
				
				transform.Rotate(Vector3.up * 100 * Time.deltaTime);
				
			}
			
		}
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		Distance = Vector3.Distance(transform.position, Player.transform.position);
		
		
		if (Distance <= 5 && Distance >= 2) {
			
			CatMoves = false;
			
			if (!animation.IsPlaying("C_idle")){
				animation.Play ("C_idle");
			}
			
		}
		// From 2 units out this resets every frame, so a resting choice is redrawn each frame
		// until the player is closer than 2; after that, the last 1 or 2 drawn stays.
		if (Distance >= 2) {
			newSleepChoice = false;
		}
		if (!newSleepChoice) {
			SleepChoice = 0;
			
			// A draw of 0 leaves newSleepChoice false, so the draw repeats next frame.
			if(SleepChoice == 0 || SleepChoice == 3){
				SleepChoice = UnityEngine.Random.Range (0,3);
			}
			
			if(SleepChoice != 0 && SleepChoice != 3){
			newSleepChoice = true;
			}
		}
		if (Distance <= 2) {
			if (SleepChoice == 1) {
				if (!animation.IsPlaying("E_idle")){
					animation.Play ("E_idle");
				}
				if (!SchnurrAudio.isPlaying){
					SchnurrAudio.Play();
				}
			}
			if (SleepChoice == 2) {
				if (!animation.IsPlaying("C_Sleep")){
					animation.Play("C_Sleep");
				}
				if (!SchnurrAudio.isPlaying){
					SchnurrAudio.Play();
				}
			}
		} 
		if (Distance >= 5) {
			SchnurrAudio.Stop();
			// Seconds of real time since the last choice; with ChoiceTimer 7, a new direction,
			// turn speed of 10 to 49 and timer of 1 to 14 are drawn once 7 seconds have passed.
			Realtimer = Time.realtimeSinceStartup-Realtime;
			if(Realtimer >= ChoiceTimer){
				Realtime = Time.realtimeSinceStartup;
				directionChoice = UnityEngine.Random.Range(0, 4);
				RotationSpeed = UnityEngine.Random.Range (10, 50);
				ChoiceTimer = UnityEngine.Random.Range (1, 15);
			}
			// Choices 1 and 2 turn in opposite directions while moving, and 0 and 3 go straight;
			// with RotationSpeed 30 at 0.02 s per frame, the cat turns 0.6 degrees and moves 0.013
			// units.
			if (directionChoice == 1) {
				transform.Rotate(Vector3.up * RotationSpeed * Time.deltaTime);
				transform.Translate (Vector3.forward * Speed * Time.deltaTime);
				CatMoves = true;
			}
			if (directionChoice == 2) {
				transform.Rotate(Vector3.down * RotationSpeed * Time.deltaTime);
				transform.Translate (Vector3.forward * Speed * Time.deltaTime);
				CatMoves = true;
			}
			if (directionChoice != 1 && directionChoice != 2) {
				transform.Translate (Vector3.forward * Speed * Time.deltaTime);
				CatMoves = true;
			}
			
			
		}
		if(CatMoves){
			if(!animation.IsPlaying("A_trot")){
				animation.Play("A_trot");
			}
		}
	}
}
