/*
 * Loads assets by name from Resources and keeps each result, null included, in a list until
 * ReleaseAllRes empties it; Allocate ignores its name.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Ixberex
{
    public class ResLoader
    {
        private readonly List<Object> m_LoadedList = new List<Object>();

        public static ResLoader Allocate(string name)
        {
            return new ResLoader();
        }

        public Object LoadSync(string name)
        {
            var res = Resources.Load(name);
            m_LoadedList.Add(res);
            return res;
        }

        public void ReleaseAllRes()
        {
            // This only drops the held references; nothing is unloaded here.
            m_LoadedList.Clear();
        }
    }
}
