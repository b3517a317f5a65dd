/*
 * Caches assets loaded through Resources.Load, keyed by path, and keeps a static registry of every
 * pool made by CreateInstance. LoadResource returns the cached object on a hit and counts the use.
 * Shrink, which GC runs for every registered pool, drops the least-used entries once a pool
 * reaches MaxCount. It spares entries younger than MinLifeTime and puts entries older than
 * MaxLifeTime first. Destroy empties every pool and the registry.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResourcePool
{
    /// <summary>
    /// Filled only by CreateInstance; GC and Destroy walk this list.
    /// </summary>
    private static List<ResourcePool> _pools = null;

    public int MaxCount;
    public float MinLifeTime;
    public float MaxLifeTime;

    /// <summary>
    /// One cache entry. Its usedCount and bornTime give the weight that Shrink sorts by.
    /// </summary>
    private class PoolItem
    {
        public string path;
        public Object obj;
        public int usedCount;
        public float bornTime;//引用时间
        public float lastTime;//最后应用
        public int weight = 0;//权值;

        public PoolItem()
        {
            obj = null;
            usedCount = 0;
            // bornTime is set once, when the entry is created, and hits never update it, so Shrink
            // measures age from the first load.
            bornTime = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Only drops the references; DeleteObject removes the entry from the dictionary.
        /// </summary>
        public void Dispose()
        {
            path = null;
            if (obj != null)
            {
                obj = null;
            }
        }

        //升序排列 
        public static int Comparator(PoolItem x, PoolItem y)
        {
            // Nulls sort first, then entries by ascending weight, so Shrink deletes the lowest
            // weights first.
            if (x == null)
            {
                if (y == null)
                {
                    // 如果x和y都为null，相同
                    return 0;
                }
                else
                {
                    // 如果x为null y不是 x 小
                    return -1;
                }
            }
            else
            {
                // 如果x不为null
                if (y == null)
                {
                    // 如果y为null, y 小
                    return 1;
                }
                else
                {
                    // 如果x和y都不为null， 
                    if (x.weight > y.weight)
                        return 1;
                    if (x.weight < y.weight)
                        return -1;

                    return 0;

                }
            }
        }
    }

    private Dictionary<string, PoolItem> _pool;

    protected ResourcePool(int maxcount, float minLifetime, float maxLifetime)
    {
        MaxCount = maxcount;
        MinLifeTime = minLifetime;
        MaxLifeTime = maxLifetime;

        // Out-of-range arguments are replaced: maxcount 0 becomes 2, minLifetime 0 becomes 5, and
        // maxLifetime 3 with a minimum of 5 becomes 6.
        if (MaxCount <= 0)
        {
            MaxCount = 2;
        }
        if (MinLifeTime <= 0.0f)
        {
            MinLifeTime = 5.0f;
        }
        if (MaxLifeTime <= 0.0f || MaxLifeTime <= MinLifeTime)
        {
            MaxLifeTime = MinLifeTime + 1.0f;
        }
    }

    public static ResourcePool CreateInstance(int maxcount, float minLifetime, float maxLifetime)
    {
        ResourcePool p = new ResourcePool(maxcount, minLifetime, maxLifetime);
        if (_pools == null)
            _pools = new List<ResourcePool>();
        _pools.Add(p);
        return p;
    }

    public static void GC()
    {
        if (_pools != null)
        {
            foreach (ResourcePool p in _pools)
            {
                p.Shrink();
            }
        }
    }

    /// <summary>
    /// Leaves _pools null; a later CreateInstance starts a new list.
    /// </summary>
    public static void Destroy()
    {
        if (_pools != null)
        {
            foreach (ResourcePool p in _pools)
            {
                p.Dispose();
            }
            _pools.Clear();
            _pools = null;
        }
    }

    public void Dispose()
    {
        if (_pool != null)
        {
            foreach (KeyValuePair<string, PoolItem> pair in _pool)
            {
                if (pair.Value != null)
                    pair.Value.Dispose();
            }
            _pool.Clear();
            _pool = null;
        }
    }

    public Object LoadResource(string path, System.Type typeInfo)
    {
        // Created lazily, and Dispose sets it back to null, so a disposed pool still works on its
        // next load.
        if (_pool == null)
            _pool = new Dictionary<string, PoolItem>();

        PoolItem item = null;
        //已存在索引
        if (_pool.ContainsKey(path) == true)
        {
            item = _pool[path];
            item.usedCount++;
            item.lastTime = Time.realtimeSinceStartup;
            return item.obj;
        }

        float t = Time.realtimeSinceStartup;

        //加载新的索引
        Object obj = Resources.Load(path, typeInfo);
        // A missing asset returns null and leaves no entry, so the next request for that path
        // calls Resources.Load again.
        if (obj == null)
        {
            return null;//不存在该资源
        }

        if (_pool.ContainsKey(path) == false)
        {
            item = new PoolItem();
            _pool.Add(path, item);
        }
        else
        {
            item = _pool[path];
        }
        item.path = path;
        item.obj = obj;
        item.usedCount++;
        item.lastTime = Time.realtimeSinceStartup;

        return obj;
    }

    /// <summary>
    /// Garbage Collect
    /// </summary>
    public void Shrink()
    {
        if (_pool == null)
        {
            return;
        }

        int count = _pool.Count;
        // A pool below MaxCount is left alone. With MaxCount 2, shrinking starts at two entries.
        if (count < MaxCount)
        {
            return;
        }

        //生命期处理
        float curtime = Time.realtimeSinceStartup;
        float dtTime = 0.0f;
        List<PoolItem> list = new List<PoolItem>();
        foreach (KeyValuePair<string, PoolItem> pair in _pool)
        {
            dtTime = curtime - pair.Value.bornTime;

            // Entries no older than MinLifeTime are never candidates, so a pool of fresh entries
            // can stay above MaxCount.
            if (dtTime <= MinLifeTime)
            {
                continue;//过滤掉在生命期以内的数据
            }

            if (dtTime >= MaxLifeTime)
            {
                pair.Value.weight = 0;//超出使用期，直接清理掉数据
                list.Add(pair.Value);
                continue;
            }

            if (pair.Value.obj == null)
            {
                pair.Value.weight = 0;
                list.Add(pair.Value);
                continue;
            }

            // Uses per second between load and now, times 1000: 4 uses with curtime 2 s
            // after bornTime gives 2000.
            pair.Value.weight = (int)((1000 * pair.Value.usedCount) / dtTime);
            
            list.Add(pair.Value);
        }
        
        if (list.Count == 0)
        {
            return;
        }
        
        // After the ascending sort, the lowest weights, including the zeroed expired entries, come
        // first for deletion.
        list.Sort(PoolItem.Comparator);
        Debug.Log("Begin shink pool ...");

        for (int i = 0; i < list.Count; i++)
        {
            if (DeleteObject(list[i].path))
            {
                count--;
                // Deletion stops once the count drops below MaxCount. With 5 entries and MaxCount
                // 2, up to 4 are removed, fewer if fewer entries were candidates.
                if (count < MaxCount)
                {
                    break;
                }
            }
        }

        list.Clear();
        list = null;
    }

    private bool DeleteObject(string path)
    {
        PoolItem item = null;
        if (_pool != null && _pool.ContainsKey(path))
        {
            item = _pool[path];
        }

        if (item != null)
        {
            Debug.Log("Delete pool object = " + path);
            _pool.Remove(path);
            item.Dispose();
            item = null;
            return true;
        }

        return false;
    }



}
