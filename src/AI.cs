/*
 * Moves a NavMeshAgent each frame, either toward the object named "Player" when chase is set, or
 * back and forth between waypoints taken from pointsx and pointsz at the agent's own height.
 */
using UnityEngine;

[System.Serializable]
public class AI : MonoBehaviour {
	public NavMeshAgent agent;
	public GameObject plr;
	public float[] pointsx;
	public float[] pointsz;
	public bool chase;
	public int i = 1;
	
	// Use this for initialization
	public void Start () {
		agent = GetComponent<NavMeshAgent>();
	}
	
	// Update is called once per frame
	public void Update () {
		if (chase == false)
		{
			agent.SetDestination(new Vector3(pointsx[i],transform.position.y,pointsz[i]));
		}
		if (chase == true)
		{
			agent.SetDestination(GameObject.Find("Player").transform.position);
		}
		
		// Within 0.5 units of waypoint i, i flips between 0 and 1, so only the first two array
		// entries are ever patrolled.
		if (Vector3.Distance(transform.position,new Vector3(pointsx[i],transform.position.y,pointsz[i])) < 0.5f )
		{
			if (i == 0)
				i = 1;
			else
				i = 0;
		}
	}
}
