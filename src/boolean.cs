/*
 * Holds a shared static integer Value, which each instance resets to 0 on Start.
 */
using UnityEngine;

public class boolean : MonoBehaviour {
		
		public static int Value;
		
		void Start () {
			Value=0;
		}
		
		void Update () {
			
		}
	}
