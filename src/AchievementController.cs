/*
 * Start and Update have empty bodies, so attaching this component has no effect.
 */
using UnityEngine;

public class AchievementController : MonoBehaviour 
{
	private void Start()
	{
	}
	
	private void Update()
	{
	}
}
