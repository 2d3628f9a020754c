/*
 * On any trigger entry, schedules the projectile script to be re-enabled 2 s later, and disables
 * it at once if the other collider is tagged "cube".
 */
using System;
using UnityEngine;

[Serializable]
public class ProjectileEnable : MonoBehaviour
{
	public projectile projectileScript;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		Invoke("EnableProjectile", 2.0f);
		
		if (other.gameObject.tag == "cube")
			projectileScript.enabled = false;
	}
	
	public virtual void EnableProjectile()
	{
		projectileScript.enabled = true;
	}
	
	public virtual void Main()
	{
	}
}
