/*
 * Recycles instances of one prefab. Spawn pops an inactive instance from a stack or creates a new
 * one, and Unspawn deactivates an instance and pushes it back. A list of every instance created
 * backs UnspawnAll and the counts. The constructor flag picks whether whole hierarchies or only
 * the root object are toggled.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameObjectPool : MonoBehaviour
{

	private GameObject prefab;
	
	private Stack available;
	private ArrayList all;
	
	private bool setActiveRecursively;
	
	public GameObjectPool(GameObject prefab, int initialCapacity, bool setActiveRecursively)
	{
		this.prefab = prefab;
		// A capacity of 0 or less falls back to default-sized collections.
		if (initialCapacity > 0)
		{
			available = new Stack(initialCapacity);
			all = new ArrayList(initialCapacity);
		}
		else
		{
			available = new Stack();
			all = new ArrayList();
		}
		
		this.setActiveRecursively = setActiveRecursively;
	}
	
	public GameObject Spawn(Vector3 position, Quaternion rotation)
	{
		GameObject go;
		if (available.Count == 0)
		{
			// Only newly created instances join the all list, so it holds each one once.
			go = Instantiate(prefab, position, rotation) as GameObject;
			all.Add(go);
		}
		else
		{
			go = available.Pop() as GameObject;
			// A popped entry that has since been destroyed compares equal to null and is returned
			// as is, with no replacement made.
			if (go != null)
			{
				Transform t = go.transform;
				t.position = position;
				t.rotation = rotation;
				
				SetActive(go, true);
			}
		}
		
		return go;
	}
	
	public bool Unspawn(GameObject obj)
	{
		// Contains scans the whole stack, so returning an instance twice is refused with false
		// instead of stacking a duplicate.
		if (!available.Contains(obj))
		{
			available.Push(obj);
			SetActive(obj, false);
			return true;
		}
		else
		{
			return false;
		}
	}
	
	/// <summary>
	/// Stacked instances are reused first. With 3 available, PrePopulate(5) pops those 3, creates
	/// 2, and ends with 5 available.
	/// </summary>
	public void PrePopulate(int count)
	{
		GameObject[] objects = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			objects[i] = Spawn(Vector3.zero, Quaternion.identity);
			SetActive(objects[i], false);
		}
		for (int i = 0; i < count; i++)
		{
			Unspawn(objects[i]);
		}
	}
	
	public void UnspawnAll()
	{
		for (int i = 0; i < all.Count; i++)
		{
			GameObject go = all[i] as GameObject;
			if (go != null && go.active)
			{
				Unspawn(go);
			}
		}
	}
	
	public void Clear()
	{
		// Objects are deactivated but not destroyed; the pool just stops tracking them.
		UnspawnAll();
		available.Clear();
		all.Clear();
	}
	
	public int GetActiveCount()
	{
		// Instances created minus instances waiting; 10 created with 4 waiting gives 6.
		return all.Count - available.Count;
	}

	public int GetAvailableCount()
	{
		return available.Count;
	}

	public GameObject GetPrefab()
	{
		return prefab;
	}
	
	public void ForEach(bool activeOnly)
	{
		for (int i = 0; i < all.Count; i++)
		{
			GameObject go = all[i] as GameObject;
			if (activeOnly && go.active == false) continue;
		}
	}
	
	private void SetActive(GameObject obj, bool val)
	{
		if (setActiveRecursively)
		{
			obj.SetActiveRecursively(val);
		}
		else
		{
			obj.active = val;
		}
	}

}
