/*
 * Starts and restarts dance animations on a legacy Unity Animation component, and stops the music
 * for a rest pose. Each dance method turns the one-shot viaRandomizer flag into randomize, flips
 * that move's own toggle, and then does one of two things. It either crossfades to one of the
 * move's two animation states at a speed scaled from Bpm or, while badPosition is set, only
 * records the move and raises runStandBy. The record is danceMove, which holds a code N for the
 * plain state or N plus 100 for the Copy state of the same move. ResetAnimations reads that code
 * to call the matching dance method again, Rest saves it to lastDanceMove and clears it to 0
 * unless paused, and the animationCheck coroutine reads it to set badClipZone while certain clips
 * sit inside set time windows.
 */
using UnityEngine;
using System.Collections;

public partial class AnimControl : MonoBehaviour {

	/// <summary>
	/// Plays the samba_dancing_23 move, code pair 28 and 128. Every call flips anim28Select, so
	/// successive calls alternate between the plain state and its Copy state. A repeat call
	/// therefore fades to the other state of the pair rather than to the one chosen last time.
	/// </summary>
	public  virtual void Samba6 (){
		
		
		
		// viaRandomizer is cleared on both paths, so it affects only this one call, and randomize
		// ends up true only when the flag was set on entry.
		if (viaRandomizer){
			
			randomize = true;
			viaRandomizer = false;
		
		} else{
		
			viaRandomizer = false;
			randomize = false;
		
		}
		
		
		// Change animation state
		anim28Select = !anim28Select;
		
				// While badPosition is set no clip is started; the else branch at the end only
				// notes the move.
				if (!badPosition){
					
					
					// check current move
						if (danceMove != 28 && danceMove != 128){
							
							// Reached when switching in from a different move, or from 0 after a
							// rest, and uses a one second fade. Trace with anim28Select true
							// before the call: it flips to false, this block fades
							// samba_dancing_23 in over 1 second and records 28, and the else-if
							// below is skipped because the outer test was true.
							if (!anim28Select){
								// Playback rate follows the tempo: a Bpm of 200 gives speed 2, and
								// 100 gives the clip's normal speed of 1.
								samba_dancing_23State.speed = Bpm/100;
								// PlayMode.StopAll fades out all other states on animationTarget
								// while this one fades in, so only the chosen dance state remains
								// playing.
								animationTarget.CrossFade("samba_dancing_23",1 ,PlayMode.StopAll);
								// countQueues goes up by one after every CrossFade in this file,
								// the idle fade in Rest included.
								countQueues += 1;
						
								// The plain state's code is the bare move number; the Copy state's
								// code adds 100.
								danceMove = 28;
							}
							
							if (anim28Select == true){
								// The Copy state has its own AnimationState reference, so its
								// speed is set separately from samba_dancing_23State.
								samba_dancing_23CopyState.speed = Bpm/100;
								animationTarget.CrossFade("samba_dancing_23Copy",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 128;
							}
							
						} else if (!anim28Select){
							
							// Re-triggering the move already recorded uses a shorter 0.4 second
							// fade. Trace from danceMove 128 with anim28Select true: the toggle
							// flips to false, the outer test fails because the code is 128, and
							// this branch fades back to samba_dancing_23 and records 28.
							samba_dancing_23State.speed = Bpm/100;
							animationTarget.CrossFade("samba_dancing_23",0.4f ,PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 28;
						}
							
						if (anim28Select == true){
							samba_dancing_23CopyState.speed = Bpm/100;
							animationTarget.CrossFade("samba_dancing_23Copy",0.4f , PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 128;
						}
						
				
				} else {
					// Nothing plays here; runStandBy is raised and the move is only recorded. A
					// later ResetAnimations call maps 28 or 128 back to Samba6, which flips the
					// toggle again and, once badPosition is clear, plays the other state of the
					// pair with the short fade.
					runStandBy = true;
					
					// Codes follow the toggle the same way as in the playing branches, so
					// danceMove and anim28Select stay in step.
					if (!anim28Select) danceMove = 28;
					if (anim28Select == true) danceMove = 128;
				}
	}


	/// <summary>
	/// Same flow as Samba6 for tut_hip_hop_dance_2, code pair 16 and 116. animationCheck flags
	/// badClipZone while the recorded state's time lies between 2.5 and 3.5 seconds.
	/// </summary>
	public  virtual void PlayHipHopDance2 (){
		
		
		if (viaRandomizer){
			
			randomize = true;
			viaRandomizer = false;
		
		} else{
		
			viaRandomizer = false;
			randomize = false;
		
		}
		
		
		// Change animation state
		anim16Select = !anim16Select;
		
				if (!badPosition){
					
					
					// check current move
						if (danceMove != 16 && danceMove != 116){
							
							if (!anim16Select){
								tut_hip_hop_dance_2State.speed = Bpm/100;
								animationTarget.CrossFade("tut_hip_hop_dance_2",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 16;
							}
							
							if (anim16Select == true){
								tut_hip_hop_dance_2CopyState.speed = Bpm/100;
								animationTarget.CrossFade("tut_hip_hop_dance_2Copy",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 116;
							}
							
						} else if (!anim16Select){
							
							tut_hip_hop_dance_2State.speed = Bpm/100;
							animationTarget.CrossFade("tut_hip_hop_dance_2",0.4f ,PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 16;
						}
							
						if (anim16Select == true){
							tut_hip_hop_dance_2CopyState.speed = Bpm/100;
							animationTarget.CrossFade("tut_hip_hop_dance_2Copy",0.4f , PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 116;
						}
						
				
				} else {
					// Records 16 or 116 to match anim16Select, so ResetAnimations can route the
					// stored code back here.
					runStandBy = true;
					
					if (!anim16Select) danceMove = 16;
					if (anim16Select == true) danceMove = 116;
				}
	}

	/// <summary>
	/// Same flow as Samba6 for slide_hip_hop_dance_2, code pair 17 and 117, with a one second fade
	/// when switching in and 0.4 seconds on a repeat.
	/// </summary>
	public  virtual void PlaySlideHipHopDance2 (){
		
		
		if (viaRandomizer){
			
			randomize = true;
			viaRandomizer = false;
		
		} else{
		
			viaRandomizer = false;
			randomize = false;
		
		}
		
		
		// Change animation state
		anim17Select = !anim17Select;
		
				if (!badPosition){
					
					
					// check current move
						if (danceMove != 17 && danceMove != 117){
							
							if (!anim17Select){
								slide_hip_hop_dance_2State.speed = Bpm/100;
								animationTarget.CrossFade("slide_hip_hop_dance_2",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 17;
							}
							
							if (anim17Select == true){
								slide_hip_hop_dance_2CopyState.speed = Bpm/100;
								animationTarget.CrossFade("slide_hip_hop_dance_2Copy",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 117;
							}
							
						} else if (!anim17Select){
							
							slide_hip_hop_dance_2State.speed = Bpm/100;
							animationTarget.CrossFade("slide_hip_hop_dance_2",0.4f ,PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 17;
						}
							
						if (anim17Select == true){
							slide_hip_hop_dance_2CopyState.speed = Bpm/100;
							animationTarget.CrossFade("slide_hip_hop_dance_2Copy",0.4f , PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 117;
						}
						
				
				} else {
					// With badPosition set, only the code is stored and runStandBy raised; no
					// state is touched.
					runStandBy = true;
					
					if (!anim17Select) danceMove = 17;
					if (anim17Select == true) danceMove = 117;
				}
	}

	/// <summary>
	/// Same flow as Samba6 for wave_hip_hop_dance_7, code pair 18 and 118.
	/// </summary>
	public  virtual void PlayWaveHipHopDance7 (){
		
		if (viaRandomizer){
			
			randomize = true;
			viaRandomizer = false;
		
		} else{
		
			viaRandomizer = false;
			randomize = false;
		
		}
		
		
		// Change animation state
		anim18Select = !anim18Select;
		
				if (!badPosition){
					
					
					// check current move
						if (danceMove != 18 && danceMove != 118){
							
							if (!anim18Select){
								wave_hip_hop_dance_7State.speed = Bpm/100;
								animationTarget.CrossFade("wave_hip_hop_dance_7",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 18;
							}
							
							if (anim18Select == true){
								wave_hip_hop_dance_7CopyState.speed = Bpm/100;
								animationTarget.CrossFade("wave_hip_hop_dance_7Copy",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 118;
							}
							
						} else if (!anim18Select){
							
							wave_hip_hop_dance_7State.speed = Bpm/100;
							animationTarget.CrossFade("wave_hip_hop_dance_7",0.4f ,PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 18;
						}
							
						if (anim18Select == true){
							wave_hip_hop_dance_7CopyState.speed = Bpm/100;
							animationTarget.CrossFade("wave_hip_hop_dance_7Copy",0.4f , PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 118;
						}
						
				
				} else {
					runStandBy = true;
					
					if (!anim18Select) danceMove = 18;
					if (anim18Select == true) danceMove = 118;
				}
	}

	/// <summary>
	/// Same flow as Samba6 for hip_hop_dancing_56, code pair 19 and 119.
	/// </summary>
	public  virtual void PlayHipHopDancing56 (){
		
		if (viaRandomizer){
			
			randomize = true;
			viaRandomizer = false;
		
		} else{
		
			viaRandomizer = false;
			randomize = false;
		
		}
		
		
		// Change animation state
		anim19Select = !anim19Select;
		
				if (!badPosition){
					
					
					// check current move
						if (danceMove != 19 && danceMove != 119){
							
							if (!anim19Select){
								hip_hop_dancing_56State.speed = Bpm/100;
								animationTarget.CrossFade("hip_hop_dancing_56",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 19;
							}
							
							if (anim19Select == true){
								hip_hop_dancing_56CopyState.speed = Bpm/100;
								animationTarget.CrossFade("hip_hop_dancing_56Copy",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 119;
							}
							
						} else if (!anim19Select){
							
							hip_hop_dancing_56State.speed = Bpm/100;
							animationTarget.CrossFade("hip_hop_dancing_56",0.4f ,PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 19;
						}
							
						if (anim19Select == true){
							hip_hop_dancing_56CopyState.speed = Bpm/100;
							animationTarget.CrossFade("hip_hop_dancing_56Copy",0.4f , PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 119;
						}
						
				
				} else {
					runStandBy = true;
					
					if (!anim19Select) danceMove = 19;
					if (anim19Select == true) danceMove = 119;
				}	
	}

	/// <summary>
	/// Same flow as Samba6 for house_dancing_9, code pair 20 and 120.
	/// </summary>
	public  virtual void PlayHouseDancing9 (){
		
		if (viaRandomizer){
			
			randomize = true;
			viaRandomizer = false;
		
		} else{
		
			viaRandomizer = false;
			randomize = false;
		
		}
		
		
		// Change animation state
		anim20Select = !anim20Select;
		
				if (!badPosition){
					
					
					// check current move
						if (danceMove != 20 && danceMove != 120){
							
							if (!anim20Select){
								house_dancing_9State.speed = Bpm/100;
								animationTarget.CrossFade("house_dancing_9",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 20;
							}
							
							if (anim20Select == true){
								house_dancing_9CopyState.speed = Bpm/100;
								animationTarget.CrossFade("house_dancing_9Copy",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 120;
							}
							
						} else if (!anim20Select){
							
							house_dancing_9State.speed = Bpm/100;
							animationTarget.CrossFade("house_dancing_9",0.4f ,PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 20;
						}
							
						if (anim20Select == true){
							house_dancing_9CopyState.speed = Bpm/100;
							animationTarget.CrossFade("house_dancing_9Copy",0.4f , PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 120;
						}
						
				
				} else {
					runStandBy = true;
					
					if (!anim20Select) danceMove = 20;
					if (anim20Select == true) danceMove = 120;
				}	
	}

	/// <summary>
	/// Same flow as Samba6 for hip_hop_dancing_72, code pair 30 and 130.
	/// </summary>
	public  virtual void PlayHipHopDancing72 (){
		
		
		if (viaRandomizer){
			
			randomize = true;
			viaRandomizer = false;
		
		} else{
		
			viaRandomizer = false;
			randomize = false;
		
		}
		
		
		// Change animation state
		anim30Select = !anim30Select;
		
				if (!badPosition){
					
					
					// check current move
						if (danceMove != 30 && danceMove != 130){
							
							if (!anim30Select){
								hip_hop_dancing_72State.speed = Bpm/100;
								animationTarget.CrossFade("hip_hop_dancing_72",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 30;
							}
							
							if (anim30Select == true){
								hip_hop_dancing_72CopyState.speed = Bpm/100;
								animationTarget.CrossFade("hip_hop_dancing_72Copy",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 130;
							}
							
						} else if (!anim30Select){
							
							hip_hop_dancing_72State.speed = Bpm/100;
							animationTarget.CrossFade("hip_hop_dancing_72",0.4f ,PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 30;
						}
							
						if (anim30Select == true){
							hip_hop_dancing_72CopyState.speed = Bpm/100;
							animationTarget.CrossFade("hip_hop_dancing_72Copy",0.4f , PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 130;
						}
						
				
				} else {
					runStandBy = true;
					
					if (!anim30Select) danceMove = 30;
					if (anim30Select == true) danceMove = 130;
				}
	}
	
	/// <summary>
	/// Same flow as Samba6 for house_dancing_15, code pair 31 and 131.
	/// </summary>
	public  virtual void PlayHouseDancing15 (){
		
		if (viaRandomizer){
			
			randomize = true;
			viaRandomizer = false;
		
		} else{
		
			viaRandomizer = false;
			randomize = false;
		
		}
		
		
		// Change animation state
		anim31Select = !anim31Select;
		
				if (!badPosition){
					
					
					// check current move
						if (danceMove != 31 && danceMove != 131){
							
							if (!anim31Select){
								house_dancing_15State.speed = Bpm/100;
								animationTarget.CrossFade("house_dancing_15",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 31;
							}
							
							if (anim31Select == true){
								house_dancing_15CopyState.speed = Bpm/100;
								animationTarget.CrossFade("house_dancing_15Copy",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 131;
							}
							
						} else if (!anim31Select){
							
							house_dancing_15State.speed = Bpm/100;
							animationTarget.CrossFade("house_dancing_15",0.4f ,PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 31;
						}
							
						if (anim31Select == true){
							house_dancing_15CopyState.speed = Bpm/100;
							animationTarget.CrossFade("house_dancing_15Copy",0.4f , PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 131;
						}
						
				
				} else {
					runStandBy = true;
					
					if (!anim31Select) danceMove = 31;
					if (anim31Select == true) danceMove = 131;
				}
	}

	/// <summary>
	/// Same flow as Samba6 for headspin_start_4, code pair 34 and 134, except that a repeat call
	/// fades over 0.6 seconds instead of 0.4. animationCheck tests both of its states against a 1.3
	/// to 6.8 second window.
	/// </summary>
	public  virtual void PlayHeadspinStart4 (){
		
		if (viaRandomizer){
			
			randomize = true;
			viaRandomizer = false;
		
		} else{
		
			viaRandomizer = false;
			randomize = false;
		
		}
		
		
		// Change animation state
		anim34Select = !anim34Select;
		
				if (!badPosition){
					
					
					// check current move
						if (danceMove != 34 && danceMove != 134){
							
							if (!anim34Select){
								headspin_start_4State.speed = Bpm/100;
								animationTarget.CrossFade("headspin_start_4",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 34;
							}
							
							if (anim34Select == true){
								headspin_start_4CopyState.speed = Bpm/100;
								animationTarget.CrossFade("headspin_start_4Copy",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 134;
							}
							
						} else if (!anim34Select){
							
							headspin_start_4State.speed = Bpm/100;
							// The re-trigger fade here is 0.6 seconds, longer than the 0.4 the
							// other moves in this file use.
							animationTarget.CrossFade("headspin_start_4",0.6f ,PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 34;
						}
							
						if (anim34Select == true){
							headspin_start_4CopyState.speed = Bpm/100;
							animationTarget.CrossFade("headspin_start_4Copy",0.6f , PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 134;
						}
						
				
				} else {
					runStandBy = true;
					
					if (!anim34Select) danceMove = 34;
					if (anim34Select == true) danceMove = 134;
				}
	}

	/// <summary>
	/// Same flow as Samba6 for silly_dancing_9, code pair 21 and 121.
	/// </summary>
	public  virtual void Misc1 (){
		
		if (viaRandomizer){
			
			randomize = true;
			viaRandomizer = false;
		
		} else{
		
			viaRandomizer = false;
			randomize = false;
		
		}
		
		
		// Change animation state
		anim21Select = !anim21Select;
		
				if (!badPosition){
					
					
					// check current move
						if (danceMove != 21 && danceMove != 121){
							
							if (!anim21Select){
								silly_dancing_9State.speed = Bpm/100;
								animationTarget.CrossFade("silly_dancing_9",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 21;
							}
							
							if (anim21Select == true){
								silly_dancing_9CopyState.speed = Bpm/100;
								animationTarget.CrossFade("silly_dancing_9Copy",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 121;
							}
							
						} else if (!anim21Select){
							
							silly_dancing_9State.speed = Bpm/100;
							animationTarget.CrossFade("silly_dancing_9",0.4f ,PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 21;
						}
							
						if (anim21Select == true){
							silly_dancing_9CopyState.speed = Bpm/100;
							animationTarget.CrossFade("silly_dancing_9Copy",0.4f , PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 121;
						}
						
				
				} else {
					runStandBy = true;
					
					if (!anim21Select) danceMove = 21;
					if (anim21Select == true) danceMove = 121;
				}
	}

	/// <summary>
	/// Same flow as Samba6 for silly_dancing_8, code pair 22 and 122.
	/// </summary>
	public  virtual void Misc2 (){
		
		if (viaRandomizer){
			
			randomize = true;
			viaRandomizer = false;
		
		} else{
		
			viaRandomizer = false;
			randomize = false;
		
		}
		
		
		// Change animation state
		anim22Select = !anim22Select;
		
				if (!badPosition){
					
					
					// check current move
						if (danceMove != 22 && danceMove != 122){
							
							if (!anim22Select){
								silly_dancing_8State.speed = Bpm/100;
								animationTarget.CrossFade("silly_dancing_8",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 22;
							}
							
							if (anim22Select == true){
								silly_dancing_8CopyState.speed = Bpm/100;
								animationTarget.CrossFade("silly_dancing_8Copy",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 122;
							}
							
						} else if (!anim22Select){
							
							silly_dancing_8State.speed = Bpm/100;
							animationTarget.CrossFade("silly_dancing_8",0.4f ,PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 22;
						}
							
						if (anim22Select == true){
							silly_dancing_8CopyState.speed = Bpm/100;
							animationTarget.CrossFade("silly_dancing_8Copy",0.4f , PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 122;
						}
						
				
				} else {
					runStandBy = true;
					
					if (!anim22Select) danceMove = 22;
					if (anim22Select == true) danceMove = 122;
				}
	}

	/// <summary>
	/// Same flow as Samba6 for hip_hop_dancing_57, code pair 23 and 123.
	/// </summary>
	public  virtual void Misc3 (){
		
		
		if (viaRandomizer){
			
			randomize = true;
			viaRandomizer = false;
		
		} else{
		
			viaRandomizer = false;
			randomize = false;
		
		}
		
		
		// Change animation state
		anim23Select = !anim23Select;
		
				if (!badPosition){
					
					
					// check current move
						if (danceMove != 23 && danceMove != 123){
							
							if (!anim23Select){
								hip_hop_dancing_57State.speed = Bpm/100;
								animationTarget.CrossFade("hip_hop_dancing_57",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 23;
							}
							
							if (anim23Select == true){
								hip_hop_dancing_57CopyState.speed = Bpm/100;
								animationTarget.CrossFade("hip_hop_dancing_57Copy",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 123;
							}
							
						} else if (!anim23Select){
							
							hip_hop_dancing_57State.speed = Bpm/100;
							animationTarget.CrossFade("hip_hop_dancing_57",0.4f ,PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 23;
						}
							
						if (anim23Select == true){
							hip_hop_dancing_57CopyState.speed = Bpm/100;
							animationTarget.CrossFade("hip_hop_dancing_57Copy",0.4f , PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 123;
						}
						
				
				} else {
					runStandBy = true;
					
					if (!anim23Select) danceMove = 23;
					if (anim23Select == true) danceMove = 123;
				}
	}

	/// <summary>
	/// Same flow as Samba6 for hip_hop_dancing_58, code pair 24 and 124.
	/// </summary>
	public  virtual void Misc4 (){
		
		
		if (viaRandomizer){
			
			randomize = true;
			viaRandomizer = false;
		
		} else{
		
			viaRandomizer = false;
			randomize = false;
		
		}
		
		
		// Change animation state
		anim24Select = !anim24Select;
		
				if (!badPosition){
					
					
					// check current move
						if (danceMove != 24 && danceMove != 124){
							
							if (!anim24Select){
								hip_hop_dancing_58State.speed = Bpm/100;
								animationTarget.CrossFade("hip_hop_dancing_58",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 24;
							}
							
							if (anim24Select == true){
								hip_hop_dancing_58CopyState.speed = Bpm/100;
								animationTarget.CrossFade("hip_hop_dancing_58Copy",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 124;
							}
							
						} else if (!anim24Select){
							
							hip_hop_dancing_58State.speed = Bpm/100;
							animationTarget.CrossFade("hip_hop_dancing_58",0.4f ,PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 24;
						}
							
						if (anim24Select == true){
							hip_hop_dancing_58CopyState.speed = Bpm/100;
							animationTarget.CrossFade("hip_hop_dancing_58Copy",0.4f , PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 124;
						}
						
				
				} else {
					runStandBy = true;
					
					if (!anim24Select) danceMove = 24;
					if (anim24Select == true) danceMove = 124;
				}
	}

	/// <summary>
	/// Same flow as Samba6 for jazz_dancing_5, code pair 25 and 125.
	/// </summary>
	public  virtual void Misc5 (){
		
		
		if (viaRandomizer){
			
			randomize = true;
			viaRandomizer = false;
		
		} else{
		
			viaRandomizer = false;
			randomize = false;
		
		}
		
		
		// Change animation state
		anim25Select = !anim25Select;
		
				if (!badPosition){
					
					
					// check current move
						if (danceMove != 25 && danceMove != 125){
							
							if (!anim25Select){
								jazz_dancing_5State.speed = Bpm/100;
								animationTarget.CrossFade("jazz_dancing_5",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 25;
							}
							
							if (anim25Select == true){
								jazz_dancing_5CopyState.speed = Bpm/100;
								animationTarget.CrossFade("jazz_dancing_5Copy",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 125;
							}
							
						} else if (!anim25Select){
							
							jazz_dancing_5State.speed = Bpm/100;
							animationTarget.CrossFade("jazz_dancing_5",0.4f ,PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 25;
						}
							
						if (anim25Select == true){
							jazz_dancing_5CopyState.speed = Bpm/100;
							animationTarget.CrossFade("jazz_dancing_5Copy",0.4f , PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 125;
						}
						
				
				} else {
					runStandBy = true;
					
					if (!anim25Select) danceMove = 25;
					if (anim25Select == true) danceMove = 125;
				}
	}

	/// <summary>
	/// Same flow as Samba6 for macarena_dance_1, code pair 26 and 126.
	/// </summary>
	public  virtual void Misc6 (){
		
		
		if (viaRandomizer){
			
			randomize = true;
			viaRandomizer = false;
		
		} else{
		
			viaRandomizer = false;
			randomize = false;
		
		}
		
		
		// Change animation state
		anim26Select = !anim26Select;
		
				if (!badPosition){
					
					
					// check current move
						if (danceMove != 26 && danceMove != 126){
							
							if (!anim26Select){
								macarena_dance_1State.speed = Bpm/100;
								animationTarget.CrossFade("macarena_dance_1",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 26;
							}
							
							if (anim26Select == true){
								macarena_dance_1CopyState.speed = Bpm/100;
								animationTarget.CrossFade("macarena_dance_1Copy",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 126;
							}
							
						} else if (!anim26Select){
							
							macarena_dance_1State.speed = Bpm/100;
							animationTarget.CrossFade("macarena_dance_1",0.4f ,PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 26;
						}
							
						if (anim26Select == true){
							macarena_dance_1CopyState.speed = Bpm/100;
							animationTarget.CrossFade("macarena_dance_1Copy",0.4f , PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 126;
						}
						
				
				} else {
					runStandBy = true;
					
					if (!anim26Select) danceMove = 26;
					if (anim26Select == true) danceMove = 126;
				}
	}

	/// <summary>
	/// Same flow as Samba6 for dancing_12, code pair 27 and 127.
	/// </summary>
	public  virtual void Misc7 (){
		
		if (viaRandomizer){
			
			randomize = true;
			viaRandomizer = false;
		
		} else{
		
			viaRandomizer = false;
			randomize = false;
		
		}
		
		
		// Change animation state
		anim27Select = !anim27Select;
		
				if (!badPosition){
					
					
					// check current move
						if (danceMove != 27 && danceMove != 127){
							
							if (!anim27Select){
								dancing_12State.speed = Bpm/100;
								animationTarget.CrossFade("dancing_12",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 27;
							}
							
							if (anim27Select == true){
								dancing_12CopyState.speed = Bpm/100;
								animationTarget.CrossFade("dancing_12Copy",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 127;
							}
							
						} else if (!anim27Select){
							
							dancing_12State.speed = Bpm/100;
							animationTarget.CrossFade("dancing_12",0.4f ,PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 27;
						}
							
						if (anim27Select == true){
							dancing_12CopyState.speed = Bpm/100;
							animationTarget.CrossFade("dancing_12Copy",0.4f , PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 127;
						}
						
				
				} else {
					runStandBy = true;
					
					if (!anim27Select) danceMove = 27;
					if (anim27Select == true) danceMove = 127;
				}
	}

	/// <summary>
	/// Same flow as Samba6 for shopping_cart_dance_4, code pair 29 and 129; 28 belongs to Samba6,
	/// so this move takes 29.
	/// </summary>
	public  virtual void Misc8 (){
		
		if (viaRandomizer){
			
			randomize = true;
			viaRandomizer = false;
		
		} else{
		
			viaRandomizer = false;
			randomize = false;
		
		}
		
		
		// Change animation state
		anim29Select = !anim29Select;
		
				if (!badPosition){
					
					
					// check current move
						if (danceMove != 29 && danceMove != 129){
							
							if (!anim29Select){
								shopping_cart_dance_4State.speed = Bpm/100;
								animationTarget.CrossFade("shopping_cart_dance_4",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 29;
							}
							
							if (anim29Select == true){
								shopping_cart_dance_4CopyState.speed = Bpm/100;
								animationTarget.CrossFade("shopping_cart_dance_4Copy",1 ,PlayMode.StopAll);
								countQueues += 1;
						
								danceMove = 129;
							}
							
						} else if (!anim29Select){
							
							shopping_cart_dance_4State.speed = Bpm/100;
							animationTarget.CrossFade("shopping_cart_dance_4",0.4f ,PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 29;
						}
							
						if (anim29Select == true){
							shopping_cart_dance_4CopyState.speed = Bpm/100;
							animationTarget.CrossFade("shopping_cart_dance_4Copy",0.4f , PlayMode.StopAll);
							countQueues += 1;
						
							danceMove = 129;
						}
						
				
				} else {
					runStandBy = true;
					
					if (!anim29Select) danceMove = 29;
					if (anim29Select == true) danceMove = 129;
				}
	}

	/// <summary>
	/// Switches to the breathing_idle_1 pose and, unless paused, silences the music and clears the
	/// current move.
	/// </summary>
	public  virtual void Rest (){
	// Saved before danceMove is cleared further down, so the last dance code is kept across the
	// rest.
	lastDanceMove = (int)danceMove;
		
		
		// Same badPosition gate as the dance methods: fade to the idle pose now, or raise
		// runStandBy and isResting so the rest is only noted.
		if (!badPosition){
			animationTarget.CrossFade("breathing_idle_1",1 ,PlayMode.StopAll);
				countQueues += 1;
			} else {
		
			runStandBy = true;
			isResting = true;
		}
		
		// When paused, the music and danceMove are left as they are, so ResetAnimations can still
		// replay the move afterwards.
		if (paused == false){
		
			musicOff = true;
			// Both music objects get volume 0 and are stopped, reached through the legacy
			// Component.audio shortcut.
			musicTrack2Object.audio.volume = 0;
			musicTrack2Object.audio.Stop();
			musicTrack4Object.audio.Stop();
			musicTrack4Object.audio.volume = 0;
			trackNumber = 0;
			// Code 0 matches no branch in ResetAnimations or animationCheck, so after an unpaused
			// rest ResetAnimations starts nothing and animationCheck clears badClipZone;
			// lastDanceMove still holds the code.
			danceMove = 0;
		}
	}

	/// <summary>
	/// Calls the dance method for the move recorded in danceMove, and each pair N and N plus 100
	/// goes to the same method. For the moves in this file the code already matches, so the call
	/// takes the re-trigger path, flips the toggle and plays the other state of the pair. Example:
	/// danceMove 116 leads to PlayHipHopDance2, which flips anim16Select to false, fades
	/// tut_hip_hop_dance_2 in over 0.4 seconds and records 16. Codes outside 1 to 34 and 101 to
	/// 134, 0 included, call nothing.
	/// </summary>
	public  virtual void ResetAnimations (){
		

		
			if ( danceMove== 1 || danceMove ==101 ){
			
				HipHop1();
			} else if ( danceMove== 2 || danceMove ==102 ){
			
				HipHop2();
			} else if ( danceMove== 3 || danceMove ==103 ){
			
				HipHop3();
			} else if ( danceMove== 4 || danceMove ==104 ){
			
				Belly1();
			} else if ( danceMove==5 || danceMove ==105 ){
			
				Belly2();
			} else if ( danceMove== 6 || danceMove ==106 ){
			
				Swing1();
			} else if ( danceMove== 7 || danceMove ==107 ){
			
				Swing2();
			} else if ( danceMove== 8 || danceMove ==108 ){
			
				Swing3();
			} else if ( danceMove== 9 || danceMove ==109 ){
			
				Swing4();
			} else if ( danceMove== 10 || danceMove ==110 ){
			
				Swing5();
			} else if ( danceMove== 11 || danceMove ==111 ){
			
				Samba1();
			} else if ( danceMove== 12 || danceMove == 112 ){
			
				Samba2();
			} else if ( danceMove== 13 || danceMove ==113 ){
			
				Samba3();
			} else if ( danceMove== 14 || danceMove ==114 ){
			
				Samba4();
			} else if ( danceMove== 15 || danceMove ==115 ){
			
				Samba5();
			} else if ( danceMove== 16 || danceMove ==116 ){
			
				PlayHipHopDance2();
			} else if ( danceMove== 17 || danceMove ==117 ){
			
				PlaySlideHipHopDance2();
			} else if ( danceMove== 18 || danceMove ==118 ){
			
				PlayWaveHipHopDance7();
			} else if ( danceMove== 19 || danceMove ==119 ){
			
				PlayHipHopDancing56();
			} else if ( danceMove== 20 || danceMove ==120 ){
			
				PlayHouseDancing9();
			} else if ( danceMove== 21 || danceMove ==121 ){
			
				Misc1();
			} else if ( danceMove== 22 || danceMove ==122 ){
			
				Misc2();
			} else if ( danceMove== 23 || danceMove ==123 ){
			
				Misc3();
			} else if ( danceMove== 24 || danceMove ==124 ){
			
				Misc4();
			} else if ( danceMove== 25 || danceMove ==125 ){
			
				Misc5();
			} else if ( danceMove== 26 || danceMove == 126 ){
			
				Misc6();
			} else if ( danceMove== 27 || danceMove ==127 ){
			
				Misc7();
			} else if ( danceMove==28 || danceMove ==128 ){
			
				// Codes 28 and 128 go to Samba6, which takes its slot between Misc7 at 27 and
				// Misc8 at 29.
				Samba6();
			} else if ( danceMove== 29 || danceMove ==129 ){
			
				Misc8();
			} else if ( danceMove== 30 || danceMove ==130 ){
			
				PlayHipHopDancing72();
			} else if ( danceMove== 31 || danceMove ==131 ){
			
				PlayHouseDancing15();
			} else if ( danceMove== 32 || danceMove ==132 ){
			
				Belly3();
			} else if ( danceMove==33 || danceMove ==133 ){
			
				Belly4();
			} else if ( danceMove==34 || danceMove ==134 ){
			
				// Codes 34 and 134 go to PlayHeadspinStart4, whose re-trigger fade is 0.6 seconds.
				PlayHeadspinStart4();
			}
	
	}

	/// <summary>
	/// Coroutine that waits one frame, then sets badClipZone once from the current danceMove and
	/// clip time. It does not loop, so each check needs its own StartCoroutine call.
	/// </summary>
	public  virtual System.Collections.IEnumerator animationCheck (){
		// Yielding null puts off reading the clip times until the next frame.
		yield return null;
		
	
		
			// Each test is true only for a time strictly inside a window; for code 103 that window
			// runs from 3 to 3.7 seconds. Trace: a time of 3.2 makes both !(3.2 <= 3) and !(3.2 >=
			// 3.7) true, so badClipZone is true, while a time of exactly 3 or 3.7 gives false.
			if ( danceMove==103 ){
		
				if ( !( hip_hop_dancing_31CopyState.time <=3 )  && !( hip_hop_dancing_31CopyState.time >=3.7f )){
		
					badClipZone =true;
		
				} else {
					badClipZone =false;
		
				}
			} else if ( danceMove ==3 ){
		
				// Code 3 reads the plain state with the same 3 to 3.7 window; each code reads only
				// its own state's time.
				if ( !( hip_hop_dancing_31State.time <=3 )  && !( hip_hop_dancing_31State.time >=3.7f )){
		
					badClipZone =true;
		
				} else {
					badClipZone =false;
				}
		
			} else if ( danceMove ==5 ){
		
				// For code 5 the window is 3 to 4 seconds, exclusive at both ends.
				if ( !( belly_dance_3State.time <=3 )  && !( belly_dance_3State.time >=4.0f )){
		
					badClipZone =true;
		
				} else {
					badClipZone =false;
				}
		
			} else if ( danceMove ==105 ){
		
				// Code 105 uses the same 3 to 4 second window on the Copy state.
				if ( !( belly_dance_3CopyState.time <=3 )  && !( belly_dance_3CopyState.time >=4.0f )){
		
					badClipZone =true;
		
				} else {
					badClipZone =false;
				}
		
			} else if ( danceMove ==16 ){
		
				// The tut_hip_hop_dance_2 window is 2.5 to 3.5 seconds for both 16 and 116, each
				// read from its own state.
				if ( !( tut_hip_hop_dance_2State.time <=2.5f )  && !( tut_hip_hop_dance_2State.time >=3.5f )){
		
					badClipZone =true;
		
				} else {
					badClipZone =false;
		
				}
		
			} else if ( danceMove==116 ){
		
				if ( !( tut_hip_hop_dance_2CopyState.time <=2.5f )  && !( tut_hip_hop_dance_2CopyState.time >=3.5f )){
		
					badClipZone =true;
		
				} else {
					badClipZone =false;
		
				}
		
			} else {
		
				// Any other code, 0 included, clears the flag, so a true left by an earlier move
				// does not linger.
				badClipZone =false;
			}
		
		
		
		
			// Runs after the chain above, which has already set false for 34 and 134, so this
			// block decides the flag for the headspin. Unlike the other moves, both headspin
			// states are tested whichever code is stored, and either one inside 1.3 to 6.8 seconds
			// sets badClipZone. Example: plain state at 0.5 and Copy at 2.0 gives true through the
			// second test.
			if ( danceMove==34 || danceMove==134 ){
		
				if ( !( headspin_start_4State.time <=1.3f )  && !( headspin_start_4State.time >=6.8f )){
		
					badClipZone =true;
		
				} else if ( !( headspin_start_4CopyState.time <=1.3f )  && !( headspin_start_4CopyState.time >=6.8f )){
		
					badClipZone =true;
				} else{
					badClipZone =false;
				}
			}
	
	}

	/// <summary>
	/// Sets randomize before calling randomMove, so randomize is already true while that call runs.
	/// </summary>
	public  virtual void random (){
		randomize = true;
		randomMove();
	}
}
