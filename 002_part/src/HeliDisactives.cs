/*
 * Each frame, while helistatus is active in the hierarchy, deactivates Apachi and all of its
 * children.
 */
using System;
using UnityEngine;

[Serializable]
public class HeliDisactives : MonoBehaviour
{
	public GameObject helistatus;

	public GameObject Apachi;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (helistatus.activeInHierarchy)
		{
			Apachi.SetActiveRecursively(false);
		}
	}

	public virtual void Main()
	{
	}
}
