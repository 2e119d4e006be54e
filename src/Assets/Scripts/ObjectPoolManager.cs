using System.Collections.Generic;
using UnityEngine;

//KEEPS THE POOLS OF BLOCKS, POWER UPS, LOCKETS, BOLTS AND EFFECTS. OBJECTS ARE TURNED OFF AND ON, NOT DESTROYED
public class ObjectPoolManager : MonoBehaviour
{
    [System.Serializable]
    public class Pool
    {
        public string Name;
        public GameObject Prefab;
        public int Amount;
    }

    public Pool[] Pools;

    private static Dictionary<string, Pool> poolsByName = new Dictionary<string, Pool>();
    private static Dictionary<string, List<GameObject>> pooledObjects = new Dictionary<string, List<GameObject>>();

    void Awake()
    {
        poolsByName.Clear();
        pooledObjects.Clear();
        foreach (Pool pool in Pools)
        {
            poolsByName[pool.Name] = pool;
            pooledObjects[pool.Name] = new List<GameObject>();
            for (int i = 0; i < pool.Amount; i++)
            {
                GameObject made = Instantiate(pool.Prefab);
                made.SetActive(false);
                pooledObjects[pool.Name].Add(made);
            }
        }
    }

    //HANDS BACK AN UNUSED OBJECT OF THE POOL, TURNED ON. WHEN ALL ARE IN USE ONE MORE IS MADE
    public static GameObject PullObject(string name)
    {
        if (!pooledObjects.ContainsKey(name))
        {
            Debug.LogError("No pool named " + name);
            return null;
        }
        foreach (GameObject pooled in pooledObjects[name])
        {
            if (!pooled.activeSelf)
            {
                pooled.SetActive(true);
                return pooled;
            }
        }
        GameObject made = Instantiate(poolsByName[name].Prefab);
        made.SetActive(true);
        pooledObjects[name].Add(made);
        return made;
    }
}
