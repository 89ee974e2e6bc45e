/*
 * Holds ten skill id strings, "1001" to "1010", which the constructor writes in order to indexes 0
 * to 9.
 */
using UnityEngine;

public class Skills {

		public string[] skill_id = new string[10] ;
		// Use this for initialization
		public  Skills () {
				skill_id [0] = "1001";
				skill_id [1] = "1002";
				skill_id [2] = "1003";
				skill_id [3] = "1004";
				skill_id [4] = "1005";
				skill_id [5] = "1006";
				skill_id [6] = "1007";
				skill_id [7] = "1008";
				skill_id [8] = "1009";
				skill_id [9] = "1010";
		}
}
