/*
 * Reuses instances of Prefab instead of creating new ones. Recycle deactivates an object, parents
 * it under the pool and queues it. Instanciate hands back the oldest queued object, or
 * instantiates a new one when the queue is empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ObjectPool : MonoBehaviour 
{
    private GameObject prefab;
    private Queue<GameObject> pool;
    
    public GameObject Prefab 
    {
        set { prefab = value; }
        get { return prefab;  }
    }
    
    public int Count
    {
        get { return pool.Count; }
    }
    
    public void Awake()
    {
        pool = new Queue<GameObject>();
    }
    
    public GameObject Instanciate(Vector3 position, Quaternion rotation)
    {
        GameObject obj;
        
        if (pool.Count < 1) {
            obj = Instantiate(prefab, position, rotation) as GameObject;
        } else {
            obj = pool.Dequeue();
            
            obj.transform.parent = null;
            obj.transform.position = position;
            obj.transform.rotation = rotation;
            obj.SetActiveRecursively(true);
            // Reactivating a reused object does not run Start again, so Start is sent by message
            // to let its components reinitialise.
            obj.SendMessage("Start", SendMessageOptions.DontRequireReceiver);
        }
        
        return obj;
    }
    
    public void Recycle(GameObject obj)
    {
        obj.active = false;
        obj.transform.parent = gameObject.transform;
        pool.Enqueue(obj);
    }
}
