/*
 * Fires three inspector-set UnityEvents after their own delays: Enable on each enable, OnStart
 * once at Start, and Trigger whenever a collider with the matching tag enters.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections;

public class TriggerEvents:MonoBehaviour
{
	public float EnableTime;
	public UnityEvent Enable;
	public float StartTime;
	public UnityEvent OnStart;
	public float TriggerTime;
	public UnityEvent Trigger; 							
	public string Tag = "Player";

	void OnEnable()
	{
		Enable.AddListener (empty);
		StartCoroutine (Enablewait ());
	}
	IEnumerator Enablewait()
	{
		yield return new WaitForSeconds (EnableTime);
		Enable.Invoke ();
	}

	void Start()
	{
		OnStart.AddListener (empty);
		Trigger.AddListener (empty);
		StartCoroutine (Startwait());
	}
	IEnumerator Startwait()
	{
		yield return new WaitForSeconds (StartTime);
		OnStart.Invoke ();
	}

	void OnTriggerEnter(Collider hit)
	{
		// Each matching entry starts its own wait, so two quick entries invoke Trigger twice.
		if (hit.gameObject.tag == Tag)
		{

			StartCoroutine (Triggerwait ());

		}	

			
	}
	IEnumerator Triggerwait()
	{
		yield return new WaitForSeconds (TriggerTime);
		Trigger.Invoke ();
	}
	/// <summary>
	/// Do-nothing listener that is added to each event.
	/// </summary>
	void empty(){}
}
