/*
 * Declares the shared enums for menu buttons, teams, navigation direction, per-side click states
 * and wheel roles.
 */
using UnityEngine;
		 [System.Serializable]			  public enum Btns {Play,Back,Adsfree,Setting_back}          
  		 [System.Serializable]			  public enum Teams {Player, Opponent}                       
  		 [System.Serializable]			  public enum btn_Status {Next,Back}                         
  		 /// <summary>
  		 /// Each value pairs a side with a direction: p_ for player, op_ for opponent.
  		 /// </summary>
  		 [System.Serializable]			  public enum click_statess {p_up, p_down, op_up, op_down}   
  		 [System.Serializable]			  public enum click_statess_oppont {Default, up, down, up_d,
	 down_d}                                  
  		 /// <summary>
  		 /// Has the same members in the same order as click_statess_oppont, so equal names have
  		 /// equal numbers.
  		 /// </summary>
  		 [System.Serializable]			  public enum click_statess_player {Default, up, down, up_d, 
	 down_d}                                  
  		 [System.Serializable]			  public enum wheelType {Steer,SteerAndMotor,Motor,JustAWheel} 
  		 /// <summary>
  		 /// Matches wheelType member for member, so both map Steer to 0 through JustAWheel to 3.
  		 /// </summary>
  		 [System.Serializable]			  public enum wheelTypes       {Steer,SteerAndMotor,Motor, 
	 JustAWheel}                              
